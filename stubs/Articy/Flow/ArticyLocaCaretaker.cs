// Stand-in for the articy:draft Unity runtime's ArticyLocaCaretaker component (articy runtime, not available here).
using TMPro;
using UnityEngine;
using UnityEngine.Events;

namespace Articy.Unity
{
    /// <summary>
    /// Shows the localized text of a loca key on its GameObject. Setting LocaKey localizes the key
    /// and hands (target component, text) to the listeners of localizedTextAssignmentMethod; with
    /// no listener it sets the text of the GameObject's text component (TextMeshPro).
    /// </summary>
    public class ArticyLocaCaretaker : MonoBehaviour
    {
        [SerializeField]
        private string locaKey = "";

        /// <summary>The listeners that put the localized text in place.</summary>
        public UnityEvent<Component, string> localizedTextAssignmentMethod = new UnityEvent<Component, string>();

        /// <summary>
        /// The component handed to the listeners (set in the inspector); when not set, the text
        /// component of this GameObject.
        /// </summary>
        public Component targetComponent;

        /// <summary>The loca key; setting it shows its localized text at once.</summary>
        public string LocaKey
        {
            get { return locaKey; }
            set
            {
                locaKey = value ?? "";
                ShowText();
            }
        }

        private void ShowText()
        {
            var text = ArticyDatabase.Localization.Localize(locaKey);
            var textComponent = GetComponent<TMP_Text>();
            var target = targetComponent != null ? targetComponent : textComponent;
            if (localizedTextAssignmentMethod != null && localizedTextAssignmentMethod.listeners.Count > 0)
            {
                localizedTextAssignmentMethod.Invoke(target, text);
            }
            else if (textComponent != null)
            {
                textComponent.text = text;
            }
        }
    }
}
