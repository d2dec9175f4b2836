/*
 * Shows the dialogue line from a PSMTargetAppSpeaking message, then after a 0.2 second delay
 * publishes a text animation state message. Other message types are ignored.
 */
using Articy.LanveNor;
using PubSubSystem;
using System.Collections;
using TMPro;
using UnityEngine;

public class TargetAppUIController : MonoBehaviour
{
    public TextMeshProUGUI textBox;

    public void SetText(IMessage message)
    {
        if (message is PSMTargetAppSpeaking mess)
        {
            textBox.SetText(mess.dialogLine);
            StartCoroutine(ShowChoices());
        }
    }

    IEnumerator ShowChoices()
    {
        yield return new WaitForSeconds(0.2f);

        PubSub.Publish(PSMTextAnimationState.Create(null, true));
    }
}
