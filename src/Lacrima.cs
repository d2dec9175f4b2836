/*
 * Bundles the drop and indicator feedback players that MinigameBeaTatuaggiController plays.
 */
using MoreMountains.Feedbacks;
using UnityEngine;

public class Lacrima : MonoBehaviour
{
    public MMF_Player dropAnimation;
    public MMF_Player indicator;
}
