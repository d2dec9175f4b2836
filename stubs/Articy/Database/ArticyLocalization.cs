// Stand-in for the articy:draft Unity runtime's localization (articy runtime, not available here).
using System.Collections.Generic;

namespace Articy.Unity.Localization
{
    /// <summary>The text table of the current language: loca key to text.</summary>
    public class ArticyLocalization
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// The text of aKey, formatted with aArgs when given; an unknown key comes back unchanged
        /// (null as the empty string).
        /// </summary>
        public string Localize(string aKey, params object[] aArgs)
        {
            if (aKey == null)
            {
                return "";
            }
            string text;
            if (!texts.TryGetValue(aKey, out text))
            {
                text = aKey;
            }
            return aArgs != null && aArgs.Length > 0 ? string.Format(text, aArgs) : text;
        }

        /// <summary>Adds or replaces the text of aKey.</summary>
        public void Set(string aKey, string aText)
        {
            texts[aKey] = aText;
        }

        /// <summary>Removes every text.</summary>
        internal void Clear()
        {
            texts.Clear();
        }
    }
}
