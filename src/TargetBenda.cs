/*
 * Holds a target's bendaFerita and bendaCesto objects plus its indicatore, bendaggio and caduta
 * players.
 */
using MoreMountains.Feedbacks;
using UnityEngine;

public class TargetBenda : MonoBehaviour
{
    public GameObject bendaFerita;
    public GameObject bendaCesto;
    public MMF_Player indicatore;
    public MMF_Player bendaggio;
    public MMF_Player caduta;
}
