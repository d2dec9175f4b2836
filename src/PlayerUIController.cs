/*
 * Drives the player HUD during dialogue. Each PSMActorSpeaking message reskins the portrait, name
 * box, bubble and both inventory slots from sprites kept under the actor's folder. It also hands
 * the line's localization key to an ArticyLocaCaretaker, which calls back
 * AssignLocalizedDialogueText to start the typewriter on the label. The small message classes
 * carry the flags published to show or hide the bubble or HUD, to enable the slots, and to report
 * when typing starts and ends.
 */
using System.Collections.Generic;
using Articy.LanveNor;
using Articy.Unity;
using Articy.Unity.Interfaces;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PSMShowHideDialogBubble : IMessage
{
    public bool show;

    public static PSMShowHideDialogBubble Create(bool show)
    {
        return new PSMShowHideDialogBubble()
        {
            show = show
        };
    }
}

[System.Serializable]
public class PSMShowHidePlayerUI : IMessage
{
    public bool show;

    public static PSMShowHidePlayerUI Create(bool show)
    {
        return new PSMShowHidePlayerUI()
        {
            show = show
        };
    }
}

[System.Serializable]
public class PSMEnableDisablePlayerUI : IMessage
{
    public bool enable;

    public static PSMEnableDisablePlayerUI Create(bool enable)
    {
        return new PSMEnableDisablePlayerUI()
        {
            enable = enable
        };
    }
}

[System.Serializable]
public class PSMTextAnimationState : IMessage
{
    /// <summary>
    /// completed is false when typing starts, and true when it ends or is skipped.
    /// </summary>
    public ITextAnimation textAnim;
    public bool completed;

    public static PSMTextAnimationState Create(ITextAnimation textAnim, bool completed)
    {
        return new PSMTextAnimationState()
        {
            textAnim = textAnim,
            completed = completed
        };
    }
}

public class PlayerUIController : MonoBehaviour
{

    //Dialog UI
    public GameObject dialogWidget;
    public Image actorImage;
    public Image nameBox;
    public TextMeshProUGUI nameText;
    public Image aforismBox;
    public Image dialogBubble;
    public ArticyLocaCaretaker dialogText;
    public TextMeshProUGUI textboxDialog;
    /// <summary>
    /// Keyed by actor technical name; any actor not listed falls back to black in ChangeActorUI.
    /// </summary>
    private readonly Dictionary<string, Color> textColor = new Dictionary<string, Color>
    {
        { Actors.Andrea, Color.black },
        { Actors.Dea, Color.black },
        {Actors.Elpis, Color.black },
        { Actors.Paolo, Color.black },
        { Actors.Gio, Color.black },
        { Actors.Adam, Color.black },
        { Actors.Beatrice, Color.white },
    };


    //Inventory UI
    public MainInventorySlot primarySlot;
    public MainInventorySlot secondarySlot;

    // Start is called before the first frame update
    void Start()
    {
        // Every localized line now goes through the typewriter, and the bubble stays hidden until
        // ShowHideDialogBubble opens it.
        dialogText.localizedTextAssignmentMethod.AddListener(AssignLocalizedDialogueText);
        dialogBubble.gameObject.SetActive(false);
    }

    private void AssignLocalizedDialogueText(Component aTargetComponent, string aLocalizedText)
    {
        var textmesh = aTargetComponent as TextMeshProUGUI;
        // An empty or null translation starts no typewriter, so no PSMTextAnimationState is
        // published for it.
        if (!string.IsNullOrEmpty(aLocalizedText))
        {
            // The label's typewriter types the line and publishes PSMTextAnimationState, which
            // shows the choices and the step button.
            textmesh.GetComponent<TextAnimatorBase>().ChangeText(aLocalizedText);
        }
    }

    /// <summary>
    /// These two tolerate an unassigned slot, but EnableDisablePlayerUI and ChangeActorUI expect
    /// both slots to be set.
    /// </summary>
    public void AssignPrimaryItem(Item item)
    {
        if(primarySlot != null)
        {
            primarySlot.AssignItem(item);
        }
    }

