/*
 * Holds the two fadeable Images and the indicator feedback for one Trucco step.
 */
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.UI;

public class Trucco : MonoBehaviour
{
    public Image t1;
    public Image t2;
    public MMF_Player inicator;
}
