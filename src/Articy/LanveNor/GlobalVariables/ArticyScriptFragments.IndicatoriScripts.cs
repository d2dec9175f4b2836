/*
 * Holds Articy script fragments as methods of the partial ArticyScriptFragments class. Each method
 * receives the shared ArticyGlobalVariables state and either returns a Boolean condition or writes
 * values into that state. The conditions read quest stages, interaction flags, chat choices and
 * phone-app strings, and combine them with && and ||. The void methods set flags, overwrite
 * strings, or add to counters. No method calls another, so they affect each other only through the
 * state object, and for a variable written by several fragments the last write wins. For example,
 * Script_0x1000000000063D4Text writing 2 to QST_05_TrovaSgabuzzino makes the QST_05 == 1 test in
 * Script_0x100000000006411Text false.
 */
using Articy.LanveNor;
using Articy.LanveNor.GlobalVariables;
using Articy.Unity;
using Articy.Unity.Interfaces;
using System;

namespace Articy.LanveNor.GlobalVariables
{
    public partial class ArticyScriptFragments: BaseScriptFragments
    {
        /// <summary>
        /// Returns true when at least one of four quest variables equals 1, and || stops reading at
        /// the first true operand. Example: QST_05 = 2, QST_07 = 0, QST_11 = 0, QST_16 = 1 gives
        /// false, false, false, true, so the result is true. If all four hold any other value, such
        /// as 0 or 2, the result is false.
        /// </summary>
        public Boolean Script_0x10000000000F4D3Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 1) || (aGlobalVariablesState.Quest.QST_07_TrovaBagnoFemminile == 1) || (aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 1) || (aGlobalVariablesState.Quest.QST_16_ParlaConBeatrice == 1));
        }

        /// <summary>
        /// All three comparisons must hold: QST_05_TrovaSgabuzzino at 1 while
        /// QST_03_TrovaSegreteria and QST_04_TornaDaIrene are at 2. Script_0x10000000000643EText
        /// needs QST_05 at 2, so the two conditions can never be true together. Running
        /// Script_0x1000000000063D4Text moves the state from this check toward that one.
        /// </summary>
        public Boolean Script_0x100000000006411Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 1) && (aGlobalVariablesState.Quest.QST_03_TrovaSegreteria == 2) && (aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2));
        }

        /// <summary>
        /// Requires four quest values at once, and &amp;&amp; stops at the first false one.
        /// Example: QST_04 = 2, QST_03 = 2, QST_05 = 2, QST_06 = 1 gives true. The same state with
        /// QST_06 = 2 gives false here, but it satisfies the QST_06 term of
        /// Script_0x10000000000EE56Text. QST_06 becomes 1 through Script_0x100000000006932Text or
        /// Script_0x10000000000699FText.
        /// </summary>
        public Boolean Script_0x10000000000643EText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Quest.QST_04_TornaDaIrene == 2) && (aGlobalVariablesState.Quest.QST_03_TrovaSegreteria == 2) && (aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino == 2) && (aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 1));
        }

        /// <summary>
        /// Writes 2 to Tutorial.clickToMove and turns interaction on. Script_0x100000000006108Text
        /// sets the interaction flag false, so its value depends on which of these ran last.
        /// </summary>
        public void Script_0x100000000002EA1Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Tutorial.clickToMove = 2;
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        /// <summary>
        /// Sets one Interazioni flag. No fragment in this class clears it, so repeated runs leave
        /// it true.
        /// </summary>
        public void Script_0x100000000002D1BText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.notebook = true;
        }

        /// <summary>
        /// Same pattern as the notebook fragment, applied to the poster flag.
        /// </summary>
        public void Script_0x100000000002D86Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.poster = true;
        }

        /// <summary>
        /// Opens the andrea_room_door gate by writing true; this is the only write to that gate
        /// among these fragments.
        /// </summary>
        public void Script_0x100000000002DA2Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Gates.andrea_room_door = true;
        }

        /// <summary>
        /// Setting libri to true feeds the seven cuffie/jeans/libri checks near the end of the
        /// class. It moves a state from a libri == false combination to its libri == true partner,
        /// for example from Script_0x10000000000F6D8Text to Script_0x10000000000F6E1Text.
        /// </summary>
        public void Script_0x100000000002DD8Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.libri = true;
        }

        /// <summary>
        /// Marks the openPhoneApp tutorial step with 2 and disables targetTastoChiudiAbilitato.
        /// Four other fragments set that flag back to true, so it reflects whichever of these ran
        /// most recently.
        /// </summary>
        public void Script_0x100000000006F5BText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Tutorial.openPhoneApp = 2;
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = false;
        }

        /// <summary>
        /// Sets one Interazioni flag to true and changes nothing else.
        /// </summary>
        public void Script_0x100000000003BECText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.studente2NOquest = true;
        }

        /// <summary>
        /// Besides setting studente3SIquest, it turns on the map app, its notification and the
        /// segreteria entry, and stores TrovaSegreteria in mappaInterazioneAttuale.
        /// Script_0x10000000000C055Text compares against exactly that string, so after this runs
        /// that check returns true until another write changes the string.
        /// </summary>
        public void Script_0x100000000003C32Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.studente3SIquest = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaAppAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaNotificaAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale = "TrovaSegreteria";
            aGlobalVariablesState.VariabiliAppTelefono.mappaSegreteriaAttiva = true;
        }

        /// <summary>
        /// Writes stage 1 of openPhoneAppMappa. Script_0x100000000006F75Text writes 2 to the same
        /// variable, and whichever ran last determines the stored value.
        /// </summary>
        public void Script_0x100000000006F6EText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Tutorial.openPhoneAppMappa = 1;
        }

        /// <summary>
        /// Advances openPhoneAppMappa to 2, sets segreteria_enter_door true and sets
        /// segreteria_exitdoor false. Script_0x10000000000C04EText writes false to
        /// segreteria_enter_door, so the final door state depends on the order these two run.
        /// </summary>
        public void Script_0x100000000006F75Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Tutorial.openPhoneAppMappa = 2;
            aGlobalVariablesState.Gates.segreteria_enter_door = true;
            aGlobalVariablesState.Gates.segreteria_exitdoor = false;
        }

        /// <summary>
        /// Resets both symbol-choice flags to false. Afterwards Script_0x100000000004D91Text and
        /// Script_0x100000000004D98Text, which return the negations of these flags, both return
        /// true.
        /// </summary>
        public void Script_0x10000000000487CText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.simboloDesiderioScelto = false;
            aGlobalVariablesState.GameState.simboloPauraScelto = false;
        }

        /// <summary>
        /// Sets only segreteria_enter_door, unlike Script_0x100000000006F75Text, which also changes
        /// segreteria_exitdoor and the map tutorial.
        /// </summary>
        public void Script_0x10000000000DE4FText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Gates.segreteria_enter_door = true;
        }

        /// <summary>
        /// Re-enables targetTastoChiudiAbilitato, which Script_0x100000000006F5BText sets false,
        /// and writes false to palestra_exit_door.
        /// </summary>
        public void Script_0x10000000000520CText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
            aGlobalVariablesState.Gates.palestra_exit_door = false;
        }

        /// <summary>
        /// The only fragment here that sets enableInteraction to false. Six others set it to true,
        /// so it stays false only until one of those runs.
        /// </summary>
        public void Script_0x100000000006108Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.enableInteraction = false;
        }

        /// <summary>
        /// Writing 2 to QST_05_TrovaSgabuzzino makes the QST_05 == 1 tests in
        /// Script_0x10000000000F4D3Text and Script_0x100000000006411Text false. It also satisfies
        /// the QST_05 == 2 test in Script_0x10000000000643EText.
        /// </summary>
        public void Script_0x1000000000063D4Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Quest.QST_05_TrovaSgabuzzino = 2;
        }

        /// <summary>
        /// Sets the sangue interaction flag; nothing here reads or clears it.
        /// </summary>
        public void Script_0x100000000009E2DText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.sangue = true;
        }

        /// <summary>
        /// Re-enables targetTastoChiudiAbilitato like Script_0x10000000000520CText, but the gate it
        /// closes is caffetteria_enter_door.
        /// </summary>
        public void Script_0x100000000007918Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
            aGlobalVariablesState.Gates.caffetteria_enter_door = false;
        }

        /// <summary>
        /// Stores the image file name metamattina.png in GameState.orologio, replacing any previous
        /// name, and turns interaction on.
        /// </summary>
        public void Script_0x10000000000DF8BText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.GameState.orologio = "metamattina.png";
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        /// <summary>
        /// C# string == compares by value, so this is true only when mappaInterazioneAttuale holds
        /// exactly TrovaSegreteria, the value Script_0x100000000003C32Text writes. A null string
        /// gives false without throwing.
        /// </summary>
        public Boolean Script_0x10000000000C055Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.VariabiliAppTelefono.mappaInterazioneAttuale == "TrovaSegreteria";
        }

        /// <summary>
        /// Overwrites riccardo_UltimoMessaggio with a fixed text, replacing any earlier content
        /// rather than appending to it.
        /// </summary>
        public void Script_0x10000000000DC15Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Chat.riccardo_UltimoMessaggio = "Sto in fissa amò, te quiero.";
        }

        /// <summary>
        /// Replaces mattia_UltimoMessaggio with a fixed text in the same way.
        /// </summary>
        public void Script_0x10000000000DC4EText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Chat.mattia_UltimoMessaggio = "Ciao Mattè, un bacione";
        }

        /// <summary>
        /// Replaces she_UltimoMessaggio with a fixed text, stored exactly as written.
        /// </summary>
        public void Script_0x10000000000DD07Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Chat.she_UltimoMessaggio = "Penserai a noi, in ogni letto dentro cui ti perderai con altri.Non ti cercherò più.";
        }

        /// <summary>
        /// Clears fumo. Script_0x1000000000043EEText, Script_0x100000000006A35Text and
        /// Script_0x10000000000746AText set it to true, so it holds whichever write came last.
        /// </summary>
        public void Script_0x1000000000043EAText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.fumo = false;
        }

        /// <summary>
        /// Sets fumo to true; the body matches Script_0x100000000006A35Text.
        /// </summary>
        public void Script_0x1000000000043EEText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.fumo = true;
        }

        public void Script_0x100000000006A35Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.fumo = true;
        }

        /// <summary>
        /// Sets studente1Noquest. Running this and Script_0x100000000003BADText in any order gives
        /// the same result, true.
        /// </summary>
        public void Script_0x100000000003BA5Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.studente1Noquest = true;
        }

        public void Script_0x100000000003BADText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Interazioni.studente1Noquest = true;
        }

        /// <summary>
        /// Adds 1 to bullismopassivo, so each run counts: from 0, two runs give 2.
        /// Script_0x100000000008556Text and others assign 1 instead, which would replace any total
        /// built here.
        /// </summary>
        public void Script_0x10000000000449AText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismopassivo += 1;
        }

        /// <summary>
        /// Adds 1 to bullismoattivo. Script_0x1000000000085FCText assigns 1 instead, so after that
        /// fragment runs the count restarts from 1.
        /// </summary>
        public void Script_0x1000000000044BAText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismoattivo += 1;
        }

        /// <summary>
        /// Returns true while simboloPauraScelto is false, for example right after
        /// Script_0x10000000000487CText resets it.
        /// </summary>
        public Boolean Script_0x100000000004D91Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return !aGlobalVariablesState.GameState.simboloPauraScelto;
        }

        /// <summary>
        /// The matching test for simboloDesiderioScelto; it is true while that flag is false.
        /// </summary>
        public Boolean Script_0x100000000004D98Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return !aGlobalVariablesState.GameState.simboloDesiderioScelto;
        }

        /// <summary>
        /// Lowers SaluteMentale.Attuale by one. Five more fragments below subtract the same amount,
        /// and their effects add up: starting at 10, running three of them once each leaves 7.
        /// </summary>
        public void Script_0x100000000004DB8Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.SaluteMentale.Attuale += -1;
        }

        public void Script_0x100000000004DBFText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.SaluteMentale.Attuale += -1;
        }

        public void Script_0x100000000004DC6Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.SaluteMentale.Attuale += -1;
        }

        public void Script_0x100000000004DCDText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.SaluteMentale.Attuale += -1;
        }

        public void Script_0x100000000004DD4Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.SaluteMentale.Attuale += -1;
        }

        public void Script_0x100000000004DDBText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.SaluteMentale.Attuale += -1;
        }

        /// <summary>
        /// Sets targetTastoChiudiAbilitato to true without touching any gate, unlike
        /// Script_0x10000000000520CText and Script_0x100000000007918Text.
        /// </summary>
        public void Script_0x100000000004E22Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }

        public void Script_0x100000000004E28Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.targetTastoChiudiAbilitato = true;
        }

        /// <summary>
        /// Turns on the map app and its segreteria entry, sets QST_04_TornaDaIrene to 1 and
        /// re-enables interaction. Script_0x100000000006411Text and Script_0x10000000000643EText
        /// test QST_04 for 2, so this write alone does not satisfy them. Unlike
        /// Script_0x100000000003C32Text, it does not write mappaInterazioneAttuale or the
        /// notification flag.
        /// </summary>
        public void Script_0x100000000005140Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.VariabiliAppTelefono.mappaAppAttiva = true;
            aGlobalVariablesState.VariabiliAppTelefono.mappaSegreteriaAttiva = true;
            aGlobalVariablesState.Quest.QST_04_TornaDaIrene = 1;
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        /// <summary>
        /// Adds 1 to autolesionismo. Script_0x10000000000D117Text assigns 1 instead, so a value of
        /// 3 drops to 1 when that fragment runs.
        /// </summary>
        public void Script_0x1000000000061C6Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.autolesionismo += 1;
        }

        /// <summary>
        /// The only write to AttacchiRabbia among these fragments; each run adds one.
        /// </summary>
        public void Script_0x1000000000068F9Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.AttacchiRabbia += 1;
        }

        /// <summary>
        /// Adds 1 to bullismoattivo, as Script_0x1000000000044BAText does.
        /// </summary>
        public void Script_0x100000000006912Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismoattivo += 1;
        }

        /// <summary>
        /// Sets QST_06_TrovaLaBenda to 1, the value Script_0x10000000000643EText requires, and
        /// re-enables interaction. Script_0x10000000000699FText performs the same two writes.
        /// </summary>
        public void Script_0x100000000006932Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Quest.QST_06_TrovaLaBenda = 1;
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        /// <summary>
        /// Marks pennausb as held in the inventory.
        /// </summary>
        public void Script_0x100000000006A04Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Inventario.pennausb = true;
        }

        public void Script_0x10000000000699FText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Quest.QST_06_TrovaLaBenda = 1;
            aGlobalVariablesState.GameState.enableInteraction = true;
        }

        /// <summary>
        /// Assigns empatia = 1 rather than adding, so a value of 3 becomes 1. The += 1 fragments
        /// below build on whatever value this leaves.
        /// </summary>
        public void Script_0x100000000007405Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.empatia = 1;
        }

        /// <summary>
        /// Raises two counters together, autolesionismo and empatia, each by 1.
        /// </summary>
        public void Script_0x100000000007422Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.autolesionismo += 1;
            aGlobalVariablesState.Indicatori.empatia += 1;
        }

        /// <summary>
        /// Sets the answer flag to true and adds 1 to empatia. Script_0x100000000007499Text sets
        /// the same flag without changing empatia.
        /// </summary>
        public void Script_0x10000000000744DText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = true;
            aGlobalVariablesState.Indicatori.empatia += 1;
        }

        /// <summary>
        /// Clears paolo_AndreaRispostaCredo and changes nothing else. The flag holds the last of
        /// the many true and false writes in these fragments.
        /// </summary>
        public void Script_0x100000000007456Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = false;
        }

        /// <summary>
        /// In one step, adds 1 to autolesionismo and sets fumo to true.
        /// </summary>
        public void Script_0x10000000000746AText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.autolesionismo += 1;
            aGlobalVariablesState.Indicatori.fumo = true;
        }

        public void Script_0x100000000007499Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = true;
        }

        /// <summary>
        /// Sets the answer flag to false while writing 1 to paolo_sifabendare. Several fragments
        /// write 1 there with the answer flag either true or false, so paolo_sifabendare alone does
        /// not show which answer was stored.
        /// </summary>
        public void Script_0x1000000000074A2Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = false;
            aGlobalVariablesState.Minigame.paolo_sifabendare = 1;
        }

        public void Script_0x1000000000074AFText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismoattivo += 1;
        }

        /// <summary>
        /// Makes three writes: the answer flag to true, paolo_sifabendare to 1, and empatia plus
        /// one.
        /// </summary>
        public void Script_0x1000000000074E4Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = true;
            aGlobalVariablesState.Minigame.paolo_sifabendare = 1;
            aGlobalVariablesState.Indicatori.empatia += 1;
        }

        public void Script_0x1000000000074EDText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = false;
        }

        /// <summary>
        /// Sets the answer flag to false and adds one to empatia.
        /// </summary>
        public void Script_0x10000000000752FText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = false;
            aGlobalVariablesState.Indicatori.empatia += 1;
        }

        /// <summary>
        /// Adds 2 to bullismoattivo rather than 1, so a value of 1 becomes 3. It also clears the
        /// answer flag and writes 1 to paolo_sifabendare.
        /// </summary>
        public void Script_0x100000000007538Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = false;
            aGlobalVariablesState.Indicatori.bullismoattivo += 2;
            aGlobalVariablesState.Minigame.paolo_sifabendare = 1;
        }

        public void Script_0x100000000007A0BText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.autolesionismo += 1;
        }

        public void Script_0x100000000007A10Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismoattivo += 1;
        }

        public void Script_0x10000000000C8A7Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = false;
        }

        /// <summary>
        /// Sets the answer flag to true and adds 1 to bullismoattivo.
        /// </summary>
        public void Script_0x10000000000C8DBText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = true;
            aGlobalVariablesState.Indicatori.bullismoattivo += 1;
        }

        public void Script_0x10000000000C90CText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismoattivo += 1;
        }

        public void Script_0x10000000000C921Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismoattivo += 1;
        }

        /// <summary>
        /// Unlike the += 1 updates elsewhere, this assigns 1 to autolesionismo, so an earlier total
        /// of 2 becomes 1. Its writes to the answer flag and paolo_sifabendare match
        /// Script_0x10000000000D11FText.
        /// </summary>
        public void Script_0x10000000000D117Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = true;
            aGlobalVariablesState.Minigame.paolo_sifabendare = 1;
            aGlobalVariablesState.Indicatori.autolesionismo = 1;
        }

        public void Script_0x10000000000D11FText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Minigame.paolo_AndreaRispostaCredo = true;
            aGlobalVariablesState.Minigame.paolo_sifabendare = 1;
        }

        /// <summary>
        /// Adds 1 to problemiAlimentari. Script_0x1000000000085DCText adds 2 and
        /// Script_0x100000000008676Text assigns 1, so order matters: from 0, adding 2 then
        /// assigning 1 leaves 1, while assigning 1 then adding 2 leaves 3.
        /// </summary>
        public void Script_0x10000000000851CText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.problemiAlimentari += 1;
        }

        /// <summary>
        /// Assigns 1 to bullismopassivo. From a prior value of 3 this gives 1, where
        /// Script_0x1000000000085D6Text would give 4.
        /// </summary>
        public void Script_0x100000000008556Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismopassivo = 1;
        }

        public void Script_0x10000000000856EText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.problemiAlimentari += 1;
        }

        public void Script_0x1000000000085ACText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismopassivo = 1;
        }

        public void Script_0x1000000000085D6Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismopassivo += 1;
        }

        /// <summary>
        /// Adds 2 in a single step; it is the only +2 to problemiAlimentari here.
        /// </summary>
        public void Script_0x1000000000085DCText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.problemiAlimentari += 2;
        }

        /// <summary>
        /// Assigns 1 to bullismoattivo, which replaces any total built by the += updates.
        /// </summary>
        public void Script_0x1000000000085FCText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismoattivo = 1;
        }

        /// <summary>
        /// Assigns 1 to both empatia and bullismopassivo, discarding the prior totals in each.
        /// </summary>
        public void Script_0x100000000008602Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.empatia = 1;
            aGlobalVariablesState.Indicatori.bullismopassivo = 1;
        }

        /// <summary>
        /// Assigns 1 to problemiAlimentari, replacing any sum from the += fragments.
        /// </summary>
        public void Script_0x100000000008676Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.problemiAlimentari = 1;
        }

        public void Script_0x100000000008719Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismopassivo += 1;
        }

        public void Script_0x100000000008727Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.problemiAlimentari += 1;
        }

        public void Script_0x10000000000D1CAText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Indicatori.bullismopassivo += 1;
        }

        /// <summary>
        /// Returns the Vertebra01_NERA_Skill_CarezzaPugno skill flag as is; no fragment here writes
        /// it.
        /// </summary>
        public Boolean Script_0x10000000000D1EEText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Skills.Vertebra01_NERA_Skill_CarezzaPugno;
        }

        /// <summary>
        /// Returns the Vertebra01_ORO_Skill_Specchiati skill flag directly, in the same way.
        /// </summary>
        public Boolean Script_0x10000000000D207Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return aGlobalVariablesState.Skills.Vertebra01_ORO_Skill_Specchiati;
        }

        /// <summary>
        /// True while sam_Chat01Scelta01 is 0 or 1. Any other value, including the 2 that
        /// Script_0x10000000000B820Text writes, gives false.
        /// </summary>
        public Boolean Script_0x10000000000B81FText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Chat.sam_Chat01Scelta01 == 0) || (aGlobalVariablesState.Chat.sam_Chat01Scelta01 == 1));
        }

        /// <summary>
        /// Writes 2, a value outside the 0 or 1 range that Script_0x10000000000B81FText accepts.
        /// </summary>
        public void Script_0x10000000000B820Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Chat.sam_Chat01Scelta01 = 2;
        }

        public Boolean Script_0x10000000000B825Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            // Like the Scelta01 check, this one accepts 0 or 1. Script_0x10000000000B826Text
            // writes 2, so this check returns false after that setter has run.
            return ((aGlobalVariablesState.Chat.sam_Chat01Scelta02 == 0) || (aGlobalVariablesState.Chat.sam_Chat01Scelta02 == 1));
        }

        public void Script_0x10000000000B826Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            // Writing 2 closes the gate in Script_0x10000000000B825Text, which accepts only 0 or
            // 1.
            aGlobalVariablesState.Chat.sam_Chat01Scelta02 = 2;
        }

        /// <summary>
        /// Sets QST_03_TrovaSegreteria to 1, re-enables interaction and closes
        /// segreteria_enter_door. Script_0x10000000000C05DText then moves QST_03 to 2, the value
        /// that Script_0x100000000006411Text and Script_0x10000000000643EText need.
        /// </summary>
        public void Script_0x10000000000C04EText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Quest.QST_03_TrovaSegreteria = 1;
            aGlobalVariablesState.GameState.enableInteraction = true;
            aGlobalVariablesState.Gates.segreteria_enter_door = false;
        }

        /// <summary>
        /// Moves QST_03_TrovaSegreteria to 2 and writes false to segreteria_exitdoor, which
        /// Script_0x100000000006F75Text and Script_0x10000000000C671Text also set false.
        /// </summary>
        public void Script_0x10000000000C05DText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Quest.QST_03_TrovaSegreteria = 2;
            aGlobalVariablesState.Gates.segreteria_exitdoor = false;
        }

        /// <summary>
        /// These seven checks each require one fixed combination of cuffie, jeans and libri, and no
        /// two share a combination, so for any state at most one of them is true. This one needs
        /// cuffie true, jeans false and libri true. A state with all three false matches none of
        /// them.
        /// </summary>
        public Boolean Script_0x10000000000F6F3Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Interazioni.cuffie == true) && (aGlobalVariablesState.Interazioni.jeans == false) && (aGlobalVariablesState.Interazioni.libri == true));
        }

        public Boolean Script_0x10000000000F6EAText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Interazioni.cuffie == false) && (aGlobalVariablesState.Interazioni.jeans == false) && (aGlobalVariablesState.Interazioni.libri == true));
        }

        public Boolean Script_0x10000000000F6E1Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Interazioni.cuffie == false) && (aGlobalVariablesState.Interazioni.jeans == true) && (aGlobalVariablesState.Interazioni.libri == true));
        }

        /// <summary>
        /// Needs cuffie false, jeans true and libri false. Running Script_0x100000000002DD8Text,
        /// which sets libri true, moves the match to Script_0x10000000000F6E1Text.
        /// </summary>
        public Boolean Script_0x10000000000F6D8Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Interazioni.cuffie == false) && (aGlobalVariablesState.Interazioni.jeans == true) && (aGlobalVariablesState.Interazioni.libri == false));
        }

        /// <summary>
        /// Only the state with all three flags true satisfies this check. Clearing any one of them
        /// moves the match to one of the other six.
        /// </summary>
        public Boolean Script_0x10000000000F6CFText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Interazioni.cuffie == true) && (aGlobalVariablesState.Interazioni.jeans == true) && (aGlobalVariablesState.Interazioni.libri == true));
        }

        public Boolean Script_0x10000000000F6C6Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Interazioni.cuffie == true) && (aGlobalVariablesState.Interazioni.jeans == true) && (aGlobalVariablesState.Interazioni.libri == false));
        }

        public Boolean Script_0x10000000000F6BDText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Interazioni.cuffie == true) && (aGlobalVariablesState.Interazioni.jeans == false) && (aGlobalVariablesState.Interazioni.libri == false));
        }

        /// <summary>
        /// String.Equals(string, string) compares ordinally and is case-sensitive. A null
        /// targetInterazionePrecedente returns false rather than throwing.
        /// </summary>
        public Boolean Script_0x10000000000E9A8Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return String.Equals(aGlobalVariablesState.VariabiliAppTelefono.targetInterazionePrecedente, "S17.2_MorganIlPagliaccio");
        }

        /// <summary>
        /// True only when QST_06_TrovaLaBenda is 2 and QST_07_TrovaBagnoFemminile is still 0. Once
        /// QST_07 becomes 1, this check is false and the QST_07 term of
        /// Script_0x10000000000F4D3Text becomes true.
        /// </summary>
        public Boolean Script_0x10000000000EE56Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Quest.QST_06_TrovaLaBenda == 2) && (aGlobalVariablesState.Quest.QST_07_TrovaBagnoFemminile == 0));
        }

        /// <summary>
        /// Needs QST_10_VaiALettoFineGiorno1 at 2 and QST_11_TrovaAulaScienze at 1. Whenever this
        /// is true, the QST_11 term of Script_0x10000000000F4D3Text is true too.
        /// </summary>
        public Boolean Script_0x10000000000EE5FText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return ((aGlobalVariablesState.Quest.QST_10_VaiALettoFineGiorno1 == 2) && (aGlobalVariablesState.Quest.QST_11_TrovaAulaScienze == 1));
        }

        /// <summary>
        /// Writes false only to segreteria_exitdoor and leaves the quest stages unchanged.
        /// </summary>
        public void Script_0x10000000000C671Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            aGlobalVariablesState.Gates.segreteria_exitdoor = false;
        }

        /// <summary>
        /// True when Giorno1 is in either the current or the previous news slot. Example: with
        /// Attuale Giorno2 and Precedente Giorno1, both this check and Script_0x1000000000041CCText
        /// are true, since each tests both slots.
        /// </summary>
        public Boolean Script_0x1000000000040D4Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return (String.Equals(aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale, "Giorno1") || String.Equals(aGlobalVariablesState.VariabiliAppTelefono.newsInterazionePrecedente, "Giorno1"));
        }

        /// <summary>
        /// The same two-slot test as the Giorno1 check, for Giorno2.
        /// </summary>
        public Boolean Script_0x1000000000041CCText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return (String.Equals(aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale, "Giorno2") || String.Equals(aGlobalVariablesState.VariabiliAppTelefono.newsInterazionePrecedente, "Giorno2"));
        }

        /// <summary>
        /// The same two-slot test, for Giorno3.
        /// </summary>
        public Boolean Script_0x1000000000041D0Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return (String.Equals(aGlobalVariablesState.VariabiliAppTelefono.newsInterazioneAttuale, "Giorno3") || String.Equals(aGlobalVariablesState.VariabiliAppTelefono.newsInterazionePrecedente, "Giorno3"));
        }

        /// <summary>
        /// An exact, case-sensitive match on the current target interaction.
        /// Script_0x10000000000428AText compares the same field with a different string, so the two
        /// can never both be true.
        /// </summary>
        public Boolean Script_0x100000000004286Text(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return String.Equals(aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale, "S1_PrimaNotifica");
        }

        public Boolean Script_0x10000000000428AText(Articy.LanveNor.GlobalVariables.ArticyGlobalVariables aGlobalVariablesState, IBaseScriptMethodProvider aMethodProvider)
        {
            return String.Equals(aGlobalVariablesState.VariabiliAppTelefono.targetInterazioneAttuale, "S2_Presentazione");
        }
    }
}
