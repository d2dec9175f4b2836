/*
 * Bundles the feedback players and Touchable that MinigameBeaTatuaggiController plays and toggles
 * on this object.
 */
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.UI;

public class Bicchiere : MonoBehaviour
{
    public MMF_Player fill;
    public MMF_Player toLacrima;
    public MMF_Player toTavolo;
    public MMF_Player drop;
    public Touchable interaction;
}
