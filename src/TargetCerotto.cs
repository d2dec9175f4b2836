/*
 * Groups one target's scene objects and feedback players, which MinigameScalpelloController reads
 * for that target's round.
 */
using MoreMountains.Feedbacks;
using UnityEngine;

public class TargetCerotto : MonoBehaviour
{
    public GameObject cerottoFerita;
    public GameObject cerottoCesto;
    public GameObject pezzoMaschera;

    public MMF_Player indicatore;
    public MMF_Player colpoMaschera;
    public MMF_Player cadutaMaschera;
    public MMF_Player cerotto;

    
}
