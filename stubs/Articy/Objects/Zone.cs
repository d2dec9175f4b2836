// Stand-in for the articy:draft Unity runtime's Zone (articy runtime, not available here).
using Articy.Unity.Interfaces;

namespace Articy.Unity
{
    /// <summary>Base of location zones; generated zone classes add their own properties.</summary>
    public class Zone : ArticyObject, IZone
    {
    }
}
