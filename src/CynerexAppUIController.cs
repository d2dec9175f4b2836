/*
 * Writes PSMCynerexAppSpeaking lines into a text box and ignores other messages. The skill tree is
 * shown by playing one feedback forward and hidden by playing it in reverse.
 */
using Articy.Unity;
using MoreMountains.Feedbacks;
using System.Collections;
using TMPro;
using UnityEngine;

public class CynerexAppUIController : MonoBehaviour
{
    public MMF_Player showSkilltreeFeedback;
    public TextMeshProUGUI textBox;

    public void SetText(PubSubSystem.IMessage message)
    {
        if (message is PSMCynerexAppSpeaking messageData)
        {
            textBox.SetText(messageData.dialogLine, true);
        }
    }

    public void ShowSkilltree()
    {
        showSkilltreeFeedback.PlayFeedbacks();
    }

    public void HideSkilltree()
    {
        showSkilltreeFeedback.PlayFeedbacksInReverse();
    }

    /// <summary>
    /// Does anything only when Articy's GameState.EndGame flag is true. In that case, five seconds
    /// later it sets VariabiliAppTelefono.cynerexShowSkilltree to false.
    /// </summary>
    public void HandleEndGame()
    {
        if (ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>("GameState.EndGame"))
        {
            StartCoroutine(EndGameShowCynerexMessage());
        }
    }

    private IEnumerator EndGameShowCynerexMessage()
    {
        yield return new WaitForSeconds(5.0f);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexShowSkilltree", false);
    }
}
