/*
 * Toggles the player's headphones and reacts to the new state. It publishes a CuffieInterazione
 * message, copies the state into the articy variable GameState.cuffieIndossate, and switches the
 * audio mixer snapshot and a source feedback. Interact flips the state, DisequipaggiaCuffie can
 * only take the headphones off, and canInteract gates both. A separate notification feedback is
 * appended to qRoutine and cancelled through it.
 */
using Articy.Unity;
using PubSubSystem;
using MoreMountains.Feedbacks;
using System.Collections;
using UnityEngine;
using UnityEngine.Audio;

public class CuffieManager : MonoBehaviour
{
    public MMF_Player notificaCuffie;
    public MMF_Player sfxSorgenteAudio;
    public bool canInteract;
    public AudioMixerSnapshot withoutHeadphoneSFX, withHeadphoneSFX;
    private bool isOn;
    /// <summary>
    /// Created in Awake, so AttivaNotificaCuffie and DisattivaNotificaCuffie must not run before
    /// Awake.
    /// </summary>
    private CoroutineCoordinator qRoutine;

    private void Awake()
    {
        qRoutine = new CoroutineCoordinator(this);
    }

    public void AttivaNotificaCuffie()
    {
        qRoutine.Append(NotificaAttivaRoutine());
    }

    public void DisattivaNotificaCuffie()
    {
        // ClearAll runs before the notification feedback is stopped.
        qRoutine.ClearAll();
        notificaCuffie.StopFeedbacks();
    }

    public void SetCanInteract(bool value)
    { 
        canInteract = value;
    }

    public void Interact()
    {
        if (canInteract)
        {
            // Each allowed call flips isOn, so successive calls alternate on, off, on.
            isOn = !isOn;

            PubSub.Publish(CuffieInterazione.Create(isOn));
            ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.cuffieIndossate", isOn);

            if (isOn)
            { 
                withHeadphoneSFX.TransitionTo(0.2f);
                // Resetting before playing restarts the source feedback from its beginning every
                // time the headphones go on.
                sfxSorgenteAudio.ResetFeedbacks();
                sfxSorgenteAudio.PlayFeedbacks();
            }
            else
            {
                sfxSorgenteAudio.StopFeedbacks();
                withoutHeadphoneSFX.TransitionTo(0.2f);
            }
        }
    }

    public void DisequipaggiaCuffie()
    {
        // Does nothing unless interaction is allowed and the headphones are on, so a second call
        // in a row does nothing.
        if (canInteract && isOn)
        {

            isOn = false;

            PubSub.Publish(CuffieInterazione.Create(isOn));
            ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.cuffieIndossate", isOn);
            // Also sets GameState.disequipaggiaCuffie back to false, which Interact never touches.
            ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.disequipaggiaCuffie", false);

            sfxSorgenteAudio.StopFeedbacks();
            withoutHeadphoneSFX.TransitionTo(0.2f);
        }
    }

    private IEnumerator NotificaAttivaRoutine()
    {
        yield return notificaCuffie.PlayFeedbacksCoroutine(this.transform.position);
    }
}
