/*
 * Declares a button component with a ToggleQuestUI entry point and the pub-sub message asking the
 * quest HUD to show or hide, which carries one flag.
 */
using PubSubSystem;
using UnityEngine;

public class QuestUIButton : MonoBehaviour
{

    public void ToggleQuestUI()
    {

    }
}

[System.Serializable]
public class PSMQuestShowHideHUD : IMessage
{
    public bool show;

    public static PSMQuestShowHideHUD Create(bool show)
    {
        PSMQuestShowHideHUD newPSM = new PSMQuestShowHideHUD();

        newPSM.show = show;

        return newPSM;
    }
}
