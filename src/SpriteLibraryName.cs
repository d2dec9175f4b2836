/// <summary>
/// Indices of the player's sprite libraries in ChangeSpriteLibraryHandler.assetList.
/// </summary>
public static class SpriteLibraryName
{
    /// <summary>
    /// The plain look.
    /// </summary>
    public const int Base = 0;

    /// <summary>
    /// The look with headphones on.
    /// </summary>
    public const int CuffieOn = 1;
}
