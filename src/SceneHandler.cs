/*
 * Runs a scene's Articy dialogue flow and turns each paused flow object into game reactions: UI
 * panels driven by PubSub messages, NPC chat bubbles, scene changes or automatic resumption. The
 * flow player calls OnBranchesUpdated, which stores the pending branches and sets
 * dialogIsFinished, and OnFlowPlayerPaused, which routes the paused object by type and speaker.
 * DialogStepForward and ShowChoices read that shared state to advance, close the dialogue or offer
 * choices. ContinueFlow is the entry point for starting dialogues, changing location or flagging
 * items. CloseDialog tears the UI down and may start a dialogue queued by a game event.
 */
using System.Collections;
using System.Collections.Generic;
using Articy.LanveNor;
using Articy.LanveNor.Features;
using Articy.Unity;
using Articy.Unity.Interfaces;
using PubSubSystem;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Receives flow player callbacks and, once registered in Awake, acts as the default provider of
/// script methods for Articy scripts.
/// </summary>
public class SceneHandler : MonoBehaviour, IArticyFlowPlayerCallbacks, IScriptMethodProvider
{
    /// <summary>
    /// Invoked by ContinueFlow when a dialogue is started on a flow object.
    /// </summary>
    public UnityEvent OnStartDialog;
    /// <summary>
    /// Invoked at the end of every CloseDialog, after the UI-close messages are published.
    /// </summary>
    public UnityEvent OnCloseDialog;
    /// <summary>
    /// Raised with the new value on every SetCutsceneOrMinigamePlaying call.
    /// </summary>
    public UnityEvent<bool> OnCutsceneOrMinigamePlaying;

    [Header("Setup")]
    [Header("UI")]
    public Image speakerImage;
    /// <summary>
    /// Canvas whose sortingOrder switches between defaultSortOrder and activeSortOrder; in Unity
    /// the higher order draws on top.
    /// </summary>
    public Canvas playerDialogUI;
    /// <summary>
    /// Its raycastTarget is turned on while a line waits for the player and off whenever the flow
    /// moves on by itself or a dialogue closes.
    /// </summary>
    public Image playerBlockingInputUI;
    public bool dontApplyTransitionIn;
    private int defaultSortOrder = 1;
    private int activeSortOrder = 15;


    private bool showChoicesOnTextAnimationCompleted = true;
    [Header("Debug")]
    public ArticyFlowPlayer flowPlayer;
    private bool dialogShown = false;
    /// <summary>
    /// Maps NPC GameObject names to their transforms; NPC speakers are looked up by their Articy
    /// DisplayName, so the two names must match.
    /// </summary>
    private Dictionary<string, Transform> npcs = new Dictionary<string, Transform>();

    private BackpackInventory inventory;
    public ChatBubble currentActiveBubble;
    /// <summary>
    /// Branches from the latest OnBranchesUpdated that lead to dialogue fragments; an empty list
    /// means nothing remains to show.
    /// </summary>
    private IList<Branch> branchesToShow = new List<Branch>();
    /// <summary>
    /// Starts true so that a step forward with no dialogue running closes instead of advancing.
    /// </summary>
    private bool dialogIsFinished = true;

    static SceneHandler instance;
    MouseCursorResources cursorResources;
    public MouseCursorResources CursorResources => cursorResources;
    bool isCutsceneOrMinigamePlaying;
    /// <summary>
    /// Dialogue queued by a StartDialogGameEvent; CloseDialog starts it and then clears it.
    /// </summary>
    ArticyObject dialogToPlayAfterClose;


    //----------------------------------------------------
    // Metodi di Unity
    //----------------------------------------------------
    void Awake()
    {
        // All three lookups run in Awake so they are ready before Start and before any flow
        // callback arrives.
        cursorResources = GetComponent<MouseCursorResources>();
        inventory = FindObjectOfType<BackpackInventory>();
        flowPlayer = GetComponent<ArticyFlowPlayer>();

        // Makes this instance the object that Articy script expressions call into, for example
        // restart().
        ArticyDatabase.DefaultMethodProvider = this;
    }

    void Start()
    {
        LoadSceneNpc();
    }

