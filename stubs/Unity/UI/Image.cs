// Stand-in for UnityEngine.UI's Image, RawImage and Text (Unity engine, not available here): stored values.
namespace UnityEngine.UI
{
    /// <summary>Shows a sprite.</summary>
    public class Image : MaskableGraphic
    {
        /// <summary>The sprite shown.</summary>
        public Sprite sprite { get; set; }
    }

    /// <summary>Shows a texture.</summary>
    public class RawImage : MaskableGraphic
    {
        /// <summary>The texture shown.</summary>
        public Texture texture { get; set; }
    }

    /// <summary>Legacy UI text.</summary>
    public class Text : MaskableGraphic
    {
        private string content = "";

        /// <summary>The text shown.</summary>
        public virtual string text
        {
            get => content;
            set => content = value ?? "";
        }
    }
}
