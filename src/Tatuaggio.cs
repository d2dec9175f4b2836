/*
 * Bundles one entry's feedback players and Touchable, which MinigameBeaTatuaggiController drives
 * through tatuaggi[count].
 */
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.UI;

public class Tatuaggio : MonoBehaviour
{
    public MMF_Player indicator;
    public MMF_Player fadeAnimation;
    public MMF_Player toTattoo;
    public Touchable touchable;
}