    public void AssignSecondaryItem(Item item)
    {
        if (secondarySlot != null)
        {
            secondarySlot.AssignItem(item);
        }
    }

    public void EnableDisablePlayerUI(bool enable)
    {
        primarySlot.EnableUI(enable);
        secondarySlot.EnableUI(enable);
    }

    public void EnableDisablePlayerUIListener(IMessage message)
    {
        if(message is PSMEnableDisablePlayerUI messageCast)
        {
            EnableDisablePlayerUI(messageCast.enable);
        }
    }

    public void ShowHideDialogBubble(bool show)
    {
        dialogBubble.gameObject.SetActive(show);
        // The key is cleared on both show and hide; ChangeActorUI sets the next one.
        dialogText.LocaKey = string.Empty;
    }

    public void ShowHideDialogBubbleListener(IMessage message)
    {
        if(message is PSMShowHideDialogBubble messageCast)
        {
            ShowHideDialogBubble(messageCast.show);
        }
    }

    public void ChangeActorUI(IMessage message)
    {
        if(message is PSMActorSpeaking actorMessage)
        {
            // For an actor whose TechnicalName is Foo, the box icon path becomes
            // PlayerHUD/Foo/UI_BoxIcona, loaded from a Resources folder; a missing asset loads as
            // null.
            string basePath = "PlayerHUD/{0}/";
            Sprite slotSprite = Resources.Load<Sprite>(string.Format(basePath + "UI_BoxIcona", actorMessage.actor.TechnicalName));
            ChangeSpeakerImageByEmotion(actorMessage.emotion, actorMessage.actor);

            primarySlot.ChangeItemBoxSprite(slotSprite);
            // Both slots share the actor's box sprite, and a reference that is not an Item casts
            // to null, which only resets the icon.
            primarySlot.AssignItem(actorMessage.actor.Template.ActorData.PrimaryItem as Item);

            secondarySlot.ChangeItemBoxSprite(slotSprite);
            secondarySlot.AssignItem(actorMessage.actor.Template.ActorData.SecondaryItem as Item);

            nameBox.sprite = Resources.Load<Sprite>(string.Format(basePath + "UI_BoxNome", actorMessage.actor.TechnicalName));

            nameText.SetText(actorMessage.actor.DisplayName.ToUpper());

            if (textColor.ContainsKey(actorMessage.actor.TechnicalName))
            {
                textboxDialog.color = textColor[actorMessage.actor.TechnicalName];
            }
            else
            {
                textboxDialog.color = Color.black;
            }
            // An empty dialogLine keeps the previous key, so no new text is typed.
            if (!string.IsNullOrEmpty(actorMessage.dialogLine))
            {
                dialogText.LocaKey = actorMessage.dialogLine;
            }
            aforismBox.sprite = Resources.Load<Sprite>(string.Format(basePath + "UI_BoxAforisma", actorMessage.actor.TechnicalName));

            dialogBubble.sprite = Resources.Load<Sprite>(string.Format(basePath + "UI_BalloonDialogo", actorMessage.actor.TechnicalName));
        }
    }

    /// <summary>
    /// The emotion must be one of the four listed, because sprite stays null for any other value.
    /// </summary>
    private void ChangeSpeakerImageByEmotion(Emotion emotion, Actor actor)
    {
        IAsset sprite = null;

        switch (emotion)
        {
            case Emotion.Neutral:
                sprite = actor.Template.ActorData.NeutralActorImage as IAsset;
                break;
            case Emotion.Happy:
                sprite = actor.Template.ActorData.HappyActorImage as IAsset;
                break;
            case Emotion.Sad:
                sprite = actor.Template.ActorData.SadActorImage as IAsset;
                break;
            case Emotion.Angry:
                sprite = actor.Template.ActorData.AngryActorImage as IAsset;
                break;
        }

        actorImage.sprite = sprite.LoadAssetAsSprite();
    }
}
