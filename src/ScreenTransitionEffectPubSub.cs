using UnityEngine;
using PubSubSystem;

/// <summary>
/// The transition component is fetched in Awake, so a message handled before any Start (a location
/// opened on its own) finds it set.
/// </summary>
[RequireComponent(typeof(ScreenTransitionEffect))]
public class ScreenTransitionEffectPubSub : MonoBehaviour
    {
        private ScreenTransitionEffect transition;

        private void Awake()
        {
            transition = GetComponent<ScreenTransitionEffect>();
        }

        /// <summary>
        /// Scene-change start fades the screen out and scene-change end fades it back in; any other
        /// message type is ignored.
        /// </summary>
        public void HandlePubSubMessages(IMessage message)
        {
            if (message is PSMChangeSceneStart)
            {
                transition.TransitionOut();
            }
            else if (message is PSMChangeSceneEnd)
            {
                transition.TransitionIn();
            }
        }
    }
