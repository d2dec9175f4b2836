using UnityEngine;

/// <summary>
/// The prefabs that code instantiates by itself, such as the chat bubbles.
/// </summary>
public class GameAssets : MonoBehaviour
{
    private static GameAssets current;

    /// <summary>
    /// The loaded GameAssets, looked up among the loaded objects if its Awake has not run yet.
    /// </summary>
    public static GameAssets instance
    {
        get
        {
            if (current == null)
            {
                current = FindObjectOfType<GameAssets>();
            }
            return current;
        }
    }

    /// <summary>
    /// Chat bubble opening to the left; needs children "Background", "Text" and
    /// "TextPlaceholder".
    /// </summary>
    public Transform pfChatBubbleLeft;

    /// <summary>
    /// Chat bubble opening to the right, with the same children.
    /// </summary>
    public Transform pfChatBubbleRight;

    private void Awake()
    {
        current = this;
    }
}
