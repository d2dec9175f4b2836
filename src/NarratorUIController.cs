/*
 * Shows the narrator's line in a text box. A PSMNarratorSpeaking message opens the container and
 * sets its text, while a PSMNarratorShowHideHUD message only toggles the container.
 */
using UnityEngine;
using TMPro;
using PubSubSystem;

[System.Serializable]
public class PSMNarratorShowHideHUD : IMessage
{
    public bool show;

    public static PSMNarratorShowHideHUD Create(bool isVisible)
    {
        return new PSMNarratorShowHideHUD()
        {
            show = isVisible
        };
    }
}

public class NarratorUIController : MonoBehaviour
{

    public GameObject uiContainer;

    public TextMeshProUGUI textBox;


    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    public void SetNarratorUI(IMessage message)
    {
        if(message is PSMNarratorSpeaking narratorUIMessage)
        {
            uiContainer.SetActive(true);
            textBox.SetText(narratorUIMessage.dialogLine);
        }
        else if (message is PSMNarratorShowHideHUD showHideHUD)
        {
            // Hiding leaves textBox unchanged, so showing again displays the last line.
            uiContainer.SetActive(showHideHUD.show);
        }
    }

}
