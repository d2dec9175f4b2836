namespace Articy.LanveNor.GlobalVariables
{
    [global::Articy.Unity.ArticyCodeGenerationHashAttribute(638338221220365665L)]
    public partial class ArticyScriptFragments : global::Articy.Unity.Interfaces.BaseScriptFragments, global::UnityEngine.ISerializationCallbackReceiver
    {
        // Fragment in r_zainetto_1.0
        // Original Script: Scriptable Variables.orologio = "pomeriggio.png"
        public void Script_0x100000000006A49Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The clock value is an image file name held as a string. 80, 143, 159, 166 and 687
            // assign the other values, and a typo only shows up at run time.
            aGlobalVariablesState.GameState.orologio = "pomeriggio.png";
        }

        // Fragment in r_zainetto_1.8
        // Original Script: Scriptable Variables.limetta = false; Scriptable Variables.scalpello = true; Scriptable Variables.cerotti = true
        public void Script_0x100000000007A74Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Trades limetta for two other items. Clearing limetta here affects which bathroom
            // condition (537-582) matches later.
            aGlobalVariablesState.Inventario.limetta = false;
            aGlobalVariablesState.Inventario.scalpello = true;
            aGlobalVariablesState.Inventario.cerotti = true;
        }

        // Fragment in r_zainetto_7.0
        // Original Script: Scriptable Variables.sam_ConversazioneAttiva
        public bool Script_0x10000000000B809VariableBindingFeatureVariableName(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This binding returns the flag as is; the fragments at 37, 44, 51 and 58 follow the
            // same shape for the other chats.
            return aGlobalVariablesState.Chat.sam_ConversazioneAttiva;
        }

        // Fragment in r_zainetto_7.1
        // Original Script: Scriptable Variables.morgan_ConversazioneAttiva
        public bool Script_0x10000000000B8E3VariableBindingFeatureVariableName(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Chat.morgan_ConversazioneAttiva;
        }

        // Fragment in r_zainetto_7.2
        // Original Script: Scriptable Variables.riccardo_ConversazioneAttiva
        public bool Script_0x10000000000DBD3VariableBindingFeatureVariableName(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Chat.riccardo_ConversazioneAttiva;
        }

        // Fragment in r_zainetto_7.3
        // Original Script: Scriptable Variables.mattia_ConversazioneAttiva
        public bool Script_0x10000000000DC1FVariableBindingFeatureVariableName(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Chat.mattia_ConversazioneAttiva;
        }

        // Fragment in r_zainetto_7.4
        // Original Script: Scriptable Variables.she_ConversazioneAttiva
        public bool Script_0x10000000000DC6BVariableBindingFeatureVariableName(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Chat.she_ConversazioneAttiva;
        }

        // Fragment in r_casa_esterno_1.2
        // Original Script: Scriptable Variables.cutAndreaInClasse = true
        public void Script_0x100000000005173Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Cutscenes.cutAndreaInClasse = true;
        }

        // Fragment in r_mappa_vari_13.0
        // Original Script: Scriptable Variables.QST_04_TornaDaIrene = 2; Scriptable Variables.mappaSegreteriaAttiva = false
        public void Script_0x1000000000051ADText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Moves QST_04 to 2 and hides the office marker on the map in the same step. It
            // matches the write at 297, which also sets 2.
            aGlobalVariablesState.Quest.QST_04_TornaDaIrene = 2;
            aGlobalVariablesState.VariabiliAppTelefono.mappaSegreteriaAttiva = false;
        }

        // Fragment in r_mappa_vari_34.0
        // Original Script: Scriptable Variables.orologio = "notte.png"
        public void Script_0x1000000000092ADText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.orologio = "notte.png";
        }

        // Fragment in r_mappa_vari_46.0
        // Original Script: Scriptable Variables.QST_04_TornaDaIrene == 2
        public bool Script_0x10000000000DF1DText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Passes only at stage 2. Stage 1 is set at 289 and stage 2 at 72 and 297, so this is
            // false until one of those later fragments has run.
            return aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2;
        }

        // Fragment in r_nuovo_messaggio_13.1
        // Original Script: Scriptable Variables.sam_ChatAttiva>0
        public bool Script_0x10000000000B847Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The thresholds at 94, 101 and 108 are nested. For example, sam_ChatAttiva = 2 passes
            // >0 and >1 but fails >2. Raising the counter never makes an earlier threshold fail.
            return aGlobalVariablesState.Chat.sam_ChatAttiva > 0;
        }

        // Fragment in r_nuovo_messaggio_13.3
        // Original Script: Scriptable Variables.sam_ChatAttiva>1
        public bool Script_0x10000000000B855Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True only when the counter is at least 2.
            return aGlobalVariablesState.Chat.sam_ChatAttiva > 1;
        }

        // Fragment in r_nuovo_messaggio_13.5
        // Original Script: Scriptable Variables.sam_ChatAttiva>2
        public bool Script_0x10000000000E151Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // True only when the counter is at least 3.
            return aGlobalVariablesState.Chat.sam_ChatAttiva > 2;
        }

        // Fragment in r_nuovo_messaggio_14.1
        // Original Script: Scriptable Variables.morgan_ChatAttiva>0
        public bool Script_0x10000000000B8ECText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Chat.morgan_ChatAttiva > 0;
        }

        // Fragment in r_nuovo_messaggio_15.1
        // Original Script: Scriptable Variables.riccardo_ChatAttiva>0
        public bool Script_0x10000000000DC1AText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Chat.riccardo_ChatAttiva > 0;
        }

        // Fragment in r_nuovo_messaggio_19.1
        // Original Script: Scriptable Variables.mattia_ChatAttiva>0
        public bool Script_0x10000000000DC61Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Chat.mattia_ChatAttiva > 0;
        }

        // Fragment in r_nuovo_messaggio_20.1
        // Original Script: Scriptable Variables.she_ChatAttiva>0
        public bool Script_0x10000000000DCADText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Chat.she_ChatAttiva > 0;
        }

        // Fragment in r_notifica_5.0
        // Original Script: Scriptable Variables.orologio = "mattina.png"
        public void Script_0x100000000000CF6Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The same value is assigned at 159 and 166, so reaching any of these nodes leaves the
            // clock in the same state.
            aGlobalVariablesState.GameState.orologio = "mattina.png";
        }

        // Fragment in r_notifica_5.1
        // Original Script: Scriptable Variables.targetNotificaAttiva = true; Scriptable Variables.targetInterazioneAttuale = "S1_PrimaNotifica"; Scriptable Variables.targetTastoChiudiAbilitato = false
        public void Script_0x100000000000D09Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The notification is raised with the close button disabled (152). Fragments 231, 238
            // and 712 re-enable it later, so the player cannot dismiss the target panel until one
            // of those runs.
            aGlobalVariablesState.VariabiliAppTelefono.targetNotificaAttiva = true;
            // This string is the current interaction key for the target app. It is a plain string,
            // so a misspelling compiles without error.
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "S1_PrimaNotifica";
            // Disabling the close button here relies on a later fragment turning it back on;
            // removing that later write would leave the panel with the button disabled.
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }

        // Fragment in r_notifica_11.3
        // Original Script: Scriptable Variables.orologio = "mattina.png"
        public void Script_0x10000000000D80DText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.orologio = "mattina.png";
        }

        // Fragment in r_notifica_11.5
        // Original Script: Scriptable Variables.orologio = "mattina.png"
        public void Script_0x10000000000D81CText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.orologio = "mattina.png";
        }

        // Fragment in r_personaggio_e_mappa_12.0
        // Original Script: Scriptable Variables.showCharacter = true; Scriptable Variables.telefono = true
        public void Script_0x100000000003175Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.showCharacter = true;
            aGlobalVariablesState.Inventario.telefono = true;
        }

        // Fragment in r_personaggio_e_mappa_14.1
        // Original Script: Scriptable Variables.targetTastoInizializzaAbilitato = true; Scriptable Variables.targetInterazioneAttuale = "S1_Inizializza"
        public void Script_0x10000000000D82DText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoInizializzaAbilitato = true;
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "S1_Inizializza";
        }

        // Fragment in r_personaggio_e_mappa_16.0
        // Original Script: Scriptable Variables.jeans = true
        public void Script_0x100000000002D50Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.jeans = true;
        }

        // Fragment in r_personaggio_e_mappa_19.3
        // Original Script: Scriptable Variables.cuffie = true; Scriptable Variables.cuffie = true
        public void Script_0x10000000000341CText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Inventario.cuffie = true;
            // The source script names cuffie twice, and here the two names resolve to two
            // different variable sets, Inventario and Interazioni. Both writes are needed.
            // Collapsing them into one would leave either the item or the interaction flag unset.
            aGlobalVariablesState.Interazioni.cuffie = true;
        }

        // Fragment in r_vicinoscuolapalestra_1.1
        // Original Script: Scriptable Variables.caffetteria_enter_door = false
        public void Script_0x1000000000039ADText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Gates.caffetteria_enter_door = false;
        }

        // Fragment in r_vicinoscuolapalestra_6.3
        // Original Script: Scriptable Variables.newsNotificaAttiva = true; Scriptable Variables.newsAppAttiva = true; Scriptable Variables.newsInterazioneAttuale = "Giorno1"; Scriptable Variables.openPhoneApp = 1; Scriptable Variables.newsNumeroNotizie = 1; Scriptable Variables.newsNumeroNotizieLette = 0; Scriptable Variables.newsIndiceNotiziaAttuale = 1
        public void Script_0x100000000004408Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.newsNotificaAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.newsAppAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale = "Giorno1";
            // openPhoneApp is an integer tutorial step, not a boolean, so it is set to 1 rather
            // than true.
            aGlobalVariablesState.Tutorial.openPhoneApp = 1;
            // The news counters start consistent: one item, none read, current index 1. Later
            // fragments that add news should keep the read count and the index within the total.
            aGlobalVariablesState.VariabiliAppTelefono.newsNumeroNotizie = 1;
            aGlobalVariablesState.VariabiliAppTelefono.newsNumeroNotizieLette = 0;
            aGlobalVariablesState.VariabiliAppTelefono.newsIndiceNotiziaAttuale = 1;
        }

        // Fragment in r_vicinoscuolapalestra_9.0
        // Original Script: Scriptable Variables.showCharacter = false
        public void Script_0x1000000000058B1Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.showCharacter = false;
        }

        // Fragment in r_vicinoscuolapalestra_13.1
        // Original Script: Scriptable Variables.targetTastoChiudiAbilitato = true
        public void Script_0x100000000003AF2Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }

        // Fragment in r_vicinoscuolapalestra_27.2
        // Original Script: Scriptable Variables.targetTastoChiudiAbilitato = true
        public void Script_0x100000000003AF9Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }

        // Fragment in r_vicinoscuolapalestra_67.4
        // Original Script: Scriptable Variables.showCharacter = true; Scriptable Variables.outside_school_door = false
        public void Script_0x100000000003B50Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.showCharacter = true;
            // Showing the character and closing the school door gate happen together.
            aGlobalVariablesState.Gates.outside_school_door = false;
        }

        // Fragment in r_vicinoscuolapalestra_79.0
        // Original Script: Scriptable Variables.orariolezioni = true; Scriptable Variables.telefono = false; Scriptable Variables.cuffie = false
        public void Script_0x1000000000044E4Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Inventario.orariolezioni = true;
            // The phone and headphones are taken out of the inventory here and given back at
            // 764-765. Any path between those two fragments runs without them.
            aGlobalVariablesState.Inventario.telefono = false;
            aGlobalVariablesState.Inventario.cuffie = false;
        }

        // Fragment in r_vicinoscuolapalestra_93.0
        // Original Script: Scriptable Variables.targetNotificaAttiva = true; Scriptable Variables.targetInterazioneAttuale = "S5_TargetDesiderioPaura"; Scriptable Variables.targetTastoChiudiAbilitato = false; Scriptable Variables.mappaSegreteriaAttiva = false; Scriptable Variables.segreteria_enter_door = false
        public void Script_0x100000000004CACText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetNotificaAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "S5_TargetDesiderioPaura";
            // Same pattern as 150-152: a new target notification with the close button disabled.
            // This fragment also hides the map marker and closes the office entrance gate.
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
            aGlobalVariablesState.VariabiliAppTelefono.mappaSegreteriaAttiva = false;
            aGlobalVariablesState.Gates.segreteria_enter_door = false;
        }

        // Fragment in r_vicinoscuolapalestra_96.3
        // Original Script: Scriptable Variables.cuffieNotifica = true
        public void Script_0x100000000005128Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.cuffieNotifica = true;
        }

        // Fragment in r_vicinoscuolapalestra_99.1
        // Original Script: Scriptable Variables.targetTastoChiudiAbilitato = false
        public void Script_0x100000000005C7CText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }

        // Fragment in r_vicinoscuolapalestra_104.0
        // Original Script: Scriptable Variables.mappaAppAttiva = true; Scriptable Variables.mappaSegreteriaAttiva = true; Scriptable Variables.QST_04_TornaDaIrene = 1; Scriptable Variables.enableInteraction = true
        public void Script_0x10000000000515CText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.mappaAppAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaSegreteriaAttiva = true;
            // Stage 1 of QST_04. The condition at 87 stays false until a fragment that sets 2
            // runs.
            aGlobalVariablesState.Quest.QST_04_TornaDaIrene = 1;
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        // Fragment in r_vicinoscuolapalestra_106.3
        // Original Script: Scriptable Variables.QST_04_TornaDaIrene = 2; Scriptable Variables.enableInteraction = true; Scriptable Variables.segreteria_exitdoor = false
        public void Script_0x100000000005181Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Sets the same stage as 72, so either path satisfies the check at 87.
            aGlobalVariablesState.Quest.QST_04_TornaDaIrene = 2;
            aGlobalVariablesState.GameState.enableInteraction = true;
            aGlobalVariablesState.Gates.segreteria_exitdoor = false;
        }

        // Fragment in r_vicinoscuolapalestra_144.2
        // Original Script: Scriptable Variables.pcIreneClassico = true
        public void Script_0x100000000006DD5Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.pcIreneClassico = true;
        }

        // Fragment in r_vicinoscuolapalestra_144.4
        // Original Script: Scriptable Variables.pennausb = false
        public void Script_0x100000000006DF9Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Inventario.pennausb = false;
        }

        // Fragment in r_vicinoscuolapalestra_144.52
        // Original Script: Scriptable Variables.pennausb = false
        public void Script_0x10000000000C653Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Inventario.pennausb = false;
        }

        // Fragment in r_vicinoscuolapalestra_147.1
        // Original Script: Scriptable Variables.unicorno = true; Scriptable Variables.segreteria_exitdoor = true
        public void Script_0x100000000006E0EText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The interaction flag and the office exit gate are set together.
            aGlobalVariablesState.Interazioni.unicorno = true;
            aGlobalVariablesState.Gates.segreteria_exitdoor = true;
        }

        // Fragment in r_vicinoscuolapalestra_153.31
        // Original Script: Scriptable Variables.notadirettore = true
        public void Script_0x10000000000C5EBText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.notadirettore = true;
        }

        // Fragment in r_vicinoscuolapalestra_155.2
        // Original Script: Scriptable Variables.pchacker = true
        public void Script_0x10000000000C61CText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.pchacker = true;
        }

        // Fragment in r_vicinoscuolapalestra_157.43
        // Original Script: Scriptable Variables.ologramma = true
        public void Script_0x10000000000C643Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.ologramma = true;
        }

        // Fragment in r_vicinoscuolapalestra_157.62
        // Original Script: Scriptable Variables.simboloblueufficio = true
        public void Script_0x10000000000C6B0Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.simboloblueufficio = true;
        }

        // Fragment in r_mappa_vari_17.1
        // Original Script: Scriptable Variables.targetInterazioneAttuale = "TargetMissione1"; Scriptable Variables.targetTastoChiudiAbilitato = false; Scriptable Variables.targetNotificaAttiva = true; Scriptable Variables.segreteria_enter_door = false; Scriptable Variables.caffetteria_enter_door = false
        public void Script_0x1000000000051EDText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale = "TargetMissione1";
            // Again the close button is disabled while the new target interaction is shown. The
            // order of these assignments does not matter because they are independent fields.
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
            aGlobalVariablesState.VariabiliAppTelefono.targetNotificaAttiva = true;
            aGlobalVariablesState.Gates.segreteria_enter_door = false;
            aGlobalVariablesState.Gates.caffetteria_enter_door = false;
        }

        // Fragment in r_corridoio_primopiano_11.1
        // Original Script: Scriptable Variables.enableInteraction = true
        public void Script_0x1000000000061D6Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        // Fragment in r_corridoio_primopiano_11.9
        // Original Script: Scriptable Variables.QST_06_TrovaLaBenda = 1; Scriptable Variables.enableInteraction = true
        public void Script_0x100000000006942Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Stage 1 of QST_06 is also set at 404, so either node starts the quest. Stage 2 is
            // set at 390 together with picking up the item.
            aGlobalVariablesState.Quest.QST_06_TrovaLaBenda = 1;
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        // Fragment in r_corridoio_primopiano_11.6
        // Original Script: Scriptable Variables.benda = true; Scriptable Variables.QST_06_TrovaLaBenda = 2
        public void Script_0x1000000000069D1Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Inventario.benda = true;
            // Gives the item and completes the stage together, so the quest stage never runs ahead
            // of the inventory.
            aGlobalVariablesState.Quest.QST_06_TrovaLaBenda = 2;
        }

        // Fragment in r_corridoio_primopiano_11.10
        // Original Script: Scriptable Variables.bullismoattivo += 1
        public void Script_0x1000000000069A7Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Adds one on every pass, with no upper bound here, so repeated visits to this node
            // keep increasing bullismoattivo.
            aGlobalVariablesState.Indicatori.bullismoattivo += 1;
        }

        // Fragment in r_corridoio_primopiano_11.14
        // Original Script: Scriptable Variables.QST_06_TrovaLaBenda = 1; Scriptable Variables.enableInteraction = true
        public void Script_0x1000000000069B1Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Quest.QST_06_TrovaLaBenda = 1;
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        // Fragment in C_minigioco_49.1
        // Original Script: Scriptable Variables.paolo_FraseVera = true; Scriptable Variables.paolo_sifabendare = 1
        public void Script_0x1000000000073FFText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // paolo_FraseVera and paolo_sifabendare are set together here and at 427 and 450.
            // Fragments 465 and 472 set only the flag, so paolo_sifabendare keeps whatever value
            // it already had.
            aGlobalVariablesState.Minigame.paolo_FraseVera = true;
            aGlobalVariablesState.Minigame.paolo_sifabendare = 1;
        }

        // Fragment in C_minigioco_51.4
        // Original Script: Scriptable Variables.paolo_FraseVera = false
        public void Script_0x100000000007493Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Clears only the flag. paolo_sifabendare is not reset, so a 1 set earlier persists.
            aGlobalVariablesState.Minigame.paolo_FraseVera = false;
        }

        // Fragment in r_corridoio_primopiano_19.0
        // Original Script: Scriptable Variables.paolo_FraseVera = true; Scriptable Variables.paolo_sifabendare = 1
        public void Script_0x10000000000C891Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_FraseVera = true;
            aGlobalVariablesState.Minigame.paolo_sifabendare = 1;
        }

        // Fragment in r_corridoio_primopiano_19.7
        // Original Script: Scriptable Variables.paolo_AndreaRispostaCredo = true; Scriptable Variables.autolesionismo += 1
        public void Script_0x10000000000C8A0Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = true;
            // Increments on each pass, like the other indicator counters. The same node also
            // records the answer flag set at 443.
            aGlobalVariablesState.Indicatori.autolesionismo += 1;
        }

        // Fragment in r_corridoio_primopiano_19.9
        // Original Script: Scriptable Variables.paolo_AndreaRispostaCredo = true
        public void Script_0x10000000000C8D1Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = true;
        }

        // Fragment in r_corridoio_primopiano_20.3
        // Original Script: Scriptable Variables.paolo_FraseVera = true; Scriptable Variables.paolo_sifabendare = 1
        public void Script_0x10000000000C8FEText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_FraseVera = true;
            aGlobalVariablesState.Minigame.paolo_sifabendare = 1;
        }

        // Fragment in r_corridoio_primopiano_20.8
        // Original Script: Scriptable Variables.paolo_FraseVera = false
        public void Script_0x10000000000C933Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_FraseVera = false;
        }

        // Fragment in r_corridoio_primopiano_22.1
        // Original Script: Scriptable Variables.paolo_FraseVera = true
        public void Script_0x10000000000D107Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_FraseVera = true;
        }

        // Fragment in r_corridoio_primopiano_22.2
        // Original Script: Scriptable Variables.paolo_FraseVera = true
        public void Script_0x10000000000D10EText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_FraseVera = true;
        }

        // Fragment in r_correfinaleskiball_54.7
        // Original Script: Scriptable Variables.paolo_FraseVera = false
        public void Script_0x10000000000F597Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_FraseVera = false;
        }

        // Fragment in r_palestra_2.0
        // Original Script: Scriptable Variables.palestra_exit_door = true
        public void Script_0x1000000000078C2Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Gates.palestra_exit_door = true;
        }

        // Fragment in r_palestra_4.0
        // Original Script: Scriptable Variables.cynerexShowSkilltree = true; Scriptable Variables.sgabuzzino_exitdoor = true; Scriptable Variables.selectFirstSkill = 1
        public void Script_0x100000000007A44Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexShowSkilltree = true;
            aGlobalVariablesState.Gates.sgabuzzino_exitdoor = true;
            // selectFirstSkill is likewise an integer step set to 1.
            aGlobalVariablesState.Tutorial.selectFirstSkill = 1;
        }

        // Fragment in r_corridoio_primopiano_25.1
        // Original Script: Scriptable Variables.QST_07_TrovaBagnoFemminile = 1; Scriptable Variables.cuffieNotifica = true; Scriptable Variables.cuffieInteragibili = true; Scriptable Variables.mappaBagnoFAttiva = true; Scriptable Variables.enableInteraction = true; Scriptable Variables.bagnofemminile_enter_door = false; Scriptable Variables.mappaNotificaAttiva = true
        public void Script_0x100000000007990Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This fragment starts QST_07 and enables the matching map marker, the notification,
            // the headphone interaction and world interaction all at once. Splitting these
            // assignments across nodes could show the quest without its marker.
            aGlobalVariablesState.Quest.QST_07_TrovaBagnoFemminile = 1;
            aGlobalVariablesState.GameState.cuffieNotifica = true;
            aGlobalVariablesState.GameState.cuffieInteragibili = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaBagnoFAttiva = true;
            aGlobalVariablesState.GameState.enableInteraction = true;
            aGlobalVariablesState.Gates.bagnofemminile_enter_door = false;
            aGlobalVariablesState.VariabiliAppTelefono.mappaNotificaAttiva = true;
        }

        // Fragment in r_corridoio_primopiano_25.13
        // Original Script: Scriptable Variables.QST_07_TrovaBagnoFemminile = 2; Scriptable Variables.QST_08_CercaDea = 1
        public void Script_0x100000000007AF8Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Completing QST_07 and starting QST_08 happen in one step, so no state exists where
            // both are inactive between them.
            aGlobalVariablesState.Quest.QST_07_TrovaBagnoFemminile = 2;
            aGlobalVariablesState.Quest.QST_08_CercaDea = 1;
        }

        // Fragment in r_corridoio_primopiano_26.1
        // Original Script: Scriptable Variables.nasoMaiale = true
        public void Script_0x100000000007B1EText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.nasoMaiale = true;
        }

        // Fragment in r_corridoio_primopiano_26.29
        // Original Script: Scriptable Variables.scrittaMuroBagno = true
        public void Script_0x100000000007B26Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.scrittaMuroBagno = true;
        }

        // Fragment in r_corridoio_primopiano_26.30.0
        // Original Script: !Scriptable Variables.portaBagnoFemmine && !Scriptable Variables.limetta
        public bool Script_0x100000000007B2DText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This is one of four conditions over portaBagnoFemmine and limetta. The others are at
            // 551 (both true), 575 (door true, limetta false) and 582 (door false, limetta true).
            // Together they cover every combination, so exactly one of them is true for any state.
            // If one is edited, check the other three so no combination is left with no branch or
            // with two.
            return !aGlobalVariablesState.Interazioni.portaBagnoFemmine && !aGlobalVariablesState.Inventario.limetta;
        }

        // Fragment in r_corridoio_primopiano_26.30.0
        // Original Script: Scriptable Variables.portaBagnoFemmine = true
        public void Script_0x100000000007B2EText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Once this is set, the two conditions that require !portaBagnoFemmine (537 and 582)
            // can no longer pass. Later visits therefore go only through 551 or 575, depending on
            // limetta.
            aGlobalVariablesState.Interazioni.portaBagnoFemmine = true;
        }

        // Fragment in r_corridoio_primopiano_26.32.1
        // Original Script: Scriptable Variables.portaBagnoFemmine && Scriptable Variables.limetta
        public bool Script_0x100000000007B85Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This branch requires both the flag and the item. The paired fragment at 565-568 then
            // consumes limetta, after which only 575 can match.
            return aGlobalVariablesState.Interazioni.portaBagnoFemmine && aGlobalVariablesState.Inventario.limetta;
        }

        // Fragment in r_corridoio_primopiano_26.38.2
        // Original Script: Scriptable Variables.dea_limettaPassata
        public bool Script_0x100000000007B9FText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This is the exact negation of the condition at 596. If these two guard sibling
            // branches, one of them is always taken.
            return aGlobalVariablesState.Minigame.dea_limettaPassata;
        }

        // Fragment in r_corridoio_primopiano_26.38.2
        // Original Script: Scriptable Variables.bagnofemmine_porta_aperta = true; Scriptable Variables.QST_08_CercaDea = 2; Scriptable Variables.QST_09_MinigameDea = 1; Scriptable Variables.limetta = false
        public void Script_0x100000000007BA0Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The door flag and the two quest steps (QST_08 to 2, QST_09 to 1) change together.
            // Splitting them into separate fragments could leave the quest stages out of step with
            // the open door.
            aGlobalVariablesState.Gates.bagnofemmine_porta_aperta = true;
            aGlobalVariablesState.Quest.QST_08_CercaDea = 2;
            aGlobalVariablesState.Quest.QST_09_MinigameDea = 1;
            // Clearing limetta here is what moves later checks from 551 to 575. Without it, the
            // branch that opens the door could be taken again.
            aGlobalVariablesState.Inventario.limetta = false;
        }

        // Fragment in r_corridoio_primopiano_26.42.2
        // Original Script: Scriptable Variables.portaBagnoFemmine && !Scriptable Variables.limetta
        public bool Script_0x100000000007BAEText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Interazioni.portaBagnoFemmine && !aGlobalVariablesState.Inventario.limetta;
        }

        // Fragment in r_corridoio_primopiano_26.44.1
        // Original Script: !Scriptable Variables.portaBagnoFemmine && Scriptable Variables.limetta
        public bool Script_0x100000000007BC1Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            return !aGlobalVariablesState.Interazioni.portaBagnoFemmine && aGlobalVariablesState.Inventario.limetta;
        }

        // Fragment in r_corridoio_primopiano_26.44.1
        // Original Script: Scriptable Variables.portaBagnoFemmine = true
        public void Script_0x100000000007BC2Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.portaBagnoFemmine = true;
        }

        // Fragment in r_corridoio_primopiano_26.44.2
        // Original Script: !Scriptable Variables.dea_limettaPassata
        public bool Script_0x1000000000084D1Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This is the negation of 558; keep the two in agreement.
            return !aGlobalVariablesState.Minigame.dea_limettaPassata;
        }

        // Fragment in r_corridoio_primopiano_26.47
        // Original Script: Scriptable Variables.termosifone = true; Scriptable Variables.limetta = true
        public void Script_0x100000000007B47Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This is the only place in this file that sets limetta to true. Lines 21 and 568 set
            // it to false, so what the bathroom conditions see depends on which of these ran last.
            aGlobalVariablesState.Interazioni.termosifone = true;
            aGlobalVariablesState.Inventario.limetta = true;
        }

        // Fragment in r_corridoio_primopiano_39.9
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = false
        public void Script_0x100000000008522Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = false;
        }

        // Fragment in r_corridoio_primopiano_40.2
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = true; Scriptable Variables.dea_CadePezzoMaschera += 1
        public void Script_0x10000000000852EText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = true;
            // The belief branches (618, 626, 641, 656, 678) all add one to dea_CadePezzoMaschera.
            // The disbelief branches (611, 634, 649, 664, 671) leave it unchanged, so the counter
            // equals the number of belief answers given. Keep it that way when adding branches.
            aGlobalVariablesState.Minigame.dea_CadePezzoMaschera += 1;
        }

        // Fragment in r_corridoio_primopiano_40.7
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = true; Scriptable Variables.dea_CadePezzoMaschera += 1
        public void Script_0x10000000000857AText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = true;
            aGlobalVariablesState.Minigame.dea_CadePezzoMaschera += 1;
        }

        // Fragment in r_corridoio_primopiano_40.9
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = false
        public void Script_0x100000000008580Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = false;
        }

        // Fragment in r_corridoio_primopiano_40.9.5
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = true; Scriptable Variables.dea_CadePezzoMaschera += 1
        public void Script_0x1000000000085B8Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = true;
            aGlobalVariablesState.Minigame.dea_CadePezzoMaschera += 1;
        }

        // Fragment in r_corridoio_primopiano_40.10
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = false
        public void Script_0x1000000000085C4Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = false;
        }

        // Fragment in r_corridoio_primopiano_40.13
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = true; Scriptable Variables.dea_CadePezzoMaschera += 1
        public void Script_0x10000000000860EText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = true;
            aGlobalVariablesState.Minigame.dea_CadePezzoMaschera += 1;
        }

        // Fragment in r_corridoio_primopiano_40.15
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = false
        public void Script_0x10000000000861AText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = false;
        }

        // Fragment in r_corridoio_primopiano_43.1
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = false
        public void Script_0x10000000000864AText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = false;
        }

        // Fragment in r_corridoio_primopiano_43.3
        // Original Script: Scriptable Variables.dea_CredeAdAndrea = true; Scriptable Variables.dea_CadePezzoMaschera += 1
        public void Script_0x100000000008650Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.dea_CredeAdAndrea = true;
            aGlobalVariablesState.Minigame.dea_CadePezzoMaschera += 1;
        }

        // Fragment in r_mappa_vari_23.0
        // Original Script: Scriptable Variables.andrea_room_door = false; Scriptable Variables.orologio = "notte.png"
        public void Script_0x10000000000D5CFText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Gates.andrea_room_door = false;
            // Closes the room door and switches the clock in the same fragment.
            aGlobalVariablesState.GameState.orologio = "notte.png";
        }

        // Fragment in r_corridoio_primopiano_45.66
        // Original Script: Scriptable Variables.cynerexShowSkilltree = false; Scriptable Variables.targetTastoChiudiAbilitato = false; Scriptable Variables.cynerexNotificaAttiva = true; Scriptable Variables.cynerexInterazioneAttuale = "S9.5_SECONDO SKILL TREE DI DEA"; Scriptable Variables.cynerexPulsanteHomeAttivo = false
        public void Script_0x100000000009273Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // The skill tree is hidden while the new notification is pushed and shown again at
            // 705. This fragment also disables the home button, and no fragment in this file turns
            // it back on.
            aGlobalVariablesState.VariabiliAppTelefono.cynerexShowSkilltree = false;
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
            aGlobalVariablesState.VariabiliAppTelefono.cynerexNotificaAttiva = true;
            // Interaction key text; it must match character for character, spaces included,
            // whatever compares against it.
            aGlobalVariablesState.VariabiliAppTelefono.cynerexInterazioneAttuale = "S9.5_SECONDO SKILL TREE DI DEA";
            aGlobalVariablesState.VariabiliAppTelefono.cynerexPulsanteHomeAttivo = false;
        }

        // Fragment in r_corridoio_primopiano_45.69
        // Original Script: Scriptable Variables.cynerexShowSkilltree = true
        public void Script_0x100000000009287Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.cynerexShowSkilltree = true;
        }

        // Fragment in r_corridoio_primopiano_45.71
        // Original Script: Scriptable Variables.targetTastoChiudiAbilitato = true; Scriptable Variables.enableInteraction = false
        public void Script_0x1000000000092D2Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Re-enables the close button and turns off world interaction in one step.
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
            aGlobalVariablesState.GameState.enableInteraction = false;
        }

        // Fragment in r_corridoio_primopiano_52.1
        // Original Script: Scriptable Variables.enableInteraction = false
        public void Script_0x10000000000DF25Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.enableInteraction = false;
        }

        // Fragment in r_corridoio_primopiano_57.2
        // Original Script: Scriptable Variables.EndGame
        public bool Script_0x10000000000EE22Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This branch condition reads EndGame. This file never sets EndGame; it only reads it.
            return aGlobalVariablesState.GameState.EndGame;
        }

        // Fragment in r_corridoio_primopiano_57.2
        // Original Script: Scriptable Variables.EndGameShowCredits = true
        public void Script_0x10000000000EE23Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // Shows the credits. It runs in the same node as the EndGame condition at 727.
            aGlobalVariablesState.GameState.EndGameShowCredits = true;
        }

        // Fragment in r_corridoio_primopiano_62.0
        // Original Script: Scriptable Variables.sam_UltimoMessaggio = "Dirselo ORA, poi dopo ancora, dimenticando TI amerò. E ogni tuo abbraccio sarà un dono...anche se in fondo sarò solo. Provo a dimenticare perchè convivere col ricordo è come convivere con te, con la tua felpa addosso, con le tue cuffie che strappavo via per cantare con te"
        public void Script_0x10000000000E125Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            // This and 748 overwrite the same field, so the last message is whichever of the two
            // fragments ran most recently.
            aGlobalVariablesState.Chat.sam_UltimoMessaggio = "Dirselo ORA, poi dopo ancora, dimenticando TI amerò. E ogni tuo abbraccio sarà un dono...anche se in fondo sarò solo. Provo a dimenticare perchè convivere col ricordo è come convivere con te, con la tua felpa addosso, con le tue cuffie che strappavo via per cantare con te";
        }

        // Fragment in r_corridoio_primopiano_62.1
        // Original Script: Scriptable Variables.sam_UltimoMessaggio = "Ho capito, quello che abbiamo avuto per te deve avere costanza, deve esserci tutti i giorni. Io non sono capace. Non so se merito l'amore, non credo di sapere che cazzo significa. Forse tornerò, ma quando anche tu deciderai se sei innamorato di me o della mia idea."
        public void Script_0x10000000000E89FText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Chat.sam_UltimoMessaggio = "Ho capito, quello che abbiamo avuto per te deve avere costanza, deve esserci tutti i giorni. Io non sono capace. Non so se merito l'amore, non credo di sapere che cazzo significa. Forse tornerò, ma quando anche tu deciderai se sei innamorato di me o della mia idea.";
        }

        // Fragment in r_corridoio_primopiano_130.2
        // Original Script: Scriptable Variables.simboloTargetFoglioOrarioLezioniTrovato = true
        public void Script_0x1000000000044FEText(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.simboloTargetFoglioOrarioLezioniTrovato = true;
        }

        // Fragment in r_corridoio_primopiano_146.4
        // Original Script: Scriptable Variables.segreteria_exitdoor = true; Scriptable Variables.segreteria_enter_door = false; Scriptable Variables.telefono = true; Scriptable Variables.cuffie = true
        public void Script_0x100000000004543Text(global::Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, global::Articy.Unity.IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Gates.segreteria_exitdoor = true;
            aGlobalVariablesState.Gates.segreteria_enter_door = false;
            // Restores the items removed at 254-255 and flips the office gates in the same step.
            aGlobalVariablesState.Inventario.telefono = true;
            aGlobalVariablesState.Inventario.cuffie = true;
        }
    }
}
