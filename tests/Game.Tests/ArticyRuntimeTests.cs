using System;
using System.Collections.Generic;
using Articy.LanveNor;
using Articy.LanveNor.GlobalVariables;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using Xunit;

/// <summary>
/// The articy runtime rules the dialogue jobs rest on: global variables (conversion, unknown names,
/// notifications, reset) and the flow player's walk over a small graph written by the test.
/// Script handler ids are those the generated ArticyScriptFragments registers:
/// condition 72 = Minigame.dea_limettaPassata, instruction 1 = GameState.orologio = "pomeriggio.png".
/// </summary>
public class ArticyRuntimeTests : IDisposable
{
    private const uint CondLimetta = 72;
    private const uint InstrOrologio = 1;

    public ArticyRuntimeTests()
    {
        Kit.UseData("{\"objects\":[]}");
    }

    public void Dispose()
    {
        Kit.Shutdown();
    }

    private static BaseGlobalVariables Vars => ArticyDatabase.DefaultGlobalVariables;

    [Fact]
    public void VariablesConvertByRegisteredTypeAndUnknownNamesGiveDefault()
    {
        Vars.SetVariableByString("Quest.QST_04_TornaDaIrene", 2L);
        Vars.SetVariableByString("Minigame.dea_limettaPassata", "True");
        Assert.Equal(2, ArticyGlobalVariables.Default.Quest.QST_04_TornaDaIrene);
        Assert.Equal(2f, Vars.GetVariableByString<float>("Quest.QST_04_TornaDaIrene"));
        Assert.True(ArticyGlobalVariables.Default.Minigame.dea_limettaPassata);
        Assert.Equal(2, Vars.Variables["Quest.QST_04_TornaDaIrene"]);
        Assert.Equal(0, Vars.GetVariableByString<int>("Indicatori.bullismoAttivo", true));
        Vars.SetVariableByString("Indicatori.nonEsiste", 5);
        Assert.False(Vars.Variables.ContainsKey("Indicatori.nonEsiste"));
    }

    [Fact]
    public void NotificationsReachPatternsWithTypedValuesAndListenersMaySetVariables()
    {
        var seen = new List<string>();
        Vars.Notifications.AddListener("GameState.orologio", (n, v) => seen.Add("exact " + (string)v));
        Vars.Notifications.AddListener("Quest.*", (n, v) => seen.Add("ns " + n + "=" + (int)v));
        Vars.Notifications.AddListener("*", (n, v) => seen.Add("all " + n));
        // A listener that resets its variable inside the callback, like BoolVariableListener.
        Vars.Notifications.AddListener("Minigame.dea_limettaPassata", (n, v) =>
        {
            if ((bool)v)
            {
                Vars.SetVariableByString(n, false);
            }
        });

        ArticyGlobalVariables.Default.GameState.orologio = "sera.png";
        Vars.SetVariableByString("Quest.QST_04_TornaDaIrene", 3);
        Vars.SetVariableByString("Quest.QST_04_TornaDaIrene", 3);
        Vars.SetVariableByString("Minigame.dea_limettaPassata", true);

        Assert.Equal(new[]
        {
            "exact sera.png", "all GameState.orologio",
            "ns Quest.QST_04_TornaDaIrene=3", "all Quest.QST_04_TornaDaIrene",
            "all Minigame.dea_limettaPassata", "all Minigame.dea_limettaPassata"
        }, seen);
        Assert.False(Vars.GetVariableByString<bool>("Minigame.dea_limettaPassata"));
    }

    [Fact]
    public void ResetVariablesRestoresRegisteredDefaultsAndClearDatabaseReloadsObjects()
    {
        Kit.UseData("{\"objects\":[{\"type\":\"Articy.LanveNor.Location\",\"id\":\"0x0100000000000102\",\"technicalName\":\"Loc_StanzaAndreaGiorno\",\"fields\":{\"mLocaKey_DisplayName\":\"Stanza\"}}]}");
        Vars.SetVariableByString("GameState.orologio", "notte.png");
        Vars.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
        var location = ArticyDatabase.GetObject<Location>("Loc_StanzaAndreaGiorno");
        location.DisplayName = "Cambiato";

        ArticyDatabase.ClearDatabase();
        Vars.ResetVariables();

        Assert.Equal("mattina", Vars.GetVariableByString<string>("GameState.orologio"));
        Assert.Equal(0, Vars.GetVariableByString<int>("Quest.QST_04_TornaDaIrene"));
        Assert.Equal("Stanza", ArticyDatabase.GetObject<Location>("Loc_StanzaAndreaGiorno").DisplayName);
        Assert.Same(ArticyDatabase.GetObject(0x0100000000000102UL), ArticyDatabase.GetObject("Loc_StanzaAndreaGiorno"));
    }

