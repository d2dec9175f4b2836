/*
 * Plain container that OnSave fills and OnLoad reads. It holds articy variables by name, flow
 * dialogue names, and the quest title and description.
 */
using System.Collections.Generic;
using UnityEngine;
using Articy.Unity;

public class GameData : IData
{
    public Dictionary<string, object> articyVariables;

    //Persist Articy Flow
    public string currentFlowStartOnDialog;
    public string currentFlowPausedOnDialog;

    //Quests
    public string questTitle;
    public string questDescription;


    public GameData()
    {
        articyVariables = new Dictionary<string, object>();
    }
}
