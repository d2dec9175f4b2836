using PubSubSystem;
using UnityEngine;

/// <summary>
/// The news app shows an article.
/// </summary>
[System.Serializable]
public class PSMNewsAppSpeaking : IMessage
{
    public string articleText;
    public Sprite articleImage;

    /// <summary>
    /// An article with its text and image.
    /// </summary>
    public static PSMNewsAppSpeaking Create(string articleText, Sprite articleImage)
    {
        return new PSMNewsAppSpeaking() { articleText = articleText, articleImage = articleImage };
    }
}
