// Stand-in for TextMeshPro's TextMeshPro world-space text (TMPro asset package, not available here).
namespace TMPro
{
    /// <summary>TextMeshPro text drawn in the world (not on a canvas).</summary>
    public class TextMeshPro : TMP_Text
    {
    }
}
