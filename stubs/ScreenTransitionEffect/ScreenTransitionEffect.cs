// Stand-in for the ScreenTransitionEffect plugin component (FENVAFEN post-processing plugin, not available here).
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Full-screen fade between scenes: <see cref="TransitionOut"/> fades to black and then raises
/// <see cref="OnTransitionOutCompleted"/>; <see cref="TransitionIn"/> raises <see cref="OnTransitionInStarted"/>,
/// fades back in and raises <see cref="OnTransitionInCompleted"/>. Each fade lasts 0.2 s of scaled time.
/// </summary>
public class ScreenTransitionEffect : MonoBehaviour
{
    private const float FadeDuration = 0.2f;

    /// <summary>Raised when a fade out has ended (the screen is covered).</summary>
    public static event Action OnTransitionOutCompleted;

    /// <summary>Raised when a fade in begins.</summary>
    public static event Action OnTransitionInStarted;

    /// <summary>Raised when a fade in has ended (the screen is visible).</summary>
    public static event Action OnTransitionInCompleted;

    private Coroutine fading;

    /// <summary>Fades the screen out; raises <see cref="OnTransitionOutCompleted"/> at the end.</summary>
    public void TransitionOut()
    {
        StartFade(false);
    }

    /// <summary>Raises <see cref="OnTransitionInStarted"/>, fades the screen in, then raises <see cref="OnTransitionInCompleted"/>.</summary>
    public void TransitionIn()
    {
        StartFade(true);
    }

    private void StartFade(bool fadeIn)
    {
        if (fading != null)
        {
            StopCoroutine(fading);
            fading = null;
        }
        if (fadeIn)
        {
            OnTransitionInStarted?.Invoke();
        }
        if (isActiveAndEnabled)
        {
            fading = StartCoroutine(Fade(fadeIn));
        }
        else
        {
            // An inactive component cannot run a coroutine: the fade ends at once.
            Complete(fadeIn);
        }
    }

    private IEnumerator Fade(bool fadeIn)
    {
        float elapsed = 0f;
        while (elapsed < FadeDuration)
        {
            yield return null;
            elapsed += Time.deltaTime;
        }
        fading = null;
        Complete(fadeIn);
    }

    private static void Complete(bool fadeIn)
    {
        if (fadeIn)
        {
            OnTransitionInCompleted?.Invoke();
        }
        else
        {
            OnTransitionOutCompleted?.Invoke();
        }
    }
}
