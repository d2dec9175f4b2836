// Stand-in for the articy:draft Unity runtime's ArticyTextExtension (articy runtime, not available here).
using Articy.Unity.Localization;
using Articy.Unity.Interfaces;

namespace Articy.Unity
{
    /// <summary>Turns a stored text or loca key into the text to show.</summary>
    public static class ArticyTextExtension
    {
        /// <summary>The localized text of aText (a loca key, or plain text which comes back unchanged).</summary>
        public static string Resolve(this IArticyBaseObject aContext, string aText)
        {
            return ArticyDatabase.Localization.Localize(aText);
        }

        /// <summary>The localized text of aText in the context of aContext.</summary>
        public static string Resolve(this string aText, IArticyBaseObject aContext)
        {
            return ArticyDatabase.Localization.Localize(aText);
        }
    }
}