    public void LoadSceneNpc()
    {
        // Rebuilds the name-to-transform table from every NPCClickableDialog in the scene; it is
        // public so it can be run again after NPCs change.
        NPCClickableDialog[] npcsAsInteractive = FindObjectsByType<NPCClickableDialog>(FindObjectsSortMode.None);
        npcs.Clear();
        for (int i = 0; i < npcsAsInteractive.Length; i++)
        {
            // Dictionary.Add throws ArgumentException if two NPC objects share a GameObject name.
            npcs.Add(npcsAsInteractive[i].gameObject.name, npcsAsInteractive[i].transform);
        }
    }

    /// <summary>
    /// Besides raising the event, the stored flag decides whether CloseDialog re-enables the player
    /// UI.
    /// </summary>
    public void SetCutsceneOrMinigamePlaying(bool value)
    {
        isCutsceneOrMinigamePlaying = value;
        OnCutsceneOrMinigamePlaying?.Invoke(value);
    }

    //----------------------------------------------------
    // Metodi di gameplay
    //----------------------------------------------------
    public bool DialogStepForward()
    {
        // Hides the tutorial and narrator HUDs before deciding anything, so they close even when
        // the call returns false.
        PubSub.Publish(PSMTutorialShowHideHUD.Create(false));
        PubSub.Publish(PSMNarratorShowHideHUD.Create(false));

        // With two or more branches the method returns false and advancing is left to the choice
        // UI.
        if (branchesToShow.Count <= 1)
        {
            // Il blocco qui sotto rileva la fine del dialogo
            // viene messo nell IF perchè nei primi frame, flowplayer si aggiorna prima della callback OnBranchesUpdated
            // questo fa in modo di chiudere il dialogo se l'ultimo oggetto non ha branch
            if (dialogIsFinished)
            {
                CloseDialog();
                StartCoroutine(EnablePlayerInputDelayed());
                return true;
            }


            // Example: one fragment branch and dialogIsFinished false plays that branch; zero
            // branches with dialogIsFinished false falls through and returns false.
            if (branchesToShow.Count == 1)
            {
                flowPlayer.Play(branchesToShow[0]);
                return true;
            }
        }
        return false;

    }

