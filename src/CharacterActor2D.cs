/*
 * Switches a 2D character between a fixed set of actors identified by Articy technical names. Each
 * Actor2DData pairs a name with a static sprite and an animator override. ChangeActor looks the
 * name up in actorsData, swaps the animator controller and sprite, and publishes PSMChangeActor.
 * Start and ResetActorUIToSelected publish a neutral speaking message for the selected actor.
 */
using Articy.LanveNor;
using Articy.Unity;
using PubSubSystem;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

internal static class Actors
{
    // TechNames
    public static readonly string Andrea = "Chr_Andrea";
    public static readonly string Adam = "Chr_Morgan";
    public static readonly string Dea = "Chr_Dea";
    public static readonly string Elpis = "Chr_Irene";
    public static readonly string Gio = "Chr_Gio";
    public static readonly string Beatrice = "Chr_Beatrice";
    public static readonly string Paolo = "Chr_Paolo";
}


[System.Serializable]
public class Actor2DData
{
    public string name;
    public Sprite staticImage;
    public AnimatorOverrideController animController;
}

public class CharacterActor2D : MonoBehaviour
{

    public string selectedActor = Actors.Andrea;
    public Animator animator;
    public SpriteRenderer actorSprite;
    /// <summary>
    /// The default entries carry only names; the sprite and controller come from serialized data
    /// and stay null otherwise, and ChangeActor assigns them as they are.
    /// </summary>
    public List<Actor2DData> actorsData = new List<Actor2DData>()
    {
        new Actor2DData()
        {
            name = Actors.Andrea
        },
        new Actor2DData()
        {
            name = Actors.Adam
        },
        new Actor2DData()
        {
            name = Actors.Dea
        },
        new Actor2DData()
        {
            name = Actors.Elpis
        },
        new Actor2DData()
        {
            name = Actors.Gio
        },
        new Actor2DData()
        {
            name = Actors.Beatrice
        },
        new Actor2DData()
        {
            name = Actors.Paolo
        }
    };

    void Start()
    {
        ResetActorUIToSelected();
    }

    public void ResetActorUIToSelected()
    {
        PubSub.Publish(PSMActorSpeaking.Create(ArticyDatabase.GetObject<Actor>(selectedActor), Emotion.Neutral, string.Empty));
    }

    public void ChangeActor(string characterTechName)
    {
        // Unknown names leave everything unchanged; two entries with the same name make
        // SingleOrDefault throw.
        var data = actorsData.SingleOrDefault(c => c.name == characterTechName);
        if (data != null)
        {
            selectedActor = characterTechName;
            var speaker = ArticyDatabase.GetObject(selectedActor);

            //load new anim and sprite accordly
            animator.runtimeAnimatorController = data.animController;
            actorSprite.sprite = data.staticImage;
            PubSub.Publish(PSMChangeActor.Create(true));
        }
    }
}
