using UnityEngine;
using PubSubSystem;

/// <summary>
/// The transition component is fetched in Start, so a message handled before Start has run would
/// find it unset.
/// </summary>
[RequireComponent(typeof(ScreenTransitionEffect))]
public class ScreenTransitionEffectPubSub : MonoBehaviour
    {
        private ScreenTransitionEffect transition;

        private void Awake() // Mended: was Start, so GameManager.Start's PSMChangeSceneEnd (a location opened on its own) found no transition.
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
