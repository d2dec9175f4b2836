// Stand-in for TextMeshPro's TextMeshProUGUI (TMPro asset package, not available here).
namespace TMPro
{
    /// <summary>TextMeshPro text drawn on a UI canvas.</summary>
    public class TextMeshProUGUI : TMP_Text
    {
    }
}
