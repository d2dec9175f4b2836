/*
 * Holds a costume's image and its indicator and fall feedback players.
 */
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Costume : MonoBehaviour
{
    public Image image;
    public MMF_Player indicator;
    public MMF_Player fall;
}