    /// <summary>
    /// Dispatches on object type: locations change the scene, items set their bound variable, sound
    /// events resume the flow, and any other non-null object starts a dialogue on it.
    /// </summary>
    public void ContinueFlow(IArticyObject aObject)
    {
        if (aObject is ILocation)
        {
            // Skips the whole location change while a scene change is already under way, so
            // repeated calls do not stack transitions.
            if (!GameManager.Instance.IsChangingScene())
            {
                CloseDialog();
                ArticyObject artObject = aObject as ArticyObject;
                // The current location is read before it is overwritten, so prevLocation receives
                // the old value and ChangeScene gets both the old and the new name.
                string prev = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<string>("GameState.currentLocation");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", prev);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", artObject.TechnicalName);
                GameManager.Instance.ChangeScene(prev, artObject.TechnicalName);
            }
        }
        else if (aObject is IEntity)
        {
            Item item = aObject as Item;
            if (aObject is Item)
            {
                // The item's template names a global variable through its binding, and that
                // variable is set to true.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString(item.Template.VariableBinding.VariableName.RawScript, true);
            }
        }
        else if (aObject is PlaySoundEvent)
        {
            flowPlayer.Play();
        }
        else if (aObject != null)
        {
            // Completes the paused object before StartOn is reassigned, so the previous node is
            // finished before the new start point is set.
            flowPlayer.FinishCurrentPausedObject();
            inventory.StopUsingItem();
            dialogShown = true;
            playerBlockingInputUI.raycastTarget = false;
            // Assigning StartOn makes the flow player begin again at this object.
            flowPlayer.StartOn = aObject;

            OnStartDialog?.Invoke();
        }
    }

    IEnumerator EnablePlayerInputDelayed()
    {
        // The half-second wait keeps character input disabled briefly after the dialogue closes.
        yield return new WaitForSeconds(0.5f);
        GameManager.Instance.EnableCharacterInput(true);
    }

    //----------------------------------------------------
    // IScriptMethodProvider
    //----------------------------------------------------
    public string GetPausedText()
    {
        if (!flowPlayer.CurrentObject.HasReference)
        {
            return string.Empty;
        }

        return (flowPlayer.CurrentObject.GetObject() as IObjectWithText).Text;
    }

    public void UseDefaultSortingOrder()
    {
        playerDialogUI.sortingOrder = defaultSortOrder;
    }

    public void UseActiveSortingOrder()
    {
        playerDialogUI.sortingOrder = activeSortOrder;
    }

    /// <summary>
    /// Reacts to the object the flow has paused on; the order of the checks matters because later
    /// steps (sort order, input blocker, bubble removal) run only if no earlier case returned.
    /// </summary>
    public void OnFlowPlayerPaused(IFlowObject aObject)
    {
        //------------------------------------------
        // Step Forward
        //------------------------------------------
        if (aObject == null)
        {
            branchesToShow.Clear();
            dialogIsFinished = true;
            DialogStepForward();
        }

        //------------------------------------------
        // Dialogue
        //------------------------------------------
        if (aObject is IDialogue)
        {
            // Dialogue container nodes are passed through so that the flow reaches their first
            // fragment.
            flowPlayer.Play();
            return;
        }

        //------------------------------------------
        // Change Location
        //------------------------------------------
        if (aObject is IObjectWithFeatureLocationChangeWithDelay locationChange)
        {
            // Location-change objects hand their target Location to ContinueFlow, which changes
            // the scene unless a scene change is already in progress.
            ContinueFlow(locationChange.GetFeatureLocationChangeWithDelay().Location);
            return;
        }


        //------------------------------------------
        // UI
        //------------------------------------------
        UseDefaultSortingOrder();
        // From here the paused line is treated as waiting for player input, and UI raycasts are
        // caught until a later step clears them.
        playerBlockingInputUI.raycastTarget = true;

        //------------------------------------------
        // Game Events
        //------------------------------------------
        if (aObject is IObjectWithFeatureGameEventList gameEvent)
        {
            // All events in the list are processed in order, but cutscene and phone-app events
            // return immediately, so events after them are skipped.
            foreach (ArticyObject gameEventObj in gameEvent.GetFeatureGameEventList().GameEvents)
            {
                //------------------------------------------
                // Avvia dialogo 2D dopo chiusura ChatBubble
                //------------------------------------------
                if (gameEventObj is StartDialogGameEvent)
                {
                    DialogZonePropertiesFeature dialogZoneProperties = (gameEventObj as IObjectWithFeatureDialogZoneProperties).GetFeatureDialogZoneProperties();
                    // Only stored here; the dialogue starts when CloseDialog runs, after the
                    // current bubble dialogue ends.
                    dialogToPlayAfterClose = dialogZoneProperties.DialogToPlay;
                }

                //------------------------------------------
                // Avvia dialogo 3D
                //------------------------------------------
                else if (gameEventObj is StartCutsceneGameEvent)
                {
                    playerBlockingInputUI.raycastTarget = false;
                    PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                    // The cutscene name comes from a property read by its string path, and the
                    // cast assumes it holds a string.
                    PubSub.Publish(DialogStartCutscene.Create((string)gameEventObj.getProp("CutsceneName.CutsceneName")));
                    return;
                }

                //------------------------------------------
                // Open/Close Game UI
                //------------------------------------------
                else if (gameEventObj is OpenCloseUIGameEvent)
                {
                    OpenCloseUIFeature openCloseUIFeature = (gameEventObj as IObjectWithFeatureOpenCloseUI).GetFeatureOpenCloseUI();
                    switch (openCloseUIFeature.GameUI)
                    {
                        case GameUI.FoglioOrarioLezioni:
                            // The Open flag of the feature decides whether the panel opens or
                            // closes; these two UI cases break and the line is still displayed
                            // below.
                            PubSubSystem.PubSub.Publish(OpenFoglioOrarioLezioniUI.Create(openCloseUIFeature.Open));
                            break;

                        case GameUI.Telefono:
                            PubSubSystem.PubSub.Publish(OpenTelephoneUI.Create(openCloseUIFeature.Open));
                            break;
                        case GameUI.Telefono_AppTarget:
                            // Phone-app cases hide the bubble and return, so the rest of this
                            // object (bubble removal, speaker handling) is skipped.
                            PubSubSystem.PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                            PubSubSystem.PubSub.Publish(OpenTelephoneAppUI.Create(openCloseUIFeature.Open, "Target"));
                            return;
                        case GameUI.Telefono_AppCynerex:
                            PubSubSystem.PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                            PubSubSystem.PubSub.Publish(OpenTelephoneAppUI.Create(openCloseUIFeature.Open, "Cynerex"));
                            return;
                        case GameUI.Telefono_AppMappa:
                            PubSubSystem.PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                            PubSubSystem.PubSub.Publish(OpenTelephoneAppUI.Create(openCloseUIFeature.Open, "Mappa"));
                            return;
                        default:
                            break;
                    }
                }
            }
        }

        //------------------------------------------
        // Close bubble
        //------------------------------------------
        if (currentActiveBubble != null)
        {
            // The previous NPC chat bubble is destroyed before a new line is shown; the reference
            // is left in place until a new bubble replaces it.
            Destroy(currentActiveBubble.gameObject);
        }

        //------------------------------------------
        // Dialog
        //------------------------------------------

        string localtext = string.Empty;
        if (aObject is IObjectWithLocalizableText localizableObject)
        {
            // Holds the localization key, not the resolved text; only the Actor and NPC bubble
            // paths use it, while the other panels receive the resolved text.
            localtext = localizableObject.LocaKey_Text;
        }

        string text = string.Empty;
        if (aObject is IObjectWithText textObject)
        {
            text = textObject.Text;
        }


        if (aObject is EmptyDialog)
        {
            // EmptyDialog objects carry no line to show, so the flow resumes at once.
            flowPlayer.Play();
            return;
        }

        // The speaker decides where the line appears: Actor speakers are matched by type first,
        // then fixed DisplayName values select specific panels, then NPC bubbles, and finally the
        // preview-image fallback.
        if (aObject is IObjectWithSpeaker HasSpeaker)
        {
            IObjectWithDisplayName speaker = HasSpeaker.Speaker as IObjectWithDisplayName;

            if (HasSpeaker.Speaker is Actor actor)
            {
                UseActiveSortingOrder();
                PubSub.Publish(PSMEnableDisablePlayerUI.Create(false));

                // Neutral stays in place when the object has neither normal-dialogue nor choice
                // properties.
                Emotion emotion = Emotion.Neutral;
                if (aObject is IObjectWithFeatureDialogueNormalProperties propertiesdialogoNormale)
                {
                    emotion = propertiesdialogoNormale.GetFeatureDialogueNormalProperties().ActorEmotion;
                }
                else if (aObject is IObjectWithFeatureDialogChoice propertiesdialogOptions)
                {
                    emotion = propertiesdialogOptions.GetFeatureDialogChoice().ActorEmotion;
                }


                PubSub.Publish(PSMTutorialShowHideHUD.Create(false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(false));
                PubSub.Publish(PSMShowHideDialogBubble.Create(true));
                // The Actor panel receives the localization key rather than the resolved text.
                PubSub.Publish(PSMActorSpeaking.Create(actor, emotion, localtext));
            }
            else if (speaker != null && speaker.DisplayName == "target")
            {
                playerBlockingInputUI.raycastTarget = false;
                PubSub.Publish(PSMEnableDisablePlayerUI.Create(false));
                PubSub.Publish(PSMTutorialShowHideHUD.Create(false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(false));
                PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                PubSub.Publish(PSMTargetAppSpeaking.Create(text));
            }
            else if (speaker != null && speaker.DisplayName == "Tutorial")
            {
                playerBlockingInputUI.raycastTarget = false;
                // A Tutorial line with no text is skipped by resuming the flow, so no empty
                // tutorial panel appears.
                if (string.IsNullOrEmpty(text)) { 
                    flowPlayer.Play();
                    return;
                }
                PubSub.Publish(PSMEnableDisablePlayerUI.Create(true));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(false));
                PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                PubSub.Publish(PSMTutorialSpeaking.Create(text));
            }
            else if (speaker != null && speaker.DisplayName == "Narratore")
            {
                playerBlockingInputUI.raycastTarget = false;
                PubSub.Publish(PSMTutorialShowHideHUD.Create(false));
                PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                PubSub.Publish(PSMNarratorSpeaking.Create(text));
            }
            else if (speaker != null && speaker.DisplayName == "QuestUI")
            {
                playerBlockingInputUI.raycastTarget = false;
                string questName = string.Empty;
                if (aObject is IObjectWithMenuText menutext)
                {
                    questName = menutext.MenuText;
                }
                // Without quest properties the update is published as unassigned, and the dialogue
                // does not move on by itself.
                Quest_State questState = Quest_State.unassigned;
                bool forwardDialog = false;
                if (aObject is IObjectWithFeatureQuestDialogProperties questProperties)
                {
                    questState = questProperties.GetFeatureQuestDialogProperties().QuestState;
                    forwardDialog = questProperties.GetFeatureQuestDialogProperties().ForwardDialog;
                }
                PubSub.Publish(PSMTutorialShowHideHUD.Create(false));
                PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(false));
                PubSub.Publish(PSMQuestUpdate.Create(questState, questName, text));
                
                // When ForwardDialog is set, the flow continues right after the quest update
                // instead of waiting for the player.
                if (forwardDialog)
                    flowPlayer.Play();

            }
            else if (speaker != null && speaker.DisplayName == "Cynerex")
            {
                playerBlockingInputUI.raycastTarget = false;
                PubSub.Publish(PSMEnableDisablePlayerUI.Create(false));
                PubSub.Publish(PSMTutorialShowHideHUD.Create(false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(false));
                PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                PubSub.Publish(PSMCynerexAppSpeaking.Create(text));
            }
            else if (speaker != null && speaker.DisplayName == "Telefono")
            {
                playerBlockingInputUI.raycastTarget = false;
                Sprite image = null;
                if (aObject is IObjectWithFeatureDialogo_Giornale_Properties telefono)
                {
                    // The news image asset is loaded as a sprite only when the object has the
                    // Dialogo_Giornale properties; otherwise a null image is sent.
                    image = ((IAsset)telefono.GetFeatureDialogo_Giornale_Properties().ImmagineNotizia).LoadAssetAsSprite();
                }
                PubSub.Publish(PSMShowHideDialogBubble.Create(false));
                PubSub.Publish(PSMTutorialShowHideHUD.Create(false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(false));
                PubSub.Publish(PSMNewsAppSpeaking.Create(text, image));
            }
            else if (HasSpeaker.Speaker is NPC)
            {
                // The indexer throws KeyNotFoundException if no scene NPC has a GameObject name
                // equal to the speaker's DisplayName; LoadSceneNpc must have run first.
                Transform speakerTransform = npcs[speaker.DisplayName];
                NPCClickableDialog npc = speakerTransform.GetComponent<NPCClickableDialog>();
                ChatBubbleDirection direction = ChatBubbleDirection.Right;
                Vector3 targetBubblePosition = Vector3.zero;
                Vector3[] sheetCorners = GetSpriteCorners(npc.sprite);

                // Because direction is set to Right just above, the bubble is anchored at
                // sheetCorners[0], the world-space bounds.max of the sprite.
                switch (direction)
                {
                    case ChatBubbleDirection.Left:
                        targetBubblePosition = sheetCorners[3];
                        break;
                    case ChatBubbleDirection.Right:
                        targetBubblePosition = sheetCorners[0];
                        break;
                }
                currentActiveBubble = ChatBubble.Create(speakerTransform, targetBubblePosition, localtext, direction);
            }
            else
            {
                ArticyObject myEntity = HasSpeaker.Speaker;
                if (myEntity != null)
                {
                    // The fallback assumes that the speaker implements IObjectWithPreviewImage; a
                    // preview that is not an Asset leaves the current sprite unchanged.
                    Asset asset = (myEntity as IObjectWithPreviewImage).PreviewImage.Asset as Asset;
                    if (asset != null)
                    {
                        speakerImage.sprite = asset.LoadAssetAsSprite();
                    }
                }
            }
        }

        // A line without text does not wait on the blocker, so UI input is released.
        if (string.IsNullOrEmpty(text))
        {
            playerBlockingInputUI.raycastTarget = false;
            return;
        }
    }

    /// <summary>
    /// A branch counts as ongoing dialogue only if its target is a dialogue fragment. Example:
    /// branches to a fragment and to a hub set dialogIsFinished to false and keep both; branches
    /// that reach no fragment clear the list.
    /// </summary>
    public void OnBranchesUpdated(IList<Branch> aBranches)
    {
        dialogIsFinished = true;
        foreach (var branch in aBranches)
        {
            if (branch.Target is IDialogueFragment)
            {
                dialogIsFinished = false;
            }
        }

        if (dialogIsFinished == false)
        {
            // The incoming list is stored as it is, so ShowChoices and DialogStepForward see every
            // branch, including those whose targets are not fragments.
            branchesToShow = aBranches;
            return;
        }

        //player finish the dialogue
        branchesToShow.Clear();
    }

    //----------------------------------------------------
    // Scelte in dialogo
    //----------------------------------------------------
    public void ShowChoices(IMessage message)
    {
        // Acts only on completed text animations, so choices appear once the line has finished
        // animating.
        if (message is PSMTextAnimationState psmTextAnimationState)
        {
            if (!psmTextAnimationState.completed)
                return;

            if (branchesToShow.Count > 1)
            {
                // With more than one branch the dialog canvas is raised so that the choices draw
                // above other UI.
                UseActiveSortingOrder();
            }
            PubSub.Publish(ShowDialogChoices.Create(flowPlayer, branchesToShow));
        }
    }

    //----------------------------------------------------
    // Chiudi
    //----------------------------------------------------
    private void CloseDialog()
    {
        // Finishing the paused object first lets the flow complete the current node before the UI
        // is torn down.
        flowPlayer.FinishCurrentPausedObject();
        dialogShown = false;
        PubSub.Publish(PSMShowHideDialogBubble.Create(false));
        PubSub.Publish(PSMCloseSpeakDialog.Create());
        UseDefaultSortingOrder();
        playerBlockingInputUI.raycastTarget = false;

        // While a cutscene or minigame is flagged as playing, the player UI stays hidden after the
        // dialogue closes.
        if (!isCutsceneOrMinigamePlaying)
        {
            PubSub.Publish(PSMEnableDisablePlayerUI.Create(true));
        }

        OnCloseDialog?.Invoke();

        if (dialogToPlayAfterClose != null)
        {
            // A dialogue queued by a StartDialogGameEvent starts here through ContinueFlow's
            // dialogue branch, and the field is cleared afterwards.
            ContinueFlow(dialogToPlayAfterClose);
            dialogToPlayAfterClose = null;
        }
    }



    //----------------------------------------------------
    // Metodi di amministrazione del gioco
    //----------------------------------------------------
    public bool IsCalledInForecast
    {
        get;
        set;
    }

    public void restart()
    {
        // During a forecast nothing happens, so evaluating a branch does not reset variables or
        // change the scene.
        if (!IsCalledInForecast)
        {
            ArticyDatabase.DefaultGlobalVariables.ResetVariables();
            // Only the first LocationSettings marked as start location is used; if none is marked,
            // the variables are reset and no scene change follows.
            foreach (LocationSettings aLocation in ArticyDatabase.GetAllOfType<LocationSettings>())
            {
                if (aLocation.Template.LocationSettings.IsStartLocation)
                {
                    ContinueFlow(aLocation);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Returns four world-space points taken from the sprite's local bounds: index 0 is bounds.max,
    /// index 1 is (max.x, min.y), index 2 is bounds.min and index 3 is (min.x, max.y). Example:
    /// bounds from (-1,-2) to (1,2) under an identity transform give (1,2,0), (1,-2,0), (-1,-2,0)
    /// and (-1,2,0).
    /// </summary>
    public static Vector3[] GetSpriteCorners(SpriteRenderer renderer)
    {
        var topRightCorner = renderer.transform.TransformPoint(renderer.sprite.bounds.max);
        var bottomLeftCorner = renderer.transform.TransformPoint(new Vector3(renderer.sprite.bounds.max.x, renderer.sprite.bounds.min.y, 0));
        var botttomRightCorner = renderer.transform.TransformPoint(renderer.sprite.bounds.min);
        var topLeftCorner = renderer.transform.TransformPoint(new Vector3(renderer.sprite.bounds.min.x, renderer.sprite.bounds.max.y, 0));
        return new[] { topRightCorner, bottomLeftCorner, botttomRightCorner, topLeftCorner };
    }
}
