using UnityEngine;

/// <summary>
/// Message to open or close the test scene menu panel
/// </summary>
public class OpenTestSceneMenu : PubSubSystem.IMessage
{
    /// <summary>
    /// True to open the menu, false to close it
    /// </summary>
    public bool opening;
}

/// <summary>
/// Debug menu with one button per articy global variable whose name starts with "Quest".
/// </summary>
public class TestSceneHandler : MonoBehaviour
{
    public GameObject testSceneMenuPanel;
    public GameObject buttonPanel;
    public GameObject buttonPrefab;
    /// <summary>
    /// Creates buttons for all quest variables and hides the test menu panel at start
    /// </summary>
    private void Start()
    {
       // Variables.Keys includes the namespace prefix, for example "Quest.QST_02_EntraAScuola".
       var buttons = Articy.Unity.ArticyDatabase.DefaultGlobalVariables.Variables.Keys;

        foreach(var key in buttons)
        {
            // The prefix test has no dot, so any namespace whose name begins with "Quest" also
            // yields buttons.
            if (!key.StartsWith("Quest")) continue;
            GameObject obj = Instantiate(buttonPrefab, buttonPanel.transform);
            // Replace strips every "Quest." in the key, not just the leading one.
            obj.GetComponent<TestSceneButton>().QuestName = key.Replace("Quest.", "");
            obj.GetComponentInChildren<TMPro.TextMeshProUGUI>().SetText(key.Replace("Quest.", ""));
            
        }
        // Hidden only after the buttons are built, so the panel starts closed but filled.
        testSceneMenuPanel.SetActive(false);
    }

    /// <summary>
    /// Opens the test scene menu panel
    /// </summary>
    public void OpenOptions()
    {
        testSceneMenuPanel.SetActive(true);
    }

    /// <summary>
    /// Closes the test scene menu panel
    /// </summary>
    public void CloseOptions()
    {
        testSceneMenuPanel.SetActive(false);
    }

    /// <summary>
    /// Handles OpenTestSceneMenu messages to open or close the menu
    /// </summary>
    /// <param name="message">The message containing open/close instruction</param>
    public void OpenClose(PubSubSystem.IMessage message)
    {
        if (message is OpenTestSceneMenu)
        {
            if ((message as OpenTestSceneMenu).opening )
                OpenOptions();
            else
                CloseOptions();
        }
    }
}
