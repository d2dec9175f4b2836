/*
 * Plays the articy dialogue of a DialogZone as chat bubbles over sibling NPC sprites while the
 * player is inside its trigger. Entering sets the flow player's start object; each paused fragment
 * becomes a bubble on the speaker's sprite, and when that bubble closes the controller waits a
 * second, destroys it and resumes the flow. Leaving the trigger force-finishes the paused object
 * and stops further lines. Speakers are matched to sprites by display name, collected once at
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using Articy.LanveNor;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;


[AttachBehaviourByTemplate(aTemplateName: "DialogZone")]
public class NPCDialogController : MonoBehaviour, IArticyFlowPlayerCallbacks, IScriptMethodProvider
{

    DialogZone dialogZone;

    /// <summary>
    /// Keyed by ArticyNPCDialogActor.speakerName, which must equal the speaker's DisplayName; Add
    /// throws if two actors share a name.
    /// </summary>
    Dictionary<string, Transform> npcs = new Dictionary<string, Transform>();

    ArticyFlowPlayer flowPlayer;
    bool dialogActive;

    private ChatBubble currentActiveBubble;

    void Awake()
    {
        flowPlayer = GetComponent<ArticyFlowPlayer>();
        if (flowPlayer == null)
        {
            flowPlayer = gameObject.AddComponent<ArticyFlowPlayer>();
        }

        // The default method provider is a single global slot, so with several zones the last one
        // to wake replaces the others.
        ArticyDatabase.DefaultMethodProvider = this;
    }

    private void Start()
    {
        dialogZone = (DialogZone)GetComponent<ArticyReference>().reference;

        // Scans the direct children of the parent, this object included, and registers only those
        // with an actor component.
        foreach (Transform spriteHolder in transform.parent.transform)
        {
            var actor = spriteHolder.GetComponent<ArticyNPCDialogActor>();
            if (actor != null)
            {
                npcs.Add(actor.speakerName, spriteHolder);
            }
        }
    }

    /// <summary>
    /// attiva e disattiva l'avvio del dialogo quando il player entra nel trigger di attivazione
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.CompareTag("Player"))
        {
            dialogActive = true;
            // Points the flow player at the zone's dialogue; from then on the pause callbacks
            // below drive playback.
            flowPlayer.StartOn = dialogZone.Template.DialogZoneProperties.DialogToPlay;
        }
    }
    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.CompareTag("Player"))
        {
            dialogActive = false;
            // Clearing dialogActive first means a bubble that closes after this no longer resumes
            // the flow.
            flowPlayer.FinishCurrentPausedObject(0, 0, FlowPlayerFinishFlags.ForceFinish);
        }
    }

    void PickNextDialogLine()
    {
        if (dialogActive)
        {
            StartCoroutine("PickNextDialogLineRountine");
        }
    }

    IEnumerator PickNextDialogLineRountine()
    {
        // Added to the bubble's own delayBeforeClosing, so consecutive lines are spaced by both
        // delays.
        yield return new WaitForSeconds(1);

        if (currentActiveBubble != null)
        {
            // Unsubscribes before destroying so the destroyed bubble keeps no reference to this
            // handler.
            currentActiveBubble.OnChatBubbleClosed -= PickNextDialogLine;
            Destroy(currentActiveBubble.gameObject);
        }

        if (dialogActive)
        {
            flowPlayer.Play();
        }
    }

    public void OnFlowPlayerPaused(IFlowObject aObject)
    {
        // Dialogue containers are stepped over at once, so only fragments produce bubbles.
        if (aObject is IDialogue)
        {
            flowPlayer.Play();
            return;
        }

        //obtain speaker from dialogue fragment
        var speakableFlowObject = aObject as IObjectWithSpeaker;
        // Stays empty when the object has no speaker, and the lookup below then needs an actor
        // registered under an empty name or it throws KeyNotFoundException.
        string speaker = string.Empty;
        if (speakableFlowObject != null)
        {
            //resolve speaker id into an articyObject
            speaker = (speakableFlowObject.Speaker as IObjectWithDisplayName)?.DisplayName ?? string.Empty;
        }


        var localizableFlowObject = aObject as IObjectWithLocalizableText;

        if (localizableFlowObject != null)
        {
            Transform relativeNPC = npcs[speaker];

            var actor = relativeNPC.GetComponent<ArticyNPCDialogActor>();

            // Falls back to Right when the sprite carries no actor component.
            ChatBubbleDirection bubbleDirection = actor == null ? ChatBubbleDirection.Right : actor.bubbleDirection;

            Vector3 bubblePos = Vector3.zero;

            Vector3[] corners = SceneHandler.GetSpriteCorners(relativeNPC.GetComponent<SpriteRenderer>());
            // Left bubbles anchor at corners[3] and right ones at corners[0] of the array
            // SceneHandler.GetSpriteCorners returns.
            switch (bubbleDirection)
            {
                case ChatBubbleDirection.Left:
                    bubblePos = corners[3];
                    break;
                case ChatBubbleDirection.Right:
                    bubblePos = corners[0];
                    break;
            }

            currentActiveBubble = ChatBubble.Create(relativeNPC, bubblePos, localizableFlowObject.LocaKey_Text, bubbleDirection);
            // Closing this bubble calls PickNextDialogLine, which is what pulls the next line.
            currentActiveBubble.OnChatBubbleClosed += PickNextDialogLine;
        }
    }

    public void OnBranchesUpdated(IList<Branch> aBranches)
    {
        // Branches are ignored; the flow moves on only through the Play calls in this class.
        return;
    }
    /// <summary>
    /// Required by IScriptMethodProvider; it is not read in this class.
    /// </summary>
    public bool IsCalledInForecast { get; set; }
}
