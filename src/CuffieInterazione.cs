/*
 * Pub-sub message that carries whether the headphones are now on. Create builds one from that
 * flag.
 */
using PubSubSystem;
using System;
using UnityEngine;


[Serializable]
public class CuffieInterazione : IMessage
{
    public bool headphoneOn;
    
    public static CuffieInterazione Create(bool headphoneOn) => new CuffieInterazione() { headphoneOn = headphoneOn};

}
