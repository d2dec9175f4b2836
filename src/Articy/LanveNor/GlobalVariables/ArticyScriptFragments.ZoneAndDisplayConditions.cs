/*
 * Boolean predicates evaluated against an ArticyGlobalVariables state, in three kinds: click
 * conditions for zones, start-dialogue conditions, and display (ShowMeIf) conditions. Each
 * computes its result only from fields of the state's groups: Gates, Quest, GameState,
 * Interazioni, Inventario, Minigame and VariabiliAppTelefono. Every method takes the same two
 * arguments, yet none shown reads aMethodProvider, so every result depends solely on the state
 * passed in. Quest fields are compared as integers against 0, 1 and 2, while the other groups are
 * read as booleans. The single state-writing method is the click instruction for
 * 0x10000000000C489. It clears a gate flag that its own paired click condition requires. Methods
 * sharing a hex id, such as 0x1000000000059F5, pair a dialogue condition with a display condition
 * over related quest values.
 */
namespace Articy.LanveNor.GlobalVariables
{
    public partial class ArticyScriptFragments : Articy.Unity.Interfaces.BaseScriptFragments,UnityEngine.ISerializationCallbackReceiver
    {


        /// <summary>
        /// 1 - 2
        /// </summary>
        public bool Script_0x10000000000622EZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Constant true: neither argument is read, so this zone's click is allowed in every
            // game state and no variable change can disable it.
            return true;
        }

