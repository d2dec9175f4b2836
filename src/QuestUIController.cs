/*
 * Shows quest notices from pub-sub messages using Feel feedback players. A started quest fills the
 * title and description, a progress update replaces only the description, and both play the show
 * feedback, wait closeDelay seconds and play the hide feedback; ending states clear the texts and
 * hide the container. The show flag is shared by the toggle, open and close methods, the timed
 * coroutine and the show/hide message.
 */
using MoreMountains.Feedbacks;
using PubSubSystem;
using System.Collections;
using TMPro;
using UnityEngine;

using Articy.LanveNor;

[System.Serializable]
public class PSMQuestUpdate : IMessage
{
    public Quest_State state;
    public string objectiveTitle;
    public string objectiveDescription;

    public static PSMQuestUpdate Create(Quest_State state, string objectiveTitle, string objectiveDescription)
    {
        PSMQuestUpdate newPSM = new PSMQuestUpdate();

        newPSM.state = state;
        newPSM.objectiveTitle = objectiveTitle;
        newPSM.objectiveDescription = objectiveDescription;

        return newPSM;
    }
}

public class QuestUIController : MonoBehaviour
{
    public GameObject uiContainer;
    public TextMeshProUGUI titleTextBox;
    public TextMeshProUGUI descriptionTextBox;
    public MMF_Player showUIFeedback;
    public MMF_Player hideUIFeedback;

    /// <summary>
    /// Seconds the notice stays up after its show feedback finishes and before the hide feedback
    /// starts.
    /// </summary>
    public float closeDelay = 3.5f;

    bool show;

    // Start is called before the first frame update
    void Start()
    {
        // Plays the hide feedback at start so the panel begins hidden.
        hideUIFeedback.PlayFeedbacks();
    }

    public void SetQuestUI(IMessage message)
    {
        if (message is PSMQuestUpdate)
        {
            PSMQuestUpdate massage = message as PSMQuestUpdate;

            switch (massage.state)
            {
                // Inactive quests change nothing on screen.
                case Quest_State.inactive:
                    break;
                case Quest_State.started:
                    uiContainer.SetActive(true);

                    titleTextBox.SetText(massage.objectiveTitle);

                    descriptionTextBox.SetText(massage.objectiveDescription);

                    // Earlier coroutines are not stopped, so two updates within closeDelay each
                    // run their own show, wait and hide sequence.
                    StartCoroutine(ShowAndCloseAfterDelay(closeDelay));
                    break;
                case Quest_State.progress:
                    //ho solo bisogno di cambiare la descrizione della quest nell'interfaccia
                    descriptionTextBox.SetText(massage.objectiveDescription);

                    StartCoroutine(ShowAndCloseAfterDelay(closeDelay));
                    break;
                case Quest_State.success:
                case Quest_State.failure:
                case Quest_State.abandoned:
                    // Clearing the title also makes PlayShowHideFeedbacks do nothing until a new
                    // quest starts.
                    uiContainer.SetActive(false);

                    titleTextBox.SetText(string.Empty);
                    descriptionTextBox.SetText(string.Empty);
                    break;
            }
        }
        else if (message is PSMQuestShowHideHUD)
        {
            PSMQuestShowHideHUD psm = message as PSMQuestShowHideHUD;
            if (psm != null)
            {
                show = psm.show;

                PlayShowHideFeedbacks(!show);

                return;
            }
        }
    }

    public void ToggleUI()
    {
        // Passes the state before the flip, so a shown panel plays the hide feedback and show
        // becomes false.
        PlayShowHideFeedbacks(show);

        show = !show;
    }

    public void CloseUI()
    {
        Debug.Log("CloseUI: " + show);

        // Acts only when the panel is marked shown, so repeated calls play nothing more.
        if (show)
        {
            PlayShowHideFeedbacks(show);

            show = false;
        }

    }

    public void OpenUI()
    {

        // Acts only when the panel is marked hidden, so repeated calls play nothing more.
        if (!show)
        {
            PlayShowHideFeedbacks(show);

            show = true;
        }
    }

    IEnumerator ShowAndCloseAfterDelay(float delay)
    {
        show = true;

        // Waits for the show feedback to finish first; with closeDelay 3.5 the notice then stays
        // fully shown 3.5 seconds.
        yield return showUIFeedback.PlayFeedbacksCoroutine(transform.position);

        yield return new WaitForSeconds(delay);

        // The flag is cleared before the hide feedback plays, so the open and close methods treat
        // the panel as hidden during that animation.
        show = false;

        yield return hideUIFeedback.PlayFeedbacksCoroutine(transform.position);
    }

    /// <summary>
    /// The argument is the current state: true plays the hide feedback and false plays the show
    /// feedback.
    /// </summary>
    void PlayShowHideFeedbacks(bool show)
    {
        // Nothing plays while no quest title is set, so calls before a quest starts only change
        // the flag.
        if (titleTextBox.text == string.Empty)
        {
            return;
        }

        if (show)
        {
            hideUIFeedback.PlayFeedbacks();
        }
        else
        {
            showUIFeedback.PlayFeedbacks();
        }
    }

}
