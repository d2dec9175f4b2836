/*
 * Shows tutorial lines and gates the game on tutorial steps stored as articy global integers. Each
 * PSMTutorialSpeaking message displays its text and runs HandleTutorialStates. That method checks
 * the variables in a fixed order, takes the first one equal to 1, sets character input and the
 * player UI, and registers a one-shot listener for the player action that ends the step. Each
 * listener sets its variable to 2, and all except skill selection then step the dialogue forward.
 */
using UnityEngine;
using TMPro;
using PubSubSystem;
using UnityEngine.UI;
using Articy.Unity;
using UnityEngine.Events;
using Articy.LanveNor;

[System.Serializable]
public class PSMTutorialShowHideHUD : IMessage
{
    public bool show;

    public static PSMTutorialShowHideHUD Create(bool isVisible)
    {
        return new PSMTutorialShowHideHUD()
        {
            show = isVisible
        };
    }
}

public class TutorialUIController : MonoBehaviour, ISubscriber
{

    public GameObject uiContainer;

    public TextMeshProUGUI textBox;


    // Start is called before the first frame update
    void Start()
    {
        // The container stays hidden until a tutorial message arrives.
        uiContainer.SetActive(false);
    }
    
    public void SetTutorialUI(IMessage message)
    {
        if(message is PSMTutorialSpeaking tutorialMessage)
        {
            uiContainer.SetActive(true);
            textBox.SetText(tutorialMessage.dialogLine);
            HandleTutorialStates();
        }
        if (message is PSMTutorialShowHideHUD showHideHUD)
        {
            uiContainer.SetActive(showHideHUD.show);
        }
    }

    #region TutorialStateHandling

    /// <summary>
    /// Order of checks: clickToMove, openPhoneApp, utilizzoCuffie, selectFirstSkill, and only the
    /// first of them equal to 1 is handled. If none is 1, for example all 0 or 2, the final branch
    /// turns character input and the player UI back on.
    /// </summary>
    private void HandleTutorialStates()
    {
        if (ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Tutorial.clickToMove") == 1)
        {
            //Tutorial Movimento
            GameManager.Instance.EnableCharacterInput(true);
            // The listener removes itself when it fires; any earlier copy is removed before adding,
            // so entering this step twice before the player moves keeps a single listener.
            GameManager.Instance.GetCharacter().onMove.RemoveListener(RegisterPlayerFirstMovement);
            GameManager.Instance.GetCharacter().onMove.AddListener(RegisterPlayerFirstMovement);
        }
        else if (ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Tutorial.openPhoneApp") == 1)
        {
            //Tutorial openPhone
            PubSub.Publish(PSMEnableDisablePlayerUI.Create(true));
            GameManager.Instance.EnableCharacterInput(false);
            GameManager.Instance.GetTelephone().onOpen.RemoveListener(RegisterPlayerOpeningPhoneFirstTime);
            GameManager.Instance.GetTelephone().onOpen.AddListener(RegisterPlayerOpeningPhoneFirstTime);
        }
        else if (ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Tutorial.utilizzoCuffie") == 1)
        {
            //Tutorial Cuffie
            GameManager.Instance.EnableCharacterInput(false);
            PubSub.Publish(PSMEnableDisablePlayerUI.Create(true));
            GameManager.Instance.GetTelephone().GetApp("Mappa").onClose.RemoveListener(RegisterPlayerOpeningMapAppForHeadphoneTutorial);
            GameManager.Instance.GetTelephone().GetApp("Mappa").onClose.AddListener(RegisterPlayerOpeningMapAppForHeadphoneTutorial);
            // The listener is attached before the map app is opened, so the step ends when the
            // player closes it.
            PubSub.Publish(OpenTelephoneAppUI.Create(true, "Mappa"));
        }else if(ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Tutorial.selectFirstSkill") == 1)
        {
            PubSub.Publish(PSMEnableDisablePlayerUI.Create(true));
            // The controller subscribes itself, and OnPublish routes the skill message to the
            // handler, which unsubscribes.
            PubSub.Subscribe(this, typeof(SelectSkillPubSubMessage));
        } else
        {
            GameManager.Instance.EnableCharacterInput(true);
            PubSub.Publish(PSMEnableDisablePlayerUI.Create(true));
        }
    }

    private void RegisterPlayerFirstMovement()
    {
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Tutorial.clickToMove", 2);
        // The variable is set to 2 before stepping forward, so if the next line runs
        // HandleTutorialStates again, this step is not chosen a second time.
        GameManager.Instance.GetSceneHandler().DialogStepForward();
        GameManager.Instance.GetCharacter().onMove.RemoveListener(RegisterPlayerFirstMovement);
    }

    private void RegisterPlayerOpeningPhoneFirstTime()
    {
        GameManager.Instance.EnableCharacterInput(true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Tutorial.openPhoneApp", 2);
        GameManager.Instance.GetSceneHandler().DialogStepForward();
        GameManager.Instance.GetTelephone().onOpen.RemoveListener(RegisterPlayerOpeningPhoneFirstTime);
    }

    private void RegisterPlayerOpeningMapAppForHeadphoneTutorial()
    {
        GameManager.Instance.EnableCharacterInput(true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Tutorial.utilizzoCuffie", 2);
        GameManager.Instance.GetSceneHandler().DialogStepForward();
        GameManager.Instance.GetTelephone().GetApp("Mappa").onClose.RemoveListener(RegisterPlayerOpeningMapAppForHeadphoneTutorial);
    }

    private void RegisterPlayerSelectingFirstSkill()
    {
        // Unlike the other steps, selecting a skill does not advance the dialogue.
        GameManager.Instance.EnableCharacterInput(true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Tutorial.selectFirstSkill", 2);
        PubSub.Unsubscribe(this, typeof(SelectSkillPubSubMessage));
    }

    #endregion

    //HandleGenericMessages
    public void OnPublish(IMessage message)
    {
        // Only SelectSkillPubSubMessage is acted on; any other published message is ignored.
        if(message is SelectSkillPubSubMessage selectMessage)
        {
            RegisterPlayerSelectingFirstSkill();
        }
    }
}
