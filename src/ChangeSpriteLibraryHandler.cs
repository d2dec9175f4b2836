/*
 * Swaps the SpriteLibrary's asset for the list entry at an index, which must be within the list's
 * range.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.U2D.Animation;

public class ChangeSpriteLibraryHandler : MonoBehaviour
{
    public SpriteLibrary library;
    public List<SpriteLibraryAsset> assetList;

    public void Change(int index)
    {
        library.spriteLibraryAsset = assetList[index];
    }

}
