/*
 * Condition and instruction fragments that read and write one shared ArticyGlobalVariables object,
 * reached through its sub-objects such as Quest, VariabiliAppTelefono, Interazioni, Inventario,
 * GameState, Minigame, Indicatori, Skills and Gates. Every method returning bool only reads state:
 * it compares quest counters with 0, 1 or 2 or with < 1 and < 2, tests flags, compares two stored
 * values, or matches a string exactly. Every void method only assigns fields, and two of them do
 * nothing at all. The methods keep no state of their own and none uses the aMethodProvider
 * argument, so they interact only through the passed object: a write in one fragment changes what
 * later checks return. For example, the target string stored by Script_0x1000000000078DFExpression
 * is the value tested by Script_0x10000000000790DText.
 */
namespace Articy.LanveNor.GlobalVariables
{
    using global::System;
    using global::Articy.Unity;
    using global::Articy.Unity.Interfaces;
    using global::Articy.LanveNor;
    using global::Articy.LanveNor.GlobalVariables;

    public partial class ArticyScriptFragments : global::Articy.Unity.Interfaces.BaseScriptFragments, UnityEngine.ISerializationCallbackReceiver
    {
        
            // Script Fragment #Script_0x100000000004886Text
            public bool Script_0x100000000004886Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
            {
                // Returns true only when the current target string equals
                // "S5_TargetDesiderioPaura" exactly. C# string == is an ordinal, case-sensitive
                // comparison, so a different case or a trailing space gives false. A null field
                // also gives false without throwing. A null state object, by contrast, throws
                // NullReferenceException at the first member access. This applies to every method
                // in the class.
                return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S5_TargetDesiderioPaura");
            }
        #region Dynamically Generated Code -> DO NOT MODIFY BY HAND
        // Script Fragment #Script_0x1000000000051E3Text
        public bool Script_0x1000000000051E3Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Exact match on "TargetMissione1". Because the field holds one value, checks against
            // different strings cannot all be true at once. Only methods that test the same
            // string, such as the two "S17.2_MorganIlPagliaccio" checks, can be true together.
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "TargetMissione1");
        }
        // Script Fragment #Script_0x10000000000563DText
        public bool Script_0x10000000000563DText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Exact match on "S1_Inizializza". The button flags written elsewhere on
            // VariabiliAppTelefono are not read by any check here, so they never affect this
            // result.
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S1_Inizializza");
        }
        // Script Fragment #Script_0x10000000000790DText
        public bool Script_0x10000000000790DText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The string contains a space and must match character for character.
            // Script_0x1000000000078DFExpression assigns exactly this value, so after it runs this
            // check returns true until something overwrites the field.
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S9.2_SECONDA MISSIONE TARGET");
        }
        // Script Fragment #Script_0x1000000000087EEText
        public bool Script_0x1000000000087EEText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Exact match on a string that mixes a dot, spaces and an underscore. Any code storing
            // it must keep all of them as written, or the comparison is false.
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S11.2 Missione III_TARGET");
        }
        // Script Fragment #Script_0x100000000009300Text
        public bool Script_0x100000000009300Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Like the other target checks, this reads the field at call time, so the result
            // follows whatever value was stored last.
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S9.6_TARGET RIAPPARE PER FINE GIORNO 1");
        }
        // Script Fragment #Script_0x10000000000B225Text
        public bool Script_0x10000000000B225Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Exact match on "S13.3 TARGET POST GIO", including both spaces.
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S13.3 TARGET POST GIO");
        }
        // Script Fragment #Script_0x10000000000B3E0Text
        public bool Script_0x10000000000B3E0Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Exact match on "S14.1 TARGET ANNUNCIA CAFFETTERIA"; a shorter or differently cased
            // value fails.
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S14.1 TARGET ANNUNCIA CAFFETTERIA");
        }
        // Script Fragment #Script_0x10000000000BA46Text
        public bool Script_0x10000000000BA46Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Gives the same result as Script_0x10000000000E993Text, which tests the identical
            // string. The two are separate methods, so editing one leaves the other unchanged.
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S17.2_MorganIlPagliaccio");
        }
        // Script Fragment #Script_0x10000000000430EText
        public bool Script_0x10000000000430EText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Tests mappaInterazioneAttuale, not the target field.
            // Script_0x100000000005C81Expression overwrites this field with an empty string. After
            // that, this check stays false until "AltraInterazione2" is stored again.
            return (aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale == "AltraInterazione2");
        }
        // Script Fragment #Script_0x10000000000DD80Text
        public bool Script_0x10000000000DD80Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // All three conditions must hold, evaluated left to right with short-circuiting: a
            // QST_10 value other than 2 skips the remaining reads. QST_11 < 1 accepts 0 and also
            // any negative value, unlike the == 0 form in Script_0x100000000009E4BText. Example:
            // QST_10 = 2, QST_11 = 0 and location exactly "Loc_StanzaAndreaNotte" give true;
            // QST_11 = 1 gives false.
            return (aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 2) && (aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze < 1) && (aGlobalVariablesState.GameState.currentLocation == "Loc_StanzaAndreaNotte");
        }
        // Script Fragment #Script_0x10000000000E983Text
        public bool Script_0x10000000000E983Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Four conditions are joined by &&: QST_MinigameMorgan must be 0, both morgan chat
            // values must be 1, and the location must match exactly. For example,
            // morgan_ChatAttiva = 1 with morgan_ChatLetta = 0 returns false before the location is
            // read. Script_0x10000000000E9BBText tests only the first of these four conditions.
            return (aGlobalVariablesState.Quest.QST_MinigameMorgan == 0) && (aGlobalVariablesState.Chat.morgan_ChatAttiva == 1) && (aGlobalVariablesState.Chat.morgan_ChatLetta == 1) && (aGlobalVariablesState.GameState.currentLocation == "Loc_StanzaAndreaNotte");
        }
        // Script Fragment #Script_0x100000000008482Text
        public bool Script_0x100000000008482Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True only while QST_04_TornaDaIrene holds 0; any other value, negatives included,
            // makes it false.
            return (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 0);
        }
        // Script Fragment #Script_0x10000000000E993Text
        public bool Script_0x10000000000E993Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale == "S17.2_MorganIlPagliaccio");
        }
        // Script Fragment #Script_0x100000000005ACBText
        public bool Script_0x100000000005ACBText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Exact 0 test on QST_03_TrovaSegreteria. This check and the == 1 test in
            // Script_0x100000000005ADAText can never both be true.
            return (aGlobalVariablesState.Quest.QST_03_TrovaSegreteria == 0);
        }
        // Script Fragment #Script_0x100000000005ACFText
        public bool Script_0x100000000005ACFText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Needs QST_03 at 2 and QST_04 at 0. Script_0x100000000008482Text tests only the
            // second half, so it is true whenever this one is, but not the reverse. For example,
            // QST_03 = 1 with QST_04 = 0 makes only that one true.
            return (aGlobalVariablesState.Quest.QST_03_TrovaSegreteria == 2) && (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 0);
        }
        // Script Fragment #Script_0x100000000006F7AText
        public bool Script_0x100000000006F7AText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same condition as Script_0x10000000000DE2DText. Script_0x100000000006F80Text relaxes
            // the second half to QST_05 < 2, so with QST_04 = 2 and QST_05 = 1 that method returns
            // true and this one false.
            return (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 0);
        }
        // Script Fragment #Script_0x1000000000082E8Text
        public bool Script_0x1000000000082E8Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // QST_06 must be 2 and QST_07 must be 0. Script_0x1000000000083F9Text requires QST_07
            // == 1 instead, so the two checks can never both be true.
            return (aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 2) && (aGlobalVariablesState.Quest.QST_07_TrovaBagnoFemminile == 0);
        }
        // Script Fragment #Script_0x100000000009250Text
        public bool Script_0x100000000009250Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x100000000009A4AText. QST_09 reaches 2 through
            // Script_0x100000000008704Expression, which satisfies the first operand. QST_10 must
            // still be 0.
            return (aGlobalVariablesState.Quest.QST_09_MinigameDea == 2) && (aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 0);
        }
        // Script Fragment #Script_0x100000000009E4BText
        public bool Script_0x100000000009E4BText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x100000000009DF5Text. It is stricter on QST_11 than
            // Script_0x10000000000DD80Text, which uses < 1, and unlike that method it ignores the
            // location.
            return (aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 2) && (aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 0);
        }
        // Script Fragment #Script_0x10000000000BFB2Text
        public bool Script_0x10000000000BFB2Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Requires QST_18 at 2 and QST_MinigameMorgan at 0. Script_0x10000000000B4AFText
            // requires QST_18 == 0, so whenever this returns true that one returns false.
            return (aGlobalVariablesState.Quest.QST_18_Minigametatuagggi == 2) && (aGlobalVariablesState.Quest.QST_MinigameMorgan == 0);
        }
        // Script Fragment #Script_0x10000000000DE2DText
        public bool Script_0x10000000000DE2DText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Repeats the condition of Script_0x100000000006F7AText; a change to the rule must be
            // made in both.
            return (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 0);
        }
        // Script Fragment #Script_0x100000000005ADAText
        public bool Script_0x100000000005ADAText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x100000000004582Expression.
            return (aGlobalVariablesState.Quest.QST_03_TrovaSegreteria == 1);
        }
        // Script Fragment #Script_0x100000000005ADEText
        public bool Script_0x100000000005ADEText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x100000000005177Expression.
            return (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 1);
        }
        // Script Fragment #Script_0x1000000000063E8Text
        public bool Script_0x1000000000063E8Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Three equality tests. It differs from Script_0x1000000000063ECText only in QST_05,
            // which must be 1 here and 2 there. With QST_04 = 2 and QST_03 = 2, at most one of the
            // pair is true.
            return (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 1) && (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_03_TrovaSegreteria == 2);
        }
        // Script Fragment #Script_0x1000000000063ECText
        public bool Script_0x1000000000063ECText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // With QST_05, QST_04 and QST_03 all at 2 this returns true. In that state the ||
            // check in Script_0x10000000000F5B4Expression depends only on QST_07 == 1.
            return (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 2) && (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_03_TrovaSegreteria == 2);
        }
        // Script Fragment #Script_0x1000000000063F2Text
        public bool Script_0x1000000000063F2Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // QST_14 must be 2 and QST_15 exactly 1; a QST_15 of 2 already makes this false.
            return (aGlobalVariablesState.Quest.QST_14_TarocchiGame == 2) && (aGlobalVariablesState.Quest.QST_15_TrovaCaffetteria == 1);
        }
        // Script Fragment #Script_0x100000000006F51Text
        public bool Script_0x100000000006F51Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Script_0x1000000000059C9Expression writes 2 to QST_02, after which this check
            // returns false.
            return (aGlobalVariablesState.Quest.QST_02_EntraAScuola == 0);
        }
        // Script Fragment #Script_0x100000000009DF5Text
        public bool Script_0x100000000009DF5Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x100000000009E4BText.
            return (aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 2) && (aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 0);
        }
        // Script Fragment #Script_0x10000000000EDE3Text
        public bool Script_0x10000000000EDE3Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x10000000000ECFCText. Together with the == 0 and == 1 tests in
            // Script_0x10000000000E9BBText and Script_0x10000000000E9BFText, at most one of these
            // checks is true for a given value. A value outside 0 to 2 makes all of them false.
            return (aGlobalVariablesState.Quest.QST_MinigameMorgan == 2);
        }
        // Script Fragment #Script_0x100000000006F80Text
        public bool Script_0x100000000006F80Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The < 2 test accepts QST_05 values 0 and 1, and negatives. For example, QST_04 = 2
            // with QST_05 = 1 gives true, while QST_05 = 2 gives false.
            return (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino < 2);
        }
        // Script Fragment #Script_0x1000000000083F9Text
        public bool Script_0x1000000000083F9Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Exact 1 test on QST_07. The same term appears in the || chains of
            // Script_0x10000000000F5B4Expression and Script_0x10000000000F5B5Text, so when this is
            // true both of those are true too.
            return (aGlobalVariablesState.Quest.QST_07_TrovaBagnoFemminile == 1);
        }
        // Script Fragment #Script_0x100000000009A4AText
        public bool Script_0x100000000009A4AText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x100000000009250Text.
            return (aGlobalVariablesState.Quest.QST_09_MinigameDea == 2) && (aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 0);
        }
        // Script Fragment #Script_0x10000000000ECFCText
        public bool Script_0x10000000000ECFCText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x10000000000EDE3Text.
            return (aGlobalVariablesState.Quest.QST_MinigameMorgan == 2);
        }
        // Script Fragment #Script_0x100000000009E37Text
        public bool Script_0x100000000009E37Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // QST_05 must be 2 and QST_06 must be 0. Script_0x1000000000082E8Text needs QST_06 at
            // 2, so the two checks exclude each other.
            return (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 2) && (aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 0);
        }
        // Script Fragment #Script_0x10000000000B4ABText
        public bool Script_0x10000000000B4ABText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True for 0 and 1 and false from 2 upward. Script_0x10000000000B4AFText requires
            // QST_16 == 2, so the two can never be true together.
            return (aGlobalVariablesState.Quest.QST_16_ParlaConBeatrice < 2);
        }
        // Script Fragment #Script_0x10000000000B4AFText
        public bool Script_0x10000000000B4AFText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The three counters must be exactly 2, 2 and 0. Once QST_18 moves off 0, this check
            // is false.
            return (aGlobalVariablesState.Quest.QST_16_ParlaConBeatrice == 2) && (aGlobalVariablesState.Quest.QST_17_MinigameTavolinoBea == 2) && (aGlobalVariablesState.Quest.QST_18_Minigametatuagggi == 0);
        }
        // Script Fragment #Script_0x10000000000E9BBText
        public bool Script_0x10000000000E9BBText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Checks only the first condition of Script_0x10000000000E983Text. It is therefore
            // true whenever that method is, and also when that method's chat or location parts
            // fail.
            return (aGlobalVariablesState.Quest.QST_MinigameMorgan == 0);
        }
        // Script Fragment #Script_0x10000000000E9BFText
        public bool Script_0x10000000000E9BFText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Exact 1 test; the == 0 and == 2 variants cover the neighbouring values.
            return (aGlobalVariablesState.Quest.QST_MinigameMorgan == 1);
        }
        // Script Fragment #Script_0x100000000002CF7Expression
        public bool Script_0x100000000002CF7Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // For a plain bool, comparing with == true gives the same result as reading the flag
            // directly.
            return (aGlobalVariablesState.Interazioni.notebook == true);
        }
        // Script Fragment #Script_0x100000000002D35Expression
        public bool Script_0x100000000002D35Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // jeans is also the first operand of Script_0x100000000002D97Expression, so a false
            // value here makes that check false without reading the other two flags.
            return (aGlobalVariablesState.Interazioni.jeans == true);
        }
        // Script Fragment #Script_0x100000000002D61Expression
        public bool Script_0x100000000002D61Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Reads only the poster flag; no method here assigns it.
            return (aGlobalVariablesState.Interazioni.poster == true);
        }
        // Script Fragment #Script_0x100000000002D97Expression
        public bool Script_0x100000000002D97Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // All three flags must be true, and evaluation stops at the first false one. If jeans
            // is false, cuffie and libri are never read.
            return (aGlobalVariablesState.Interazioni.jeans == true) && (aGlobalVariablesState.Interazioni.cuffie == true) && (aGlobalVariablesState.Interazioni.libri == true);
        }
        // Script Fragment #Script_0x100000000002D99Text
        public void Script_0x100000000002D99Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Unconditional write of 2. Running it again leaves the same value, and no check here
            // reads QST_01_StanzaAndrea.
            aGlobalVariablesState.Quest.QST_01_StanzaAndrea = 2;
        }
        // Script Fragment #Script_0x100000000002DB3Expression
        public bool Script_0x100000000002DB3Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // libri is the last operand of Script_0x100000000002D97Expression and is tested on its
            // own here.
            return (aGlobalVariablesState.Interazioni.libri == true);
        }
        // Script Fragment #Script_0x100000000003BB6Expression
        public bool Script_0x100000000003BB6Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True while the flag is false, because == false inverts it. The three student flag
            // names use different capitalisation and must be spelled exactly as declared.
            return (aGlobalVariablesState.Interazioni.studente1Noquest == false);
        }
        // Script Fragment #Script_0x100000000003BCDExpression
        public bool Script_0x100000000003BCDExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same inverted test, applied to studente2NOquest.
            return (aGlobalVariablesState.Interazioni.studente2NOquest == false);
        }
        // Script Fragment #Script_0x100000000003C03Expression
        public bool Script_0x100000000003C03Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same inverted test, applied to studente3SIquest.
            return (aGlobalVariablesState.Interazioni.studente3SIquest == false);
        }
        // Script Fragment #Script_0x100000000004582Expression
        public bool Script_0x100000000004582Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x100000000005ADAText.
            return (aGlobalVariablesState.Quest.QST_03_TrovaSegreteria == 1);
        }
        // Script Fragment #Script_0x100000000004DECExpression
        public bool Script_0x100000000004DECExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True once both symbol flags are true. Here Script_0x100000000004DF1Expression and
            // Script_0x100000000004DF5Expression set them, so the result turns true after both
            // have run, in either order. No method here sets either flag back to false.
            return (aGlobalVariablesState.GameState.simboloPauraScelto == true) && (aGlobalVariablesState.GameState.simboloDesiderioScelto == true);
        }
        // Script Fragment #Script_0x100000000005177Expression
        public bool Script_0x100000000005177Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same test as Script_0x100000000005ADEText.
            return (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 1);
        }
        // Script Fragment #Script_0x100000000006DDBExpression
        public bool Script_0x100000000006DDBExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True while the pennausb flag is false; no method here changes it.
            return (aGlobalVariablesState.Inventario.pennausb == false);
        }
        // Script Fragment #Script_0x10000000000C67EExpression
        public bool Script_0x10000000000C67EExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // All three Interazioni flags must be true; if pcIreneClassico is false,
            // short-circuiting stops there.
            return (aGlobalVariablesState.Interazioni.pcIreneClassico == true) && (aGlobalVariablesState.Interazioni.notadirettore == true) && (aGlobalVariablesState.Interazioni.unicorno == true);
        }
        // Script Fragment #Script_0x1000000000069C1Expression
        public bool Script_0x1000000000069C1Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Needs QST_06 at 2 and the benda flag set. Script_0x10000000000785BExpression sets
            // benda to false, which makes this check and Script_0x100000000006E20Expression return
            // false afterwards, even though QST_06 stays at 2.
            return (aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 2) && (aGlobalVariablesState.Inventario.benda == true);
        }
        // Script Fragment #Script_0x100000000006E20Expression
        public bool Script_0x100000000006E20Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Checks the benda flag alone, without the quest counter used by
            // Script_0x1000000000069C1Expression.
            return (aGlobalVariablesState.Inventario.benda == true);
        }
        // Script Fragment #Script_0x100000000007433Expression
        public bool Script_0x100000000007433Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Equality between paolo_FraseVera and paolo_AndreaRispostaCredo, read fresh on each
            // call, so the result follows the latest stored answer.
            return (aGlobalVariablesState.Minigame.paolo_FraseVera == aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo);
        }
        // Script Fragment #Script_0x10000000000747BExpression
        public bool Script_0x10000000000747BExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Identical to the previous comparison. The five copies are separate methods, so
            // changing the rule means editing each one.
            return (aGlobalVariablesState.Minigame.paolo_FraseVera == aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo);
        }
        // Script Fragment #Script_0x1000000000074C8Expression
        public bool Script_0x1000000000074C8Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return (aGlobalVariablesState.Minigame.paolo_FraseVera == aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo);
        }
        // Script Fragment #Script_0x100000000007513Expression
        public bool Script_0x100000000007513Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return (aGlobalVariablesState.Minigame.paolo_FraseVera == aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo);
        }
        // Script Fragment #Script_0x10000000000755EExpression
        public bool Script_0x10000000000755EExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Last of the five identical paolo comparisons.
            return (aGlobalVariablesState.Minigame.paolo_FraseVera == aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo);
        }
        // Script Fragment #Script_0x1000000000079ECExpression
        public bool Script_0x1000000000079ECExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Equality of two Indicatori values. Script_0x10000000000789BExpression covers
            // autolesionismo being greater, and neither method covers the less-than case. For
            // example, 2 and 5 makes both return false.
            return (aGlobalVariablesState.Indicatori.autolesionismo == aGlobalVariablesState.Indicatori.bullismoattivo);
        }
        // Script Fragment #Script_0x10000000000789BExpression
        public bool Script_0x10000000000789BExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Strict >. With autolesionismo 3 and bullismoattivo 2, this is true and the equality
            // check false; with 2 and 2, the reverse holds.
            return (aGlobalVariablesState.Indicatori.autolesionismo > aGlobalVariablesState.Indicatori.bullismoattivo);
        }
        // Script Fragment #Script_0x100000000007B0AExpression
        public bool Script_0x100000000007B0AExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Five flags across Inventario, Interazioni and Gates must all be true. && evaluates
            // them left to right and stops at the first false one, so a false limetta skips the
            // other four reads.
            return (aGlobalVariablesState.Inventario.limetta == true) && (aGlobalVariablesState.Interazioni.nasoMaiale == true) && (aGlobalVariablesState.Interazioni.scrittaMuroBagno == true) && (aGlobalVariablesState.Interazioni.portaBagnoFemmine == true) && (aGlobalVariablesState.Gates.bagnofemmine_porta_aperta == true);
        }
        // Script Fragment #Script_0x100000000007B56Expression
        public bool Script_0x100000000007B56Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True while termosifone is false.
            return (aGlobalVariablesState.Interazioni.termosifone == false);
        }
        // Script Fragment #Script_0x1000000000084E4Expression
        public bool Script_0x1000000000084E4Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Script_0x100000000007B14Expression sets QST_09 to 1, which makes this true.
            // Script_0x100000000008704Expression later sets it to 2, which makes it false again.
            return (aGlobalVariablesState.Quest.QST_09_MinigameDea == 1);
        }
        // Script Fragment #Script_0x100000000008541Expression
        public bool Script_0x100000000008541Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Four methods test dea_CredeAdAndrea == true with the same body, and each must be
            // edited separately.
            return (aGlobalVariablesState.Minigame.dea_CredeAdAndrea == true);
        }
        // Script Fragment #Script_0x10000000000858AExpression
        public bool Script_0x10000000000858AExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return (aGlobalVariablesState.Minigame.dea_CredeAdAndrea == true);
        }
        // Script Fragment #Script_0x1000000000085E6Expression
        public bool Script_0x1000000000085E6Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return (aGlobalVariablesState.Minigame.dea_CredeAdAndrea == true);
        }
        // Script Fragment #Script_0x100000000008663Expression
        public bool Script_0x100000000008663Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return (aGlobalVariablesState.Minigame.dea_CredeAdAndrea == true);
        }
        // Script Fragment #Script_0x10000000000870CExpression
        public bool Script_0x10000000000870CExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Equality between problemiAlimentari and bullismopassivo; it pairs with the > test in
            // Script_0x10000000000928BExpression.
            return (aGlobalVariablesState.Indicatori.problemiAlimentari == aGlobalVariablesState.Indicatori.bullismopassivo);
        }
        // Script Fragment #Script_0x10000000000928BExpression
        public bool Script_0x10000000000928BExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Note the operand order: this is true when bullismopassivo exceeds
            // problemiAlimentari, e.g. 4 > 1. The autolesionismo test puts the other indicator on
            // the left of >.
            return (aGlobalVariablesState.Indicatori.bullismopassivo > aGlobalVariablesState.Indicatori.problemiAlimentari);
        }
        // Script Fragment #Script_0x1000000000044FFExpression
        public bool Script_0x1000000000044FFExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Reads the orariolezioni flag from Inventario; no method here assigns it.
            return (aGlobalVariablesState.Inventario.orariolezioni == true);
        }
        // Script Fragment #Script_0x100000000008483Expression
        public bool Script_0x100000000008483Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Reads cuffieNotifica from GameState, which is a different field from the Interazioni
            // cuffie flag tested elsewhere.
            return (aGlobalVariablesState.GameState.cuffieNotifica == true);
        }
        // Script Fragment #Script_0x10000000000F5B4Expression
        public bool Script_0x10000000000F5B4Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // || returns true as soon as one side holds: QST_05 = 1 alone is enough, and QST_07 is
            // then not read. Every state that makes this true also makes
            // Script_0x10000000000F5B5Text true, because that method starts with the same two
            // terms.
            return (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 1) || (aGlobalVariablesState.Quest.QST_07_TrovaBagnoFemminile == 1);
        }
        // Script Fragment #Script_0x10000000000F5B5Text
        public bool Script_0x10000000000F5B5Text(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Extends the previous check with QST_11 == 1 and QST_16 == 1. For example, QST_05 =
            // 2, QST_07 = 2 and QST_11 = 1 gives true here but false in
            // Script_0x10000000000F5B4Expression.
            return (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 1) || (aGlobalVariablesState.Quest.QST_07_TrovaBagnoFemminile == 1) || (aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 1) || (aGlobalVariablesState.Quest.QST_16_ParlaConBeatrice == 1);
        }
        // Script Fragment #Script_0x100000000003CE5Expression
        public void Script_0x100000000003CE5Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Disables both target buttons. Script_0x100000000005635Expression differs only in
            // setting the close button to true.
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoInizializzaAbilitato = false;
        }
        // Script Fragment #Script_0x100000000005635Expression
        public void Script_0x100000000005635Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoInizializzaAbilitato = false;
        }
        // Script Fragment #Script_0x100000000005C28Expression
        public void Script_0x100000000005C28Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Two independent writes with no reads, so their order does not affect the outcome.
            aGlobalVariablesState.GameState.showCharacter = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaAppAttiva = false;
        }
        // Script Fragment #Script_0x100000000006F65Expression
        public void Script_0x100000000006F65Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Sets only the close-button flag and leaves targetTastoInizializzaAbilitato at
            // whatever value it held.
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }
        // Script Fragment #Script_0x1000000000059C9Expression
        public void Script_0x1000000000059C9Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Writing 2 makes Script_0x100000000006F51Text, the QST_02 == 0 check, false from then
            // on. The same call switches enableInteraction off.
            aGlobalVariablesState.Quest.QST_02_EntraAScuola = 2;
            aGlobalVariablesState.GameState.enableInteraction = false;
        }
        // Script Fragment #Script_0x100000000005C81Expression
        public void Script_0x100000000005C81Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Stores the literal "TrovaSegreteria" as the previous map value, then clears the
            // current one. The previous value is not copied from the current field, so it is the
            // same whatever the current field held before.
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazionePrecedente = "TrovaSegreteria";
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale = "";
        }
        // Script Fragment #Script_0x100000000004DF1Expression
        public void Script_0x100000000004DF1Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.simboloPauraScelto = true;
        }
        // Script Fragment #Script_0x100000000004DF5Expression
        public void Script_0x100000000004DF5Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.simboloDesiderioScelto = true;
        }
        // Script Fragment #Script_0x100000000007E53Expression
        public void Script_0x100000000007E53Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The Cynerex app is activated with its screen and notification set in one step.
            // The screen string is a new value, and none of the equality checks here compare
            // against it.
            aGlobalVariablesState.VariabiliAppTelefono.cynerexAppAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "S5_SincronizzazioneInCorso";
            aGlobalVariablesState.VariabiliAppTelefono.cynerexNotificaAttiva = true;
        }
        // Script Fragment #Script_0x10000000000C22FExpression
        public void Script_0x10000000000C22FExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Every method here that writes enableInteraction sets it to false: this one,
            // Script_0x10000000000C23CExpression and Script_0x1000000000059C9Expression. None of
            // them turns it back on.
            aGlobalVariablesState.GameState.enableInteraction = false;
        }
        // Script Fragment #Script_0x10000000000785BExpression
        public void Script_0x10000000000785BExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Seven independent assignments with no reads, so their order does not change the
            // result. Clearing benda makes Script_0x100000000006E20Expression and
            // Script_0x1000000000069C1Expression false. The close button is turned off here, as it
            // also is in the target-message writers.
            aGlobalVariablesState.VariabiliAppTelefono.cynerexNotificaAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "S8.3_PRIMOSKILLTREE";
            aGlobalVariablesState.VariabiliAppTelefono.cynerexSincronizzato = true;
            aGlobalVariablesState.Inventario.benda = false;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexShowSkilltree = false;
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexPulsanteHomeAttivo = false;
        }
        // Script Fragment #Script_0x1000000000078AEExpression
        public void Script_0x1000000000078AEExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Each Skills method sets one flag to true and clears nothing. If both Vertebra01
            // methods run, ORO and NERA both end up true.
            aGlobalVariablesState.Skills.Vertebra01_ORO = true;
        }
        // Script Fragment #Script_0x1000000000078B3Expression
        public void Script_0x1000000000078B3Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Skills.Vertebra01_NERA = true;
        }
        // Script Fragment #Script_0x1000000000078DFExpression
        public void Script_0x1000000000078DFExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Stores the target message together with its notification flag and disables the close
            // button. The string stored here is exactly the one Script_0x10000000000790DText
            // compares against.
            aGlobalVariablesState.VariabiliAppTelefono.targetNotificaAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "S9.2_SECONDA MISSIONE TARGET";
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        // Script Fragment #Script_0x10000000000791DExpression
        public void Script_0x10000000000791DExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
        }
        // Script Fragment #Script_0x10000000000C23CExpression
        public void Script_0x10000000000C23CExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same single write as Script_0x10000000000C22FExpression.
            aGlobalVariablesState.GameState.enableInteraction = false;
        }
        // Script Fragment #Script_0x100000000007B14Expression
        public void Script_0x100000000007B14Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Advances two counters in one call, QST_08 to 2 and QST_09 to 1. This makes
            // Script_0x1000000000084E4Expression true.
            aGlobalVariablesState.Quest.QST_08_CercaDea = 2;
            aGlobalVariablesState.Quest.QST_09_MinigameDea = 1;
        }
        // Script Fragment #Script_0x100000000008704Expression
        public void Script_0x100000000008704Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Clears two item flags and sets QST_09 to 2. That satisfies the first operand of
            // Script_0x100000000009250Text and Script_0x100000000009A4AText, and makes the == 1
            // check in Script_0x1000000000084E4Expression false.
            aGlobalVariablesState.Inventario.scalpello = false;
            aGlobalVariablesState.Inventario.cerotti = false;
            aGlobalVariablesState.Quest.QST_09_MinigameDea = 2;
        }
        // Script Fragment #Script_0x100000000008764Expression
        public void Script_0x100000000008764Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
        }
        // Script Fragment #Script_0x100000000009290Expression
        public void Script_0x100000000009290Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same one-way pattern as the Vertebra01 methods, applied to Vertebra02.
            aGlobalVariablesState.Skills.Vertebra02_NERA = true;
        }
        // Script Fragment #Script_0x100000000009294Expression
        public void Script_0x100000000009294Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Skills.Vertebra02_ORO = true;
        }
        // Script Fragment #Script_0x1000000000041EAExpression
        public void Script_0x1000000000041EAExpression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Same three-step pattern as Script_0x1000000000078DFExpression, with
            // "S2_Presentazione". No check here compares against that string.
            aGlobalVariablesState.VariabiliAppTelefono.targetNotificaAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "S2_Presentazione";
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        // Script Fragment #Script_0x1000000000041ECText
        public bool Script_0x1000000000041ECText(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Tests newsInterazioneAttuale, a separate field from the target and map strings, with
            // an exact, case-sensitive match on "Giorno1".
            return (aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale == "Giorno1");
        }
        // Script Fragment #Script_0x1000000000041F0Expression
        public void Script_0x1000000000041F0Expression(ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Sets the door gate flag to true; no method here reads it or resets it.
            aGlobalVariablesState.Gates.andrea_room_door = true;
        }
        #endregion
    }
}
