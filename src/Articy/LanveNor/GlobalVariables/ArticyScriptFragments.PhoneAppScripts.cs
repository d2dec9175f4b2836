/*
 * Holds condition and instruction scripts for phone-app state, as methods that read and write the
 * ArticyGlobalVariables instance passed in on each call; none of them uses the
 * IBaseScriptMethodProvider argument. Methods ending in Text return a bool built from string or
 * number comparisons, and methods ending in Expression assign fields and return nothing. The news,
 * target, mappa and cynerex groups each keep a pair of string fields, ...InterazioneAttuale and
 * ...InterazionePrecedente. Some Expression methods shift the current label into the previous
 * field and blank the current one, while others blank only the previous field so that a test on it
 * stops passing. Every target test here reads targetInterazionePrecedente, so a target label
 * written into the current field satisfies those tests only after a shift has run.
 */
namespace Articy.LanveNor.GlobalVariables {
    using Articy.Unity;
    using Articy.Unity.Interfaces;
    using UnityEngine;
    
    
    public partial class ArticyScriptFragments : Articy.Unity.Interfaces.BaseScriptFragments, UnityEngine.ISerializationCallbackReceiver {
        
        /// <summary>
        /// Returns true only when newsInterazioneAttuale is exactly "Giorno2". String == compares
        /// ordinally and case-sensitively, so "giorno2" or a null field gives false rather than
        /// throwing.
        /// </summary>
        public bool Script_0x1000000000041F1Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale == "Giorno2";
        }
        