        /// <summary>
        /// 1 - 3
        /// </summary>
        public bool Script_0x100000000006221ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Constant true like 1 - 2; the state passed in has no effect on the result.
            return true;
        }

        /// <summary>
        /// 1 - 6
        /// </summary>
        public bool Script_0x100000000006218ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Constant true like 1 - 2 and 1 - 3; these three zones are never gated by state.
            return true;
        }

        /// <summary>
        /// 2 - 10
        /// </summary>
        public bool Script_0x10000000000B38FZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The gate flag is returned as is, so this zone is clickable exactly while
            // Gates.palestra_exit_door is true and follows every change to that flag.
            return aGlobalVariablesState.Gates.palestra_exit_door;
        }

        /// <summary>
        /// 3 - 36
        /// </summary>
        public bool Script_0x100000000009244ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // QST_06_TrovaLaBenda is compared as an integer, and only the value 1 enables the
            // click; 0, 2 or any other value disables it. The 3 - 37, 3 - 38 and 3 - 42 conditions
            // use the identical test.
            return aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 1;
        }

        /// <summary>
        /// 3 - 37
        /// </summary>
        public bool Script_0x10000000000923AZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as 3 - 36, so these zones become clickable, and stop being clickable,
            // together whenever QST_06_TrovaLaBenda moves to or away from 1.
            return aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 1;
        }

        /// <summary>
        /// 3 - 38
        /// </summary>
        public bool Script_0x100000000009228ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Identical to 3 - 36 and 3 - 37; for example, QST_06_TrovaLaBenda = 2 makes all of
            // them false at once.
            return aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 1;
        }

        /// <summary>
        /// 3 - 39
        /// </summary>
        public bool Script_0x100000000009217ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Requires QST_06_TrovaLaBenda == 0, so it can never be true at the same time as the
            // == 1 checks of 3 - 36, 3 - 37, 3 - 38 and 3 - 42. Example: quest 0 with sangue false
            // gives false; quest 0 with sangue true gives true; quest 1 gives false whatever
            // sangue is.
            return aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 0 && aGlobalVariablesState.Interazioni.sangue;
        }

        /// <summary>
        /// 3 - 41
        /// </summary>
        public bool Script_0x10000000000920DZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Clickable exactly while Gates.sgabuzzino_exitdoor is true; no quest value is
            // consulted.
            return aGlobalVariablesState.Gates.sgabuzzino_exitdoor;
        }

        /// <summary>
        /// 3 - 42
        /// </summary>
        public bool Script_0x100000000009202ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same == 1 test as 3 - 36 to 3 - 38, so this zone shares their clickable window and
            // is excluded from 3 - 39's.
            return aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 1;
        }

        /// <summary>
        /// 3 - 45
        /// </summary>
        public bool Script_0x1000000000091EDZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Constant true; no state is read, so this zone's click is not gated.
            return true;
        }

        /// <summary>
        /// 3 - 51
        /// </summary>
        public bool Script_0x100000000009307ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Only GameState.enableInteraction gates this zone. The seven conditions below add
            // primaVoltaStanzaAndreaNotte on top, so clearing enableInteraction disables all eight
            // at once.
            return aGlobalVariablesState.GameState.enableInteraction;
        }

        /// <summary>
        /// 3 - 52
        /// </summary>
        public bool Script_0x10000000000934AZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Both flags must hold. With &&, the second flag is not read when enableInteraction is
            // false. Example: enableInteraction true and primaVoltaStanzaAndreaNotte false gives
            // false.
            return aGlobalVariablesState.GameState.enableInteraction && aGlobalVariablesState.GameState.primaVoltaStanzaAndreaNotte;
        }

        /// <summary>
        /// 3 - 53
        /// </summary>
        public bool Script_0x100000000009357ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Identical to 3 - 52; the conditions 3 - 53 through 3 - 55 and 3 - 64 through 3 - 66
            // all flip together when either flag changes.
            return aGlobalVariablesState.GameState.enableInteraction && aGlobalVariablesState.GameState.primaVoltaStanzaAndreaNotte;
        }

        /// <summary>
        /// 3 - 54
        /// </summary>
        public bool Script_0x100000000009362ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same two-flag conjunction as 3 - 52.
            return aGlobalVariablesState.GameState.enableInteraction && aGlobalVariablesState.GameState.primaVoltaStanzaAndreaNotte;
        }

        /// <summary>
        /// 3 - 55
        /// </summary>
        public bool Script_0x10000000000936EZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same conjunction as 3 - 52. Nothing in these seven conditions differs, so state
            // alone cannot enable one of these zones without the others.
            return aGlobalVariablesState.GameState.enableInteraction && aGlobalVariablesState.GameState.primaVoltaStanzaAndreaNotte;
        }

        /// <summary>
        /// 3 - 64
        /// </summary>
        public bool Script_0x10000000000D653ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same two-flag test as 3 - 52 to 3 - 55.
            return aGlobalVariablesState.GameState.enableInteraction && aGlobalVariablesState.GameState.primaVoltaStanzaAndreaNotte;
        }

        /// <summary>
        /// 3 - 65
        /// </summary>
        public bool Script_0x10000000000D639ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same two-flag test as 3 - 52.
            return aGlobalVariablesState.GameState.enableInteraction && aGlobalVariablesState.GameState.primaVoltaStanzaAndreaNotte;
        }

        /// <summary>
        /// 3 - 66
        /// </summary>
        public bool Script_0x10000000000D617ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Last of the seven identical enableInteraction && primaVoltaStanzaAndreaNotte checks.
            return aGlobalVariablesState.GameState.enableInteraction && aGlobalVariablesState.GameState.primaVoltaStanzaAndreaNotte;
        }

        /// <summary>
        /// 3 - 72
        /// </summary>
        public bool Script_0x10000000000A01FZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Negated flag: the zone is clickable while Interazioni.boccetteRotte is false and
            // stops once it becomes true. The next three conditions follow the same pattern, each
            // with its own flag.
            return !aGlobalVariablesState.Interazioni.boccetteRotte;
        }

        /// <summary>
        /// 3 - 73
        /// </summary>
        public bool Script_0x10000000000A016ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Clickable until Interazioni.petaliDiRosa is set; independent of boccetteRotte.
            return !aGlobalVariablesState.Interazioni.petaliDiRosa;
        }

        /// <summary>
        /// 3 - 76
        /// </summary>
        public bool Script_0x10000000000A00DZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Clickable until Interazioni.vomitoAterra is set.
            return !aGlobalVariablesState.Interazioni.vomitoAterra;
        }

        /// <summary>
        /// 3 - 78
        /// </summary>
        public bool Script_0x10000000000A15EZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Reads the Inventario group rather than Interazioni: the zone stops responding once
            // Inventario.letteraGio is true.
            return !aGlobalVariablesState.Inventario.letteraGio;
        }

        /// <summary>
        /// 3 - 86
        /// </summary>
        public bool Script_0x10000000000AA04ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Clickable exactly while Gates.aula_scienze_door is true.
            return aGlobalVariablesState.Gates.aula_scienze_door;
        }

        /// <summary>
        /// 3 - 89
        /// </summary>
        public bool Script_0x10000000000AA65ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Needs QST_12_BloccaAulaScienze == 1 and sedia2 false. Display condition 3 - 95 tests
            // the same negated sedia2. Example: quest 1 with sedia2 false gives true; quest 1 with
            // sedia2 true gives false; quest 2 gives false.
            return aGlobalVariablesState.Quest.QST_12_BloccaAulaScienze == 1 && !aGlobalVariablesState.Interazioni.sedia2;
        }

        /// <summary>
        /// 3 - 92
        /// </summary>
        public bool Script_0x10000000000AA70ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Mirror of 3 - 89 with sedia1 in place of sedia2, so the two zones switch off
            // independently; display condition 3 - 94 tests the same negated sedia1.
            return aGlobalVariablesState.Quest.QST_12_BloccaAulaScienze == 1 && !aGlobalVariablesState.Interazioni.sedia1;
        }

        /// <summary>
        /// 3 - 93
        /// </summary>
        public bool Script_0x10000000000B374ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Clickable exactly while Gates.caffetteria_exit_door is true.
            return aGlobalVariablesState.Gates.caffetteria_exit_door;
        }

        /// <summary>
        /// 3 - 96
        /// </summary>
        public bool Script_0x10000000000B37DZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Reads palestra_enter_door, a separate flag from the palestra_exit_door read by 2 -
            // 10, so these two zones are gated independently.
            return aGlobalVariablesState.Gates.palestra_enter_door;
        }

        /// <summary>
        /// 3 - 105
        /// </summary>
        public bool Script_0x10000000000B427ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Requires QST_15_TrovaCaffetteria at 2 and QST_16_ParlaConBeatrice still at 0. The
            // conditions 3 - 106 and 3 - 109 both need QST_16 to be 1 or 2, so neither can be true
            // while this one is.
            return aGlobalVariablesState.Quest.QST_15_TrovaCaffetteria == 2 && aGlobalVariablesState.Quest.QST_16_ParlaConBeatrice == 0;
        }

        /// <summary>
        /// 3 - 106
        /// </summary>
        public bool Script_0x10000000000B436ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Because && binds tighter than ||, this reads as (QST_15 == 2 && QST_16 == 1 &&
            // !cuffieNotifica) || (QST_16 == 2 && QST_17 == 2 && QST_18 == 0); the second group
            // ignores QST_15 and cuffieNotifica. Example: QST_15 = 2, QST_16 = 1 and
            // cuffieNotifica false gives true via the first group. QST_15 = 0, QST_16 = 2, QST_17
            // = 2 and QST_18 = 0 gives true via the second. QST_16 = 2 with QST_17 = 1 gives false
            // here but true in 3 - 109.
            return aGlobalVariablesState.Quest.QST_15_TrovaCaffetteria == 2 && aGlobalVariablesState.Quest.QST_16_ParlaConBeatrice == 1 && aGlobalVariablesState.GameState.cuffieNotifica == false || aGlobalVariablesState.Quest.QST_16_ParlaConBeatrice == 2 && aGlobalVariablesState.Quest.QST_17_MinigameTavolinoBea == 2 && aGlobalVariablesState.Quest.QST_18_Minigametatuagggi == 0;
        }

        /// <summary>
        /// 3 - 109
        /// </summary>
        public bool Script_0x10000000000B4BAZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Needs QST_16_ParlaConBeatrice == 2 and QST_17_MinigameTavolinoBea == 1. Once QST_17
            // reaches 2 this turns false, and the second branch of 3 - 106 can pass instead,
            // provided QST_18_Minigametatuagggi is 0.
            return aGlobalVariablesState.Quest.QST_16_ParlaConBeatrice == 2 && aGlobalVariablesState.Quest.QST_17_MinigameTavolinoBea == 1;
        }

        /// <summary>
        /// 3 - 125
        /// </summary>
        public bool Script_0x10000000000C489ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // All four flags must be true: three from Interazioni plus the gate
            // segreteriahacker_exit_door. The && chain stops at the first false one. Because the
            // instruction below clears that gate, this condition returns false afterwards even
            // while the three Interazioni flags stay set.
            return aGlobalVariablesState.Interazioni.ologramma && aGlobalVariablesState.Interazioni.simboloblueufficio && aGlobalVariablesState.Interazioni.pchacker && aGlobalVariablesState.Gates.segreteriahacker_exit_door;
        }

        /// <summary>
        /// Click instruction paired with the condition above through the shared id
        /// 0x10000000000C489. It is the only method here that changes state, and it returns
        /// nothing.
        /// </summary>
        public void Script_0x10000000000C489ZoneConditionFeatureOnClickInstruction(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Setting the gate to false makes the paired click condition fail on its next
            // evaluation. That condition cannot pass again until other code sets the flag back to
            // true.
            aGlobalVariablesState.Gates.segreteriahacker_exit_door = false;
        }

        /// <summary>
        /// 4 - 124
        /// </summary>
        public bool Script_0x10000000000C5D2ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Gated only by GameState.enableInteraction, like 3 - 51; 4 - 137 and 4 - 145 use the
            // same single flag.
            return aGlobalVariablesState.GameState.enableInteraction;
        }

        /// <summary>
        /// 4 - 137
        /// </summary>
        public bool Script_0x10000000000C6A8ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same enableInteraction test as 4 - 124.
            return aGlobalVariablesState.GameState.enableInteraction;
        }

        /// <summary>
        /// 4 - 145
        /// </summary>
        public bool Script_0x10000000000C635ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same enableInteraction test as 4 - 124 and 4 - 137, so all three zones follow that
            // one flag.
            return aGlobalVariablesState.GameState.enableInteraction;
        }

        /// <summary>
        /// 4 - 260
        /// </summary>
        public bool Script_0x10000000000E2D1ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True while GameState.cuffieNotifica is false; the same flag must also be false for
            // the first branch of 3 - 106 to pass.
            return !aGlobalVariablesState.GameState.cuffieNotifica;
        }

        /// <summary>
        /// 5 - 47
        /// </summary>
        public bool Script_0x1000000000043B4ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Reads the VariabiliAppTelefono group: the zone is clickable only while
            // mappaSegreteriaAttiva is true.
            return aGlobalVariablesState.VariabiliAppTelefono.mappaSegreteriaAttiva;
        }

        /// <summary>
        /// 5 - 48
        /// </summary>
        public bool Script_0x10000000000451BZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The zone stops responding once GameState.simboloTargetFoglioOrarioLezioniTrovato
            // becomes true.
            return !aGlobalVariablesState.GameState.simboloTargetFoglioOrarioLezioniTrovato;
        }

        /// <summary>
        /// 6 - 189
        /// </summary>
        public bool Script_0x100000000008F7AZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // First of eleven Minigame conditions, each returning the negation of its own gio_
            // flag. A zone stays clickable only until its flag is set, and since each reads a
            // different flag they switch off independently.
            return !aGlobalVariablesState.Minigame.gio_affrontaremondo;
        }

        /// <summary>
        /// 6 - 191
        /// </summary>
        public bool Script_0x100000000008F82ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by Minigame.gio_milleparanoie; the other gio_ flags do not affect it.
            return !aGlobalVariablesState.Minigame.gio_milleparanoie;
        }

        /// <summary>
        /// 6 - 194
        /// </summary>
        public bool Script_0x100000000008F8AZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_essereuomo becoming true.
            return !aGlobalVariablesState.Minigame.gio_essereuomo;
        }

        /// <summary>
        /// 6 - 198
        /// </summary>
        public bool Script_0x100000000008F9AZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_mammapapa becoming true.
            return !aGlobalVariablesState.Minigame.gio_mammapapa;
        }

        /// <summary>
        /// 6 - 202
        /// </summary>
        public bool Script_0x100000000008FA2ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_lei becoming true.
            return !aGlobalVariablesState.Minigame.gio_lei;
        }

        /// <summary>
        /// 6 - 205
        /// </summary>
        public bool Script_0x10000000000903DZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_fingiti becoming true.
            return !aGlobalVariablesState.Minigame.gio_fingiti;
        }

        /// <summary>
        /// 6 - 208
        /// </summary>
        public bool Script_0x100000000009047ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_alcol becoming true.
            return !aGlobalVariablesState.Minigame.gio_alcol;
        }

        /// <summary>
        /// 6 - 210
        /// </summary>
        public bool Script_0x10000000000904FZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_nonsentiredolore becoming true.
            return !aGlobalVariablesState.Minigame.gio_nonsentiredolore;
        }

        /// <summary>
        /// 6 - 213
        /// </summary>
        public bool Script_0x100000000009057ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_rifugi becoming true.
            return !aGlobalVariablesState.Minigame.gio_rifugi;
        }

        /// <summary>
        /// 6 - 215
        /// </summary>
        public bool Script_0x1000000000090ADZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_angolibui becoming true.
            return !aGlobalVariablesState.Minigame.gio_angolibui;
        }

        /// <summary>
        /// 6 - 217
        /// </summary>
        public bool Script_0x1000000000090B4ZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disabled only by gio_estraneo becoming true.
            return !aGlobalVariablesState.Minigame.gio_estraneo;
        }

        /// <summary>
        /// 6 - 220
        /// </summary>
        public bool Script_0x1000000000090CFZoneConditionFeatureClickCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Last of the eleven; disabled only by gio_novogliaalzarmi becoming true.
            return !aGlobalVariablesState.Minigame.gio_novogliaalzarmi;
        }

        /// <summary>
        /// 1 - 1
        /// InstructionIconExpression
        /// </summary>
        public bool Script_0x1000000000057B5DialogZonePropertiesFeatureStartDialogueCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This start-dialogue condition reads no state, so the dialogue may start in every
            // state; 1 - 3 and 1 - 4 below behave the same.
            return true;
        }

        /// <summary>
        /// 1 - 3
        /// InstructionIconExpression
        /// </summary>
        public bool Script_0x1000000000057E9DialogZonePropertiesFeatureStartDialogueCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Constant true like 1 - 1.
            return true;
        }

        /// <summary>
        /// 1 - 4
        /// InstructionIconExpression
        /// </summary>
        public bool Script_0x1000000000057F5DialogZonePropertiesFeatureStartDialogueCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Constant true like 1 - 1 and 1 - 3.
            return true;
        }

        /// <summary>
        /// 3 - 12
        /// InstructionIconExpression
        /// </summary>
        public bool Script_0x100000000009E7FDialogZonePropertiesFeatureStartDialogueCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Needs QST_10_VaiALettoFineGiorno1 at 2 and QST_11_TrovaAulaScienze still at 0. For
            // example, QST_10 = 2 with QST_11 = 1 gives false.
            return aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 2 && aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 0;
        }

        /// <summary>
        /// 3 - 17
        /// InstructionIconExpression
        /// </summary>
        public bool Script_0x1000000000059F5DialogZonePropertiesFeatureStartDialogueCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The dialogue may start while QST_04_TornaDaIrene is any value below 2, such as 0 or
            // 1. The display condition with the same id is looser.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2;
        }

        /// <summary>
        /// 3 - 17
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x1000000000059F5DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Shows the rule while either quest is below 2. Example: QST_04 = 2 with QST_11 = 1
            // gives true here but false for the dialogue condition above, so it can be displayed
            // while its dialogue cannot start. With both at 2, it is hidden.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2 || aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze < 2;
        }

        /// <summary>
        /// 3 - 18
        /// InstructionIconExpression
        /// </summary>
        public bool Script_0x100000000005A55DialogZonePropertiesFeatureStartDialogueCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Dialogue start is unconditional, so the only gating for id 0x100000000005A55 comes
            // from the display condition below.
            return true;
        }

        /// <summary>
        /// 3 - 18
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x100000000005A55DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Visible while QST_04_TornaDaIrene is below 2. The same bound is used by 3 - 17, 3 -
            // 19 and the 4 - 147 to 4 - 164 display rules.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2;
        }

        /// <summary>
        /// 3 - 19
        /// InstructionIconExpression
        /// </summary>
        public bool Script_0x100000000005A71DialogZonePropertiesFeatureStartDialogueCondition(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Unconditional, like 3 - 18; only the paired display condition varies with state.
            return true;
        }

        /// <summary>
        /// 3 - 19
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x100000000005A71DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same QST_04_TornaDaIrene < 2 bound as 3 - 18.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2;
        }

        /// <summary>
        /// 5 - 18
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x100000000005602DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Shown only while GameState.showCharacter is false. 10 - 24 and 6 - 126 test the same
            // flag un-negated, so for any showCharacter value exactly one of those two sets
            // passes.
            return !aGlobalVariablesState.GameState.showCharacter;
        }

        /// <summary>
        /// 7 - 5
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x1000000000055F9DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same negated showCharacter test as 5 - 18.
            return !aGlobalVariablesState.GameState.showCharacter;
        }

        /// <summary>
        /// 10 - 24
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x100000000008157DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The opposite of 5 - 18 and 7 - 5: true exactly when they are false.
            return aGlobalVariablesState.GameState.showCharacter;
        }

        /// <summary>
        /// 10 - 29
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x1000000000080C4DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Shown until Interazioni.jeans becomes true, then hidden.
            return !aGlobalVariablesState.Interazioni.jeans;
        }

        /// <summary>
        /// 10 - 46
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x1000000000084B8DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Shown while Inventario.cuffie is false. 6 - 155 uses the same test, so both are
            // hidden together.
            return !aGlobalVariablesState.Inventario.cuffie;
        }

        /// <summary>
        /// 4 - 147
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000B60BDisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same QST_04_TornaDaIrene < 2 bound. The next four display rules repeat it, so all of
            // them are hidden together once the quest reaches 2.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2;
        }

        /// <summary>
        /// 4 - 150
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000B5F0DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same bound as 4 - 147.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2;
        }

        /// <summary>
        /// 4 - 151
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000B602DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same bound as 4 - 147.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2;
        }

        /// <summary>
        /// 4 - 152
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000B614DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same bound as 4 - 147.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2;
        }

        /// <summary>
        /// 4 - 164
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000B5E7DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Last of these rules that use only QST_04 < 2; 4 - 183 below adds an alternative.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2;
        }

        /// <summary>
        /// 4 - 183
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000B5DEDisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same disjunction as the 3 - 17 display condition: hidden only when both
            // QST_04_TornaDaIrene and QST_11_TrovaAulaScienze are at least 2.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene < 2 || aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze < 2;
        }

        /// <summary>
        /// 6 - 126
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x100000000009408DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same positive showCharacter test as 10 - 24.
            return aGlobalVariablesState.GameState.showCharacter;
        }

        /// <summary>
        /// 6 - 155
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000946CDisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same negated Inventario.cuffie test as 10 - 46.
            return !aGlobalVariablesState.Inventario.cuffie;
        }

        /// <summary>
        /// 6 - 170
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000DB33DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Shown exactly while GameState.andreaSuLettoVisibile is true.
            return aGlobalVariablesState.GameState.andreaSuLettoVisibile;
        }

        /// <summary>
        /// 3 - 94
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000AA47DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Hidden once Interazioni.sedia1 is set; click condition 3 - 92 also requires sedia1
            // to be false.
            return !aGlobalVariablesState.Interazioni.sedia1;
        }

        /// <summary>
        /// 3 - 95
        /// The condition used to determine whether to display this display rule
        /// </summary>
        public bool Script_0x10000000000AA50DisplayConditionFeatureShowMeIf(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Hidden once Interazioni.sedia2 is set; click condition 3 - 89 also requires sedia2
            // to be false.
            return !aGlobalVariablesState.Interazioni.sedia2;
        }

        /// <summary>
        /// ISerializationCallbackReceiver requires this method, and Unity calls it before
        /// serializing the object. It overrides the base class member with an empty body, so
        /// serialization proceeds with no extra step from this class.
        /// </summary>
        public override void OnBeforeSerialize() {}
    }
}
