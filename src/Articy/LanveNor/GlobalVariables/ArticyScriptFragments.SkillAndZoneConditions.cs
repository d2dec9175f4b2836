/*
 * Holds script fragments that all take the shared ArticyGlobalVariables state. The void Expression
 * and OnClickInstruction methods write flags and quest counters. The bool Text, binding and
 * condition methods only read them. The two kinds meet only through that shared state, so the
 * order in which they run decides what later conditions see: the expression that sets
 * QST_05_TrovaSgabuzzino to 1 turns off every condition here that needs it at 0. No method uses
 * aMethodProvider, and every method that touches aGlobalVariablesState dereferences it without a
 * null check, so a null state throws NullReferenceException.
 */
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
namespace Articy.LanveNor.GlobalVariables
{
    public partial class ArticyScriptFragments : BaseScriptFragments, ISerializationCallbackReceiver
    {
        /// <summary>
        /// Clears GameState.cuffieNotifica and does nothing else; no other method here writes or
        /// reads that flag.
        /// </summary>
        public void Script_0x10000000000848EExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.cuffieNotifica = false;
        }
        /// <summary>
        /// Sets a tutorial counter, a quest value, the map notification and current map
        /// interaction, and opens the caffetteria gate. All five are plain assignments, so running
        /// it twice leaves the same state as running it once.
        /// </summary>
        public void Script_0x10000000000E94EExpression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Tutorial.utilizzoCuffie = 1;
            // Moving QST_05_TrovaSgabuzzino from 0 to 1 makes the E950 Text condition and the
            // C6CA, C6D5 and C6DF click conditions return false, since each needs 0. It also meets
            // the middle test of the 6237 click condition, which needs exactly 1.
            aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino = 1;
            aGlobalVariablesState.VariabiliAppTelefono.mappaNotificaAttiva = true;
            // Overwrites any earlier mappaInterazioneAttuale with the fixed text TutorialCuffie,
            // alongside the notification flag set just above.
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale = ((string)("TutorialCuffie"));
            // The B3A1 click condition returns this gate, so that zone reads as clickable from
            // here on; F5B9 sets the same flag.
            aGlobalVariablesState.Gates.caffetteria_enter_door = true;
        }
        /// <summary>
        /// True only when QST_04_TornaDaIrene is exactly 2 and QST_05_TrovaSgabuzzino is exactly 0.
        /// With 2 and 0 it returns true. After E94E sets QST_05_TrovaSgabuzzino to 1 it returns
        /// false, so it holds only until that expression has run.
        /// </summary>
        public bool Script_0x10000000000E950Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = ((aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 0));
            return (result);
        }
        /// <summary>
        /// Opens two gates at once: caffetteria_enter_door, returned by the B3A1 click condition,
        /// and bagnofemminile_enter_door, returned by B3B3. If E94E already set the first flag,
        /// that assignment changes nothing.
        /// </summary>
        public void Script_0x10000000000F5B9Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Gates.caffetteria_enter_door = true;
            aGlobalVariablesState.Gates.bagnofemminile_enter_door = true;
        }
        /// <summary>
        /// Turns on the morgan chat flags and the chat notification, closes andrea_room_door and
        /// clears primaVoltaStanzaAndreaNotte; no method here reads that last flag.
        /// </summary>
        public void Script_0x10000000000E978Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Chat.morgan_ConversazioneAttiva = true;
            aGlobalVariablesState.Chat.morgan_ChatAttiva = 1;
            aGlobalVariablesState.VariabiliAppTelefono.chatNotificaAttiva = true;
            // With this gate false, the 260A click condition returns false whatever
            // enableInteraction holds.
            aGlobalVariablesState.Gates.andrea_room_door = false;
            aGlobalVariablesState.GameState.primaVoltaStanzaAndreaNotte = false;
        }
        /// <summary>
        /// True only when QST_18_Minigametatuagggi is exactly 2 and QST_MinigameMorgan is exactly
        /// 0; 2 and 1 returns false. It does not read the chat flags that E978 sets, so it stays
        /// true after that expression. No method here moves QST_MinigameMorgan off 0.
        /// </summary>
        public bool Script_0x10000000000E97AText(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = ((aGlobalVariablesState.Quest.QST_18_Minigametatuagggi == 2) && (aGlobalVariablesState.Quest.QST_MinigameMorgan == 0));
            return (result);
        }
        /// <summary>
        /// Sets QST_11_TrovaAulaScienze to 2 and closes aula_scienze_door. Afterwards the 9FD9 Text
        /// condition is false because it needs 1, and the A174 click condition is false because it
        /// needs 0, whatever QST_10_VaiALettoFineGiorno1 holds.
        /// </summary>
        public void Script_0x100000000009FD7Expression(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze = 2;
            // Closing this gate on its own would satisfy A174's door test, but the quest value
            // written just above keeps A174 false.
            aGlobalVariablesState.Gates.aula_scienze_door = false;
        }
        /// <summary>
        /// True only when QST_10_VaiALettoFineGiorno1 is 2 and QST_11_TrovaAulaScienze is exactly
        /// 1. That 1 sits between the 0 that A174 needs and the 2 that 9FD7 writes. For example, 2
        /// and 1 gives true, while 2 and 2 gives false.
        /// </summary>
        public bool Script_0x100000000009FD9Text(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = ((aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 2) && (aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 1));
            return (result);
        }
        /// <summary>
        /// Each VariableBinding method from here to letteraGio returns one Inventario boolean
        /// unchanged, one item per method and nine in all. They only read, so their call order does
        /// not matter and none affects another.
        /// </summary>
        public bool Script_0x100000000001E54VariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.notebook;
            return (result);
        }
        public bool Script_0x100000000001E59VariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.jeans;
            return (result);
        }
        public bool Script_0x100000000001E5EVariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.poster;
            return (result);
        }
        public bool Script_0x1000000000024C3VariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.telefono;
            return (result);
        }
        public bool Script_0x1000000000034D9VariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.libri;
            return (result);
        }
        /// <summary>
        /// Returns Inventario.cuffie. The 3408 click condition uses the same flag inverted, so
        /// whenever this returns true that zone's condition returns false.
        /// </summary>
        public bool Script_0x100000000003EBEVariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.cuffie;
            return (result);
        }
        public bool Script_0x10000000000482CVariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.orariolezioni;
            return (result);
        }
        public bool Script_0x100000000007B4CVariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.limetta;
            return (result);
        }
        public bool Script_0x10000000000A193VariableBindingFeatureVariableName(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Inventario.letteraGio;
            return (result);
        }
        /// <summary>
        /// The three DialogZone start conditions return a constant true and never touch
        /// aGlobalVariablesState. They succeed even with a null state and never change with game
        /// state.
        /// </summary>
        public bool Script_0x10000000000844CDialogZonePropertiesFeatureStartDialogueCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x1000000000084D5DialogZonePropertiesFeatureStartDialogueCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x10000000000E9B0DialogZonePropertiesFeatureStartDialogueCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        /// <summary>
        /// From here each skill ID has two methods. The VariabileAla one returns a Vertebra NERA or
        /// ORO flag, and the VariabileSkill one returns a flag specific to that ID. Each Ala flag
        /// is shared by two IDs (C293 and C297 both read Vertebra01_ORO), so twelve Ala flags cover
        /// twenty-four IDs. The two halves are returned separately and never combined here.
        /// </summary>
        public bool Script_0x10000000000C293SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra01_ORO;
            return (result);
        }
        public bool Script_0x10000000000C293SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra01_ORO_Skill_Specchiati;
            return (result);
        }
        /// <summary>
        /// Same Ala flag as C293; only the Skill half differs, reading Vertebra01_ORO_LeCicatrici.
        /// </summary>
        public bool Script_0x10000000000C297SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra01_ORO;
            return (result);
        }
        public bool Script_0x10000000000C297SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra01_ORO_LeCicatrici;
            return (result);
        }
        /// <summary>
        /// Vertebra02_NERA serves C29B and C29F, and Vertebra02_ORO serves C2A3 and C2A7. The
        /// groups follow the shared flag, not the vertebra number, so find a skill by its ID rather
        /// than by its position.
        /// </summary>
        public bool Script_0x10000000000C29BSkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra02_NERA;
            return (result);
        }
        public bool Script_0x10000000000C29BSkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra02_NERA_Skill_LaParanoiaChiama;
            return (result);
        }
        public bool Script_0x10000000000C29FSkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra02_NERA;
            return (result);
        }
        public bool Script_0x10000000000C29FSkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra02_NERA_Skill_Mostro;
            return (result);
        }
        public bool Script_0x10000000000C2A3SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra02_ORO;
            return (result);
        }
        public bool Script_0x10000000000C2A3SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra02_ORO_Skill_LacrimeMarmo;
            return (result);
        }
        public bool Script_0x10000000000C2A7SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra02_ORO;
            return (result);
        }
        public bool Script_0x10000000000C2A7SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra02_ORO_Skill_Ilselfiechenonscatto;
            return (result);
        }
        /// <summary>
        /// Vertebra01_NERA is read by C2AB and C2AF and is independent of Vertebra01_ORO above. The
        /// NERA and ORO flags of the same number can hold different values.
        /// </summary>
        public bool Script_0x10000000000C2ABSkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra01_NERA;
            return (result);
        }
        public bool Script_0x10000000000C2ABSkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra01_NERA_Skill_CarezzaPugno;
            return (result);
        }
        public bool Script_0x10000000000C2AFSkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra01_NERA;
            return (result);
        }
        public bool Script_0x10000000000C2AFSkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra01_NERA_Skill_VelenodiPaura;
            return (result);
        }
        /// <summary>
        /// The Vertebra03 pairs follow the same rule: C2B3 and C2B7 share Vertebra03_NERA, and C2BB
        /// and C2BF share Vertebra03_ORO.
        /// </summary>
        public bool Script_0x10000000000C2B3SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra03_NERA;
            return (result);
        }
        public bool Script_0x10000000000C2B3SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra03_NERA_Skill_finemondo;
            return (result);
        }
        public bool Script_0x10000000000C2B7SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra03_NERA;
            return (result);
        }
        public bool Script_0x10000000000C2B7SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra03_NERA_Skill_isola;
            return (result);
        }
        public bool Script_0x10000000000C2BBSkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra03_ORO;
            return (result);
        }
        public bool Script_0x10000000000C2BBSkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra03_ORO_Skill_casamia;
            return (result);
        }
        public bool Script_0x10000000000C2BFSkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra03_ORO;
            return (result);
        }
        public bool Script_0x10000000000C2BFSkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra03_ORO_Skill_scudo;
            return (result);
        }
        /// <summary>
        /// The Vertebra04 and Vertebra05 pairs share flags the same way: C336 and C33E share
        /// Vertebra04_NERA, C346 and C34E share Vertebra04_ORO, and so on through C36E.
        /// </summary>
        public bool Script_0x10000000000C336SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra04_NERA;
            return (result);
        }
        public bool Script_0x10000000000C336SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra04_NERA_Skill_guscio;
            return (result);
        }
        public bool Script_0x10000000000C33ESkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra04_NERA;
            return (result);
        }
        public bool Script_0x10000000000C33ESkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra04_NERA_Skill_maschera;
            return (result);
        }
        public bool Script_0x10000000000C346SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra04_ORO;
            return (result);
        }
        public bool Script_0x10000000000C346SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra04_ORO_Skill_croce;
            return (result);
        }
        public bool Script_0x10000000000C34ESkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra04_ORO;
            return (result);
        }
        public bool Script_0x10000000000C34ESkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra04_ORO_Skill_mascara;
            return (result);
        }
        public bool Script_0x10000000000C356SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra05_NERA;
            return (result);
        }
        public bool Script_0x10000000000C356SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra05_NERA_Skill_sabbia;
            return (result);
        }
        public bool Script_0x10000000000C35ESkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra05_NERA;
            return (result);
        }
        public bool Script_0x10000000000C35ESkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra05_NERA_Skill_proiettile;
            return (result);
        }
        public bool Script_0x10000000000C366SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra05_ORO;
            return (result);
        }
        public bool Script_0x10000000000C366SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra05_ORO_Skill_libellula;
            return (result);
        }
        public bool Script_0x10000000000C36ESkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra05_ORO;
            return (result);
        }
        public bool Script_0x10000000000C36ESkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra05_ORO_Skill_nuvole;
            return (result);
        }
        /// <summary>
        /// The Vertebra06 skill flags end in _Skill_01 and _Skill_02 rather than descriptive
        /// suffixes, but they are read the same way as the others.
        /// </summary>
        public bool Script_0x10000000000C376SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra06_NERA;
            return (result);
        }
        public bool Script_0x10000000000C376SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra06_NERA_Skill_01;
            return (result);
        }
        public bool Script_0x10000000000C37ESkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra06_NERA;
            return (result);
        }
        public bool Script_0x10000000000C37ESkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra06_NERA_Skill_02;
            return (result);
        }
        public bool Script_0x10000000000C386SkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra06_ORO;
            return (result);
        }
        public bool Script_0x10000000000C386SkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra06_ORO_Skill_01;
            return (result);
        }
        public bool Script_0x10000000000C38ESkillDataFeatureVariabileAla(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra06_ORO;
            return (result);
        }
        public bool Script_0x10000000000C38ESkillDataFeatureVariabileSkill(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Skills.Vertebra06_ORO_Skill_02;
            return (result);
        }
        /// <summary>
        /// The twelve LocationSettings initial dialog conditions all return a constant true and
        /// ignore both arguments. Their result never varies with what the state holds.
        /// </summary>
        public bool Script_0x1000000000023DDLocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x100000000002794LocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x10000000000402CLocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x100000000005738LocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x10000000000597BLocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x100000000005E8ELocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x100000000006479LocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x100000000009305LocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x100000000009FDBLocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x10000000000B134LocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x10000000000E156LocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        public bool Script_0x10000000000F683LocationSettingsFeatureInitialDialogCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = true;
            return (result);
        }
        /// <summary>
        /// The click conditions that read only GameState.enableInteraction (2412, 2420, 242D, 2A98,
        /// 2AC1, 2AD2 and 2952) all turn false together when that flag is cleared. A single write
        /// therefore disables every such zone at once.
        /// </summary>
        public bool Script_0x100000000002412ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.GameState.enableInteraction;
            return (result);
        }
        public bool Script_0x100000000002420ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.GameState.enableInteraction;
            return (result);
        }
        public bool Script_0x10000000000242DZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.GameState.enableInteraction;
            return (result);
        }
        /// <summary>
        /// Both operands must be true. Because &amp;&amp; short-circuits, a closed andrea_room_door
        /// returns false without reading enableInteraction; after E978 runs, the result is false
        /// even with interaction enabled.
        /// </summary>
        public bool Script_0x10000000000260AZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = (aGlobalVariablesState.Gates.andrea_room_door && aGlobalVariablesState.GameState.enableInteraction);
            return (result);
        }
        /// <summary>
        /// Shares ID 260A with the click condition above and clears showCharacter. It reads
        /// nothing, so it does not recheck that condition.
        /// </summary>
        public void Script_0x10000000000260AZoneConditionFeatureOnClickInstruction(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.showCharacter = false;
        }
        public bool Script_0x100000000002A98ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.GameState.enableInteraction;
            return (result);
        }
        public bool Script_0x100000000002AC1ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.GameState.enableInteraction;
            return (result);
        }
        public bool Script_0x100000000002AD2ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.GameState.enableInteraction;
            return (result);
        }
        public bool Script_0x100000000002952ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.GameState.enableInteraction;
            return (result);
        }
        /// <summary>
        /// True only when cuffie is false and enableInteraction is true. If cuffie is true it
        /// returns false at once, without reading enableInteraction.
        /// </summary>
        public bool Script_0x100000000003408ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = (aGlobalVariablesState.Inventario.cuffie == false && aGlobalVariablesState.GameState.enableInteraction);
            return (result);
        }
        /// <summary>
        /// The Interazioni checks from here (nasoMaiale, scrittaMuroBagno and termosifone) return
        /// true while their flag is false and do not read enableInteraction. Clearing
        /// enableInteraction leaves them true until their own flag becomes true.
        /// </summary>
        public bool Script_0x1000000000083C2ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Interazioni.nasoMaiale == false;
            return (result);
        }
        public bool Script_0x1000000000083CEZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Interazioni.scrittaMuroBagno == false;
            return (result);
        }
        public bool Script_0x1000000000083DCZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Interazioni.termosifone == false;
            return (result);
        }
        /// <summary>
        /// Uses &lt; 2 rather than == 0, so both 0 and 1 return true and only 2 or more returns
        /// false.
        /// </summary>
        public bool Script_0x1000000000083E7ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Quest.QST_09_MinigameDea < 2;
            return (result);
        }
        /// <summary>
        /// Reads Gates.bagnofemmine_porta_aperta, which is a different flag from the
        /// bagnofemminile_enter_door that F5B9 sets. Opening that gate does not change this result,
        /// and no method here writes this one.
        /// </summary>
        public bool Script_0x1000000000083F1ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Gates.bagnofemmine_porta_aperta;
            return (result);
        }
        /// <summary>
        /// Reads segreteria_exitdoor, which is separate from the segreteria_enter_door read by
        /// B3AA; neither is written here.
        /// </summary>
        public bool Script_0x10000000000C19BZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Gates.segreteria_exitdoor;
            return (result);
        }
        /// <summary>
        /// Same test as E950: true for QST_04_TornaDaIrene 2 and QST_05_TrovaSgabuzzino 0, and
        /// false once E94E sets the latter to 1. C6DF repeats it, so all three switch off together.
        /// </summary>
        public bool Script_0x10000000000C6CAZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = ((aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 0));
            return (result);
        }
        /// <summary>
        /// Adds two Interazioni flags to the E950 test, and all four must hold. With
        /// QST_04_TornaDaIrene 2, pcIreneClassico true, notadirettore false and
        /// QST_05_TrovaSgabuzzino 0, it returns false because the chain stops at notadirettore.
        /// </summary>
        public bool Script_0x10000000000C6D5ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = ((((aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && aGlobalVariablesState.Interazioni.pcIreneClassico) && aGlobalVariablesState.Interazioni.notadirettore) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 0));
            return (result);
        }
        public bool Script_0x10000000000C6DFZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = ((aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 0));
            return (result);
        }
        /// <summary>
        /// Both this and B398 return outside_school_door, so the two zones open and close together.
        /// </summary>
        public bool Script_0x10000000000579FZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Gates.outside_school_door;
            return (result);
        }
        /// <summary>
        /// Needs QST_10_VaiALettoFineGiorno1 at 2, QST_11_TrovaAulaScienze at 0 and
        /// aula_scienze_door false. 9FD7 writes the door as false but also sets
        /// QST_11_TrovaAulaScienze to 2, so this stays false after that expression runs.
        /// </summary>
        public bool Script_0x10000000000A174ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = ((aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 2) && ((aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 0) && (aGlobalVariablesState.Gates.aula_scienze_door == false)));
            return (result);
        }
        /// <summary>
        /// Reads aulascienze_enter_door, which is separate from the aula_scienze_door tested above;
        /// no method here writes it.
        /// </summary>
        public bool Script_0x10000000000B0D9ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Gates.aulascienze_enter_door;
            return (result);
        }
        public bool Script_0x10000000000B398ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Gates.outside_school_door;
            return (result);
        }
        /// <summary>
        /// Returns caffetteria_enter_door, which E94E and F5B9 both set to true; nothing here sets
        /// it back to false.
        /// </summary>
        public bool Script_0x10000000000B3A1ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Gates.caffetteria_enter_door;
            return (result);
        }
        public bool Script_0x10000000000B3AAZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Gates.segreteria_enter_door;
            return (result);
        }
        /// <summary>
        /// Returns bagnofemminile_enter_door, which only F5B9 sets among these methods.
        /// </summary>
        public bool Script_0x10000000000B3B3ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = aGlobalVariablesState.Gates.bagnofemminile_enter_door;
            return (result);
        }
        /// <summary>
        /// All three parts must hold: QST_04_TornaDaIrene at 2, QST_05_TrovaSgabuzzino exactly 1
        /// and QST_06_TrovaLaBenda below 2. For example, 2, 1, 1 gives true and 2, 1, 2 gives
        /// false. E94E writes that 1, so this can turn true just as E950 and C6CA turn false.
        /// </summary>
        public bool Script_0x100000000006237ZoneConditionFeatureClickCondition(ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            bool result = (((aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 1)) && (aGlobalVariablesState.Quest.QST_06_TrovaLaBenda < 2));
            return (result);
        }
    }
}