        /// <summary>
        /// Same test for "Giorno3". Because it reads the current field, it stops passing once one
        /// of the news shifts below moves the label into newsInterazionePrecedente.
        /// </summary>
        public bool Script_0x1000000000041F7Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale == "Giorno3";
        }
        
        /// <summary>
        /// Shifts the news pair by copying the current label into newsInterazionePrecedente before
        /// blanking the current one. The order matters: with the two lines swapped, both fields
        /// would end up "". Example: current "Giorno2" gives previous "Giorno2" and current "".
        /// </summary>
        public void Script_0x10000000000434CExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.newsInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Same body as Script_0x10000000000434CExpression. Running either shift twice in a row
        /// leaves previous "" after the second call, since the current field was already blanked.
        /// </summary>
        public void Script_0x100000000004352Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.newsInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale = "";
        }
        
        /// <summary>
        /// A third copy of the same news shift, with the same effect and the same second-call
        /// behaviour.
        /// </summary>
        public void Script_0x100000000004358Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.newsInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Only clears newsNotificaAttiva; no interaction label is touched.
        /// </summary>
        public void Script_0x1000000000042ACExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.newsNotificaAttiva = false;
        }
        
        /// <summary>
        /// Sets three separate groups in one call: QST_01_StanzaAndrea to 1, the andrea_room_door
        /// gate to false and clickToMove to 1. These are plain assignments, so calling it again
        /// doesn't raise any value further.
        /// </summary>
        public void Script_0x10000000000426AExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Quest.QST_01_StanzaAndrea = 1;
            aGlobalVariablesState.Gates.andrea_room_door = false;
            aGlobalVariablesState.Tutorial.clickToMove = 1;
        }
        
        /// <summary>
        /// Tests the previous target label, not the current one. In this file the only non-empty
        /// value that reaches targetInterazionePrecedente comes from the shift in
        /// Script_0x100000000004344Expression, so "S1_Inizializza" must have been the current
        /// target when that shift ran.
        /// </summary>
        public bool Script_0x10000000000426BText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S1_Inizializza";
        }
        
        /// <summary>
        /// Sets QST_02_EntraAScuola to 1 by assignment.
        /// </summary>
        public void Script_0x100000000004270Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Quest.QST_02_EntraAScuola = 1;
        }
        
        /// <summary>
        /// Passes only when the previous target label is exactly "S2_Presentazione".
        /// </summary>
        public bool Script_0x100000000004271Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S2_Presentazione";
        }
        
        /// <summary>
        /// Empty body: calling it reads and changes nothing.
        /// </summary>
        public void Script_0x100000000004276Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
        }
        
        /// <summary>
        /// Passes only on previous target "S5_TargetDesiderioPaura".
        /// </summary>
        public bool Script_0x100000000004277Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S5_TargetDesiderioPaura";
        }
        
        /// <summary>
        /// Target version of the news shift: it copies current to previous, then blanks current,
        /// and the copy has to come first or the label is lost. Example: current "S9.6_TARGET
        /// RIAPPARE PER FINE GIORNO 1", as written by Script_0x1000000000092F0Expression, moves to
        /// previous, where Script_0x1000000000087FAText tests for it.
        /// </summary>
        public void Script_0x100000000004344Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Turns on mappaAppAttiva and two location flags. It only ever sets them to true, never
        /// off.
        /// </summary>
        public void Script_0x10000000000521FExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.mappaAppAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaPalestraAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaCaffetteriaAttiva = true;
        }
        
        /// <summary>
        /// Previous-target check for "TargetMissione1"; Script_0x10000000000E95EText makes the same
        /// comparison.
        /// </summary>
        public bool Script_0x100000000005221Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "TargetMissione1";
        }
        
        /// <summary>
        /// Empty body; no state changes.
        /// </summary>
        public void Script_0x1000000000087F8Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
        }
        
        /// <summary>
        /// Matches the label that Script_0x1000000000092F0Expression writes into the current target
        /// field, but only after a target shift has moved it to the previous field. Spaces and case
        /// must match exactly.
        /// </summary>
        public bool Script_0x1000000000087FAText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S9.6_TARGET RIAPPARE PER FINE GIORNO 1";
        }
        
        /// <summary>
        /// Empty body.
        /// </summary>
        public void Script_0x100000000009A2FExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
        }
        
        /// <summary>
        /// Matches the label written by Script_0x10000000000B213Expression, again only once it has
        /// been shifted into targetInterazionePrecedente.
        /// </summary>
        public bool Script_0x100000000009A31Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S13.3 TARGET POST GIO";
        }
        
        /// <summary>
        /// Sets only mappaCaffetteriaAttiva, one of the three flags that
        /// Script_0x10000000000521FExpression sets.
        /// </summary>
        public void Script_0x10000000000AB82Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.mappaCaffetteriaAttiva = true;
        }
        
        /// <summary>
        /// Previous-target test for "S14.1 TARGET ANNUNCIA CAFFETTERIA";
        /// Script_0x10000000000B44BText makes the same comparison.
        /// </summary>
        public bool Script_0x10000000000AB84Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S14.1 TARGET ANNUNCIA CAFFETTERIA";
        }
        
        /// <summary>
        /// Empty body.
        /// </summary>
        public void Script_0x10000000000F4A6Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
        }
        
        /// <summary>
        /// Previous-target test for "S17.2_MorganIlPagliaccio", the same comparison as
        /// Script_0x10000000000F4A2Text.
        /// </summary>
        public bool Script_0x10000000000F4A7Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S17.2_MorganIlPagliaccio";
        }
        
        /// <summary>
        /// Only clears targetNotificaAttiva. In this file only Script_0x1000000000092F0Expression
        /// and Script_0x10000000000B213Expression set it back to true.
        /// </summary>
        public void Script_0x1000000000042BBExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetNotificaAttiva = false;
        }
        
        /// <summary>
        /// Empty body.
        /// </summary>
        public void Script_0x1000000000042EAExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
        }
        
        /// <summary>
        /// Unlike the target tests, the map tests read the current field mappaInterazioneAttuale,
        /// so they stop passing as soon as a map shift blanks it.
        /// </summary>
        public bool Script_0x1000000000042EBText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale == "TrovaSegreteria";
        }
        
        /// <summary>
        /// Current-map test for "AltraInterazione".
        /// </summary>
        public bool Script_0x1000000000042F7Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale == "AltraInterazione";
        }
        
        /// <summary>
        /// Map shift: copies the current map label into mappaInterazionePrecedente, then blanks the
        /// current one. The copy must come first.
        /// </summary>
        public void Script_0x10000000000436BExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Same map shift as Script_0x10000000000436BExpression.
        /// </summary>
        public void Script_0x100000000004371Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Current-map test for "TutorialCuffie". After a map shift, Script_0x10000000000ED3CText
        /// looks for the same label in the previous field.
        /// </summary>
        public bool Script_0x100000000004372Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale == "TutorialCuffie";
        }
        
        /// <summary>
        /// Third copy of the map shift. Example: current "TutorialCuffie" gives previous
        /// "TutorialCuffie" and current "".
        /// </summary>
        public void Script_0x100000000004377Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Only clears mappaNotificaAttiva.
        /// </summary>
        public void Script_0x100000000004310Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.mappaNotificaAttiva = false;
        }
        
        /// <summary>
        /// Sets the aulascienze_enter_door gate to true.
        /// </summary>
        public void Script_0x10000000000F4E6Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Gates.aulascienze_enter_door = true;
        }
        
        /// <summary>
        /// Both quest counters must match: QST_11_TrovaAulaScienze exactly 1 and
        /// QST_12_BloccaAulaScienze exactly 0. Example: 1 and 0 gives true, while 1 and 1, or 2 and
        /// 0, gives false.
        /// </summary>
        public bool Script_0x10000000000F4E8Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return ((aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 1) 
                        && (aGlobalVariablesState.Quest.QST_12_BloccaAulaScienze == 0));
        }
        
        /// <summary>
        /// Only clears cynerexNotificaAttiva.
        /// </summary>
        public void Script_0x100000000007874Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexNotificaAttiva = false;
        }
        
        /// <summary>
        /// Sets targetTastoChiudiAbilitato to true.
        /// </summary>
        public void Script_0x100000000007E17Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }
        
        /// <summary>
        /// Requires the current cynerex label and EndGame false. With &amp;&amp;, the label
        /// comparison runs first and EndGame is read only when the label matches. Every labelled
        /// test from here through Script_0x10000000000F608Text carries the same EndGame == false
        /// clause, so once EndGame is true none of them passes and only
        /// Script_0x10000000000EE1BText does.
        /// </summary>
        public bool Script_0x100000000007E19Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return ((aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S5_SincronizzazioneInCorso") 
                        && (aGlobalVariablesState.GameState.EndGame == false));
        }
        
        /// <summary>
        /// Sets targetTastoChiudiAbilitato to false.
        /// </summary>
        public void Script_0x10000000000821DExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        
        /// <summary>
        /// Same shape as Script_0x100000000007E19Text, for "S8.3_PRIMOSKILLTREE".
        /// Script_0x100000000008236Text tests this label again but adds skill requirements and has
        /// no EndGame clause.
        /// </summary>
        public bool Script_0x10000000000821EText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return ((aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S8.3_PRIMOSKILLTREE") 
                        && (aGlobalVariablesState.GameState.EndGame == false));
        }
        
        /// <summary>
        /// Sets targetTastoChiudiAbilitato to false, the same body as
        /// Script_0x10000000000821DExpression.
        /// </summary>
        public void Script_0x100000000008744Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        
        /// <summary>
        /// Requires current cynerex label "S9.5_SECONDO SKILL TREE DI DEA" and EndGame false. The
        /// label has inner spaces and must match character for character.
        /// </summary>
        public bool Script_0x100000000008745Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return ((aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S9.5_SECONDO SKILL TREE DI DEA") 
                        && (aGlobalVariablesState.GameState.EndGame == false));
        }
        
        /// <summary>
        /// Same false assignment to targetTastoChiudiAbilitato.
        /// </summary>
        public void Script_0x1000000000098A0Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        
        /// <summary>
        /// Requires label "S13.2 SKILLTREE POST GIO" and EndGame false.
        /// </summary>
        public bool Script_0x1000000000098A1Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return ((aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S13.2 SKILLTREE POST GIO") 
                        && (aGlobalVariablesState.GameState.EndGame == false));
        }
        
        /// <summary>
        /// Same false assignment.
        /// </summary>
        public void Script_0x10000000000BFAAExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        
        /// <summary>
        /// Requires label "S14.5 SKILLTREE POST BEA" and EndGame false.
        /// </summary>
        public bool Script_0x10000000000BFABText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return ((aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S14.5 SKILLTREE POST BEA") 
                        && (aGlobalVariablesState.GameState.EndGame == false));
        }
        
        /// <summary>
        /// Same false assignment.
        /// </summary>
        public void Script_0x10000000000EE1AExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        
        /// <summary>
        /// The only test here that passes when EndGame is true, whatever the phone labels hold; it
        /// is the exact complement of the neighbouring EndGame clauses. Example: EndGame true with
        /// cynerex label "S8.3_PRIMOSKILLTREE" makes this true and Script_0x10000000000821EText
        /// false.
        /// </summary>
        public bool Script_0x10000000000EE1BText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.GameState.EndGame == true);
        }
        
        /// <summary>
        /// Same false assignment.
        /// </summary>
        public void Script_0x10000000000F607Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        
        /// <summary>
        /// Requires label "S17.1 SKILLTREE POST MORGAN" and EndGame false.
        /// </summary>
        public bool Script_0x10000000000F608Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return ((aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S17.1 SKILLTREE POST MORGAN") 
                        && (aGlobalVariablesState.GameState.EndGame == false));
        }
        
        /// <summary>
        /// Sets targetTastoChiudiAbilitato back to true.
        /// </summary>
        public void Script_0x100000000007E21Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }
        
        /// <summary>
        /// Same label as Script_0x100000000007E19Text but without the EndGame clause, so it can
        /// still pass after EndGame becomes true.
        /// </summary>
        public bool Script_0x100000000007E23Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S5_SincronizzazioneInCorso");
        }
        
        /// <summary>
        /// Unlike the other cynerex shifts, this one replaces the current label with
        /// "S5_SincronizzazioneAttiva" instead of "". Starting from "S5_SincronizzazioneInCorso",
        /// previous takes that value and current becomes "S5_SincronizzazioneAttiva", so
        /// Script_0x100000000007E23Text turns false and Script_0x100000000007E38Text turns true.
        /// </summary>
        public void Script_0x100000000007E26Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "S5_SincronizzazioneAttiva";
        }
        
        /// <summary>
        /// Sets targetTastoChiudiAbilitato to true.
        /// </summary>
        public void Script_0x100000000008235Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }
        
        /// <summary>
        /// Needs current cynerex label "S8.3_PRIMOSKILLTREE" and at least one of four Vertebra01
        /// skills; the nested || stops at the first true skill. Example: label matches,
        /// CarezzaPugno false, VelenodiPaura true gives true without reading the last two skills.
        /// If no skill is true, the result is false even with the right label.
        /// </summary>
        public bool Script_0x100000000008236Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return ((aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S8.3_PRIMOSKILLTREE") 
                        && (((aGlobalVariablesState.Skills.Vertebra01_NERA_Skill_CarezzaPugno == true) 
                            || ((aGlobalVariablesState.Skills.Vertebra01_NERA_Skill_VelenodiPaura == true) 
                            || ((aGlobalVariablesState.Skills.Vertebra01_ORO_LeCicatrici == true) 
                            || (aGlobalVariablesState.Skills.Vertebra01_ORO_Skill_Specchiati == true))))));
        }
        
        /// <summary>
        /// Cynerex shift to "": previous takes the current label, then the current one is blanked.
        /// </summary>
        public void Script_0x100000000008239Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Sets targetTastoChiudiAbilitato to true.
        /// </summary>
        public void Script_0x1000000000087AAExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }
        
        /// <summary>
        /// Label test with no EndGame clause, unlike Script_0x100000000008745Text.
        /// </summary>
        public bool Script_0x1000000000087ABText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S9.5_SECONDO SKILL TREE DI DEA");
        }
        
        /// <summary>
        /// Same cynerex shift to "".
        /// </summary>
        public void Script_0x1000000000087AEExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Queues a target interaction in one step: it turns the notification on, sets the current
        /// target label and turns targetTastoChiudiAbilitato off. The label overwrites the current
        /// field without shifting it, so an earlier label that was never shifted is lost.
        /// </summary>
        public void Script_0x1000000000092F0Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetNotificaAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "S9.6_TARGET RIAPPARE PER FINE GIORNO 1";
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        
        /// <summary>
        /// Cynerex shift to "".
        /// </summary>
        public void Script_0x10000000000B20FExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Label test with no EndGame clause.
        /// </summary>
        public bool Script_0x10000000000B210Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S13.2 SKILLTREE POST GIO");
        }
        
        /// <summary>
        /// Same three assignments as Script_0x1000000000092F0Expression, using "S13.3 TARGET POST
        /// GIO", which Script_0x100000000009A31Text matches after a target shift.
        /// </summary>
        public void Script_0x10000000000B213Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetNotificaAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "S13.3 TARGET POST GIO";
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }
        
        /// <summary>
        /// Sets targetTastoChiudiAbilitato to true.
        /// </summary>
        public void Script_0x10000000000C1E1Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }
        
        /// <summary>
        /// Label test with no EndGame clause.
        /// </summary>
        public bool Script_0x10000000000C1E2Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S14.5 SKILLTREE POST BEA");
        }
        
        /// <summary>
        /// Cynerex shift to "".
        /// </summary>
        public void Script_0x10000000000C1E5Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Sets targetTastoChiudiAbilitato to true.
        /// </summary>
        public void Script_0x10000000000F60DExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }
        
        /// <summary>
        /// Label test with no EndGame clause.
        /// </summary>
        public bool Script_0x10000000000F60EText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S17.1 SKILLTREE POST MORGAN");
        }
        
        /// <summary>
        /// Cynerex shift to "".
        /// </summary>
        public void Script_0x10000000000F611Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Cynerex shift. Run after Script_0x100000000007E26Expression, it moves
        /// "S5_SincronizzazioneAttiva" to previous and blanks current, which makes
        /// Script_0x100000000007E38Text false again.
        /// </summary>
        public void Script_0x100000000007E36Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "";
        }
        
        /// <summary>
        /// Passes only once the current label is "S5_SincronizzazioneAttiva", which in this file
        /// only Script_0x100000000007E26Expression writes.
        /// </summary>
        public bool Script_0x100000000007E38Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S5_SincronizzazioneAttiva");
        }
        
        /// <summary>
        /// Blanks the previous target and leaves the current one alone, so every previous-target
        /// test returns false until another shift fills the field. Example: previous
        /// "S1_Inizializza" becomes "", and Script_0x1000000000082D0Text then returns false.
        /// </summary>
        public void Script_0x1000000000082CFExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente = "";
        }
        
        /// <summary>
        /// Same comparison as Script_0x10000000000426BText.
        /// </summary>
        public bool Script_0x1000000000082D0Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S1_Inizializza");
        }
        
        /// <summary>
        /// Same clear of the previous target.
        /// </summary>
        public void Script_0x1000000000082DBExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente = "";
        }
        
        /// <summary>
        /// Same comparison as Script_0x100000000004271Text.
        /// </summary>
        public bool Script_0x1000000000082DCText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S2_Presentazione");
        }
        
        /// <summary>
        /// Sets GameState.enableInteraction to true; nothing in this file sets it back.
        /// </summary>
        public void Script_0x100000000009DF9Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.GameState.enableInteraction = true;
        }
        
        /// <summary>
        /// Clears the previous target.
        /// </summary>
        public void Script_0x10000000000B44AExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente = "";
        }
        
        /// <summary>
        /// Same comparison as Script_0x10000000000AB84Text.
        /// </summary>
        public bool Script_0x10000000000B44BText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S14.1 TARGET ANNUNCIA CAFFETTERIA");
        }
        
        /// <summary>
        /// Blanks only cynerexInterazionePrecedente; the current cynerex label stays as it was.
        /// </summary>
        public void Script_0x10000000000C1ECExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = "";
        }
        
        /// <summary>
        /// Reads the previous cynerex field, unlike the earlier cynerex tests, so it passes only
        /// after a shift such as Script_0x10000000000C1E5Expression has moved "S14.5 SKILLTREE POST
        /// BEA" out of the current field.
        /// </summary>
        public bool Script_0x10000000000C1EDText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente == "S14.5 SKILLTREE POST BEA");
        }
        
        /// <summary>
        /// Clears the previous target and sets both cuffieNotifica and cuffieInteragibili in
        /// GameState to true in the same call.
        /// </summary>
        public void Script_0x10000000000E95CExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente = "";
            aGlobalVariablesState.GameState.cuffieNotifica = true;
            aGlobalVariablesState.GameState.cuffieInteragibili = true;
        }
        
        /// <summary>
        /// Previous-target test for "TargetMissione1".
        /// </summary>
        public bool Script_0x10000000000E95EText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "TargetMissione1");
        }
        
        /// <summary>
        /// Clears mappaInterazionePrecedente and leaves the current map label untouched.
        /// </summary>
        public void Script_0x10000000000ED3AExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazionePrecedente = "";
        }
        
        /// <summary>
        /// Previous-map test. In this file the previous map field gets a non-empty value only from
        /// the three map shifts.
        /// </summary>
        public bool Script_0x10000000000ED3CText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.mappaInterazionePrecedente == "TutorialCuffie");
        }
        
        /// <summary>
        /// Writes the literal instead of copying: previous becomes "S5_SincronizzazioneAttiva",
        /// current becomes "" and the notification goes off. Example: starting from current
        /// "S5_SincronizzazioneInCorso", that label is discarded rather than moved to previous.
        /// </summary>
        public void Script_0x10000000000EE4FExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = "S5_SincronizzazioneAttiva";
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "";
            aGlobalVariablesState.VariabiliAppTelefono.cynerexNotificaAttiva = false;
        }
        
        /// <summary>
        /// Same label test as Script_0x100000000007E23Text.
        /// </summary>
        public bool Script_0x10000000000EE50Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale == "S5_SincronizzazioneInCorso");
        }
        
        /// <summary>
        /// Clears the previous target.
        /// </summary>
        public void Script_0x10000000000F4A1Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente = "";
        }
        
        /// <summary>
        /// Same comparison as Script_0x10000000000F4A7Text.
        /// </summary>
        public bool Script_0x10000000000F4A2Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente == "S17.2_MorganIlPagliaccio");
        }
        
        /// <summary>
        /// Blanks the previous cynerex label.
        /// </summary>
        public void Script_0x10000000000F62FExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente = "";
        }
        
        /// <summary>
        /// Previous cynerex test for "S17.1 SKILLTREE POST MORGAN", which the shift in
        /// Script_0x10000000000F611Expression can supply.
        /// </summary>
        public bool Script_0x10000000000F630Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            return (aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazionePrecedente == "S17.1 SKILLTREE POST MORGAN");
        }
        
        /// <summary>
        /// Sets sam_ChatLetta to 1 by plain assignment. This method and the next two write 1, 2 and
        /// 3, so the stored value is whichever ran last, and running this one after the 3 lowers it
        /// back to 1.
        /// </summary>
        public void Script_0x10000000000B842Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Chat.sam_ChatLetta = 1;
        }
        
        /// <summary>
        /// Writes 2 to sam_ChatLetta, replacing any earlier value.
        /// </summary>
        public void Script_0x10000000000E142Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Chat.sam_ChatLetta = 2;
        }
        
        /// <summary>
        /// Writes 3 to sam_ChatLetta.
        /// </summary>
        public void Script_0x10000000000E897Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Chat.sam_ChatLetta = 3;
        }
        
        /// <summary>
        /// Sets morgan_ChatLetta to 1. Each chat counter below is likewise only ever written as 1
        /// here.
        /// </summary>
        public void Script_0x10000000000B8FEExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Chat.morgan_ChatLetta = 1;
        }
        
        public void Script_0x10000000000DD0BExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Chat.riccardo_ChatLetta = 1;
        }
        
        public void Script_0x10000000000DD17Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Chat.mattia_ChatLetta = 1;
        }
        
        /// <summary>
        /// Sets she_ChatLetta to 1; calling it again leaves the value unchanged.
        /// </summary>
        public void Script_0x10000000000DD23Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider) {
            aGlobalVariablesState.Chat.she_ChatLetta = 1;
        }
    }
}
