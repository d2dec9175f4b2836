/*
 * Starts a location's opening dialogue after the screen transition into the scene finishes. The
 * location settings come from the ArticyLocation on the same object. When the transition-in event
 * fires, the dialogue starts after the configured delay, but only if one is set and its condition
 * script returns true.
 */
using Articy.Unity;
using System.Collections;
using UnityEngine;

// GameLocation: Location template based actions

public class GameLocation : MonoBehaviour
{
    Articy.LanveNor.LocationSettings location;
    // Start is called before the first frame update
    void Start()
    {
        location = (Articy.LanveNor.LocationSettings)GetComponent<ArticyLocation>().location;
    }
    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keeps a disabled or destroyed location
        // from reacting to later transitions.
        ScreenTransitionEffect.OnTransitionInCompleted += StartInitialDialogIfPresent;
    }
    void OnDisable()
    {
        ScreenTransitionEffect.OnTransitionInCompleted -= StartInitialDialogIfPresent;
    }

    // If it is valid, start the dialog that needs to start when entering this scene
    void StartInitialDialogIfPresent()
    {
        if(location.Template.LocationSettings.InitialDialog != null)
        {
            if (location.Template.LocationSettings.InitialDialogCondition.CallScript())
            {
                StartCoroutine(StartDialogAfterDelay(location.Template.LocationSettings.StartDialogDelay, location.Template.LocationSettings.InitialDialog));
            }
        }      
    }

    IEnumerator StartDialogAfterDelay(float delay, ArticyObject dialog)
    {
        yield return new WaitForSeconds(delay);
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(dialog);
    }
}