    // Dialogue D: in -> F1 -> Hub -> Condition(limetta) --true--> FT --> D.out (end)
    //                                               \--false-> Instruction(orologio) -> Jump -> FF --> D.out
    private const string Graph = @"{""objects"":[
 {""type"":""Articy.LanveNor.Dialogue"",""id"":""0x10"",""technicalName"":""D"",""fields"":{
   ""mInputPins"":[{""mId"":""0x11"",""mOwner"":""0x10"",""mConnections"":[{""mTarget"":{""ref"":""0x20""},""mTargetPin"":""0x21""}]}],
   ""mOutputPins"":[{""mId"":""0x12"",""mOwner"":""0x10""}]}},
 {""type"":""Articy.LanveNor.DialogueFragment"",""id"":""0x20"",""technicalName"":""F1"",""fields"":{
   ""mInputPins"":[{""mId"":""0x21"",""mOwner"":""0x20""}],
   ""mOutputPins"":[{""mId"":""0x22"",""mOwner"":""0x20"",""mConnections"":[{""mTarget"":{""ref"":""0x30""},""mTargetPin"":""0x31""}]}]}},
 {""type"":""Articy.LanveNor.Hub"",""id"":""0x30"",""technicalName"":""H"",""fields"":{
   ""mInputPins"":[{""mId"":""0x31"",""mOwner"":""0x30""}],
   ""mOutputPins"":[{""mId"":""0x32"",""mOwner"":""0x30"",""mConnections"":[{""mTarget"":{""ref"":""0x40""},""mTargetPin"":""0x41""}]}]}},
 {""type"":""Articy.LanveNor.Condition"",""id"":""0x40"",""technicalName"":""C"",""fields"":{
   ""mExpression"":{""handlerId"":72,""rawScript"":""Minigame.dea_limettaPassata""},
   ""mInputPins"":[{""mId"":""0x41"",""mOwner"":""0x40""}],
   ""mOutputPins"":[{""mId"":""0x42"",""mOwner"":""0x40"",""mConnections"":[{""mTarget"":{""ref"":""0x50""},""mTargetPin"":""0x51""}]},
                    {""mId"":""0x43"",""mOwner"":""0x40"",""mConnections"":[{""mTarget"":{""ref"":""0x60""},""mTargetPin"":""0x61""}]}]}},
 {""type"":""Articy.LanveNor.Instruction"",""id"":""0x60"",""technicalName"":""I"",""fields"":{
   ""mExpression"":{""handlerId"":1},
   ""mInputPins"":[{""mId"":""0x61"",""mOwner"":""0x60""}],
   ""mOutputPins"":[{""mId"":""0x62"",""mOwner"":""0x60"",""mConnections"":[{""mTarget"":{""ref"":""J""},""mTargetPin"":""0x71""}]}]}},
 {""type"":""Articy.LanveNor.Jump"",""id"":""0x70"",""technicalName"":""J"",""fields"":{
   ""mTarget"":{""ref"":""0x80""},""mTargetPin"":""0x81"",
   ""mInputPins"":[{""mId"":""0x71"",""mOwner"":""0x70""}]}},
 {""type"":""Articy.LanveNor.DialogueFragment"",""id"":""0x50"",""technicalName"":""FT"",""fields"":{
   ""mInputPins"":[{""mId"":""0x51"",""mOwner"":""0x50""}],
   ""mOutputPins"":[{""mId"":""0x52"",""mOwner"":""0x50"",""mConnections"":[{""mTarget"":{""ref"":""0x10""},""mTargetPin"":""0x12""}]}]}},
 {""type"":""Articy.LanveNor.DialogueFragment"",""id"":""0x80"",""technicalName"":""FF"",""fields"":{
   ""mInputPins"":[{""mId"":""0x81"",""mOwner"":""0x80""}],
   ""mOutputPins"":[{""mId"":""0x82"",""mOwner"":""0x80"",""mConnections"":[{""mTarget"":{""ref"":""0x10""},""mTargetPin"":""0x12""}]}]}}
]}";

    /// <summary>Records the callbacks; enters dialogues by calling Play inside the callback, as SceneHandler does.</summary>
    private class Recorder : MonoBehaviour, IArticyFlowPlayerCallbacks
    {
        public readonly List<string> Log = new List<string>();
        public IList<Branch> Branches;

        public void OnFlowPlayerPaused(IFlowObject aObject)
        {
            Log.Add("paused " + (aObject == null ? "null" : ((ArticyObject)aObject).TechnicalName));
            if (aObject is IDialogue)
            {
                GetComponent<ArticyFlowPlayer>().Play();
            }
        }

        public void OnBranchesUpdated(IList<Branch> aBranches)
        {
            Branches = aBranches;
            var targets = new List<string>();
            foreach (var b in aBranches)
            {
                targets.Add(b.Target is ArticyObject o ? o.TechnicalName : "end");
            }
            Log.Add("branches " + string.Join(",", targets));
        }
    }

    private static (ArticyFlowPlayer, Recorder) NewPlayer()
    {
        var go = new GameObject("Flow");
        var player = go.AddComponent<ArticyFlowPlayer>();
        return (player, go.AddComponent<Recorder>());
    }

    [Fact]
    public void FlowWalksHubFalseConditionInstructionAndJumpThenEndsWithNull()
    {
        Kit.UseData(Graph);
        var (player, rec) = NewPlayer();

        player.StartOn = ArticyDatabase.GetObject("D");
        Assert.Equal(new[] { "paused D", "branches F1", "paused F1", "branches FF" }, rec.Log);
        // The branch forecast ran the instruction on shadow state only.
        Assert.Equal("mattina", Vars.GetVariableByString<string>("GameState.orologio"));

        player.Play();
        Assert.Equal("pomeriggio.png", Vars.GetVariableByString<string>("GameState.orologio"));
        Assert.Equal("FF", player.CurrentObject.GetObject().TechnicalName);
        Assert.Equal("branches end", rec.Log[rec.Log.Count - 1]);

        player.Play(rec.Branches[0]);
        Assert.Equal(new[] { "paused null", "branches " }, rec.Log.GetRange(rec.Log.Count - 2, 2));
        Assert.False(player.CurrentObject.HasReference);
    }

    [Fact]
    public void FlowTakesTrueBranchOfConditionWithoutRunningTheFalsePath()
    {
        Kit.UseData(Graph);
        Vars.SetVariableByString("Minigame.dea_limettaPassata", true);
        var (player, rec) = NewPlayer();

        player.StartOn = ArticyDatabase.GetObject("D");
        player.Play();

        Assert.Equal("FT", player.CurrentObject.GetObject().TechnicalName);
        Assert.Equal("mattina", Vars.GetVariableByString<string>("GameState.orologio"));
    }

    [Fact]
    public void BranchValidityIsForecastWithoutSideEffects()
    {
        // A's output pin sets orologio; its connections lead to B (entry condition limetta, false) and to C.
        Kit.UseData(@"{""objects"":[
 {""type"":""Articy.LanveNor.DialogueFragment"",""id"":""0x1"",""technicalName"":""A"",""fields"":{
   ""mOutputPins"":[{""mId"":""0x2"",""mOwner"":""0x1"",""mText"":{""handlerId"":1},""mConnections"":[
      {""mTarget"":{""ref"":""B""},""mTargetPin"":""0x4""},{""mTarget"":{""ref"":""C""},""mTargetPin"":""0x6""}]}]}},
 {""type"":""Articy.LanveNor.DialogueFragment"",""id"":""0x3"",""technicalName"":""B"",""fields"":{
   ""mInputPins"":[{""mId"":""0x4"",""mOwner"":""0x3"",""mText"":{""handlerId"":72}}]}},
 {""type"":""Articy.LanveNor.DialogueFragment"",""id"":""0x5"",""technicalName"":""C"",""fields"":{
   ""mInputPins"":[{""mId"":""0x6"",""mOwner"":""0x5""}]}}]}");
        var changes = 0;
        Vars.Notifications.AddListener("*", (n, v) => changes++);
        var (player, rec) = NewPlayer();
        player.ignoreInvalidBranches = false;

        player.StartOn = ArticyDatabase.GetObject("A");

        Assert.Equal(2, rec.Branches.Count);
        Assert.False(rec.Branches[0].IsValid);
        Assert.True(rec.Branches[1].IsValid);
        Assert.Equal(0, changes);
        Assert.Equal("mattina", Vars.GetVariableByString<string>("GameState.orologio"));

        player.Play(rec.Branches[1]);
        Assert.Equal("C", player.CurrentObject.GetObject().TechnicalName);
        Assert.Equal("pomeriggio.png", Vars.GetVariableByString<string>("GameState.orologio"));

        player.ignoreInvalidBranches = true;
        player.StartOn = ArticyDatabase.GetObject("A");
        Assert.Single(rec.Branches);
        Assert.Equal("C", ((ArticyObject)rec.Branches[0].Target).TechnicalName);
    }
}
