/*
 * Loads MainScene on top of whichever scene this component starts in, and writes a fixed set of
 * Articy global variables that match that starting scene. Start checks the active scene's name.
 * Outside MainScene it runs LoadMainSceneAsync, which loads MainScene additively and waits for it
 * to finish. It then writes the preset from ApplySpecificSceneSettings for the still-active
 * starting scene, makes MainScene active and publishes a player UI message. Inside MainScene no
 * preset is written. Both paths end in ApplySettings, which waits 0.2 seconds and raises
 * onSettingsApplied, so listeners run after any preset writes.
 */
using System.Collections;
using Articy.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using PubSubSystem;


/// <summary>
/// Does all its work from Unity's Start callback. Its effects are writes to
/// ArticyDatabase.DefaultGlobalVariables, PubSub messages, a change of the active scene, and the
/// onSettingsApplied event.
/// </summary>
public class SceneSettings : MonoBehaviour
{
    /// <summary>
    /// Raised by ApplySettings about 0.2 seconds after Start, or, when MainScene is loaded here,
    /// about 0.2 seconds after the location preset is written.
    /// </summary>
    public UnityEvent onSettingsApplied;

    /// <summary>
    /// Unity calls Start once per component, before its first Update, so the branch below is chosen
    /// a single time from whatever scene Unity reports as active at that moment.
    /// </summary>
    private void Start()
    {
        // This is an exact, case-sensitive match on the scene name. Any other name takes the
        // loading path, including a scene that has no case in ApplySpecificSceneSettings; such a
        // scene still loads MainScene but gets no preset.
        if (SceneManager.GetActiveScene().name != "MainScene")
        {
            // Start does not wait for the coroutine. The load, the preset writes and the event all
            // happen on later frames, after Start has already returned.
            StartCoroutine(LoadMainSceneAsync());
        }
        else
        {
            // Opened in MainScene no preset is written; on the other path LoadMainSceneAsync starts
            // this itself once the preset is written, so listeners see the location's variables.
            StartCoroutine(ApplySettings());
        }
    }
    
    /// <summary>
    /// Returns the delay-then-raise sequence as a coroutine. Both branches of Start and the end of
    /// LoadMainSceneAsync start it through StartCoroutine on this component. Because of that, it
    /// stops if this GameObject is destroyed or deactivated before the delay ends, and the event is
    /// then never raised.
    /// </summary>
    IEnumerator ApplySettings()
    {
        // WaitForSeconds counts scaled time. With Time.timeScale at 0 the coroutine never resumes
        // and the event is never raised. At a scale of 0.5 the wait lasts about 0.4 real seconds.
        yield return new WaitForSeconds(0.2f);
        // The null-conditional call skips the invoke when the event field is null. In that case
        // the coroutine simply ends without any effect.
        onSettingsApplied?.Invoke();
    }
    
    /// <summary>
    /// Runs over several frames. It starts the additive load, polls it until done, writes the
    /// preset, swaps the active scene, publishes the UI message and hands off to ApplySettings. The
    /// order matters because the preset is keyed on the active scene's name, and at the moment it
    /// is read that name must still be the starting scene's.
    /// </summary>
    IEnumerator LoadMainSceneAsync()
    {
        // Additive mode keeps the starting scene loaded next to MainScene, together with this
        // component. A Single load would unload that scene, destroy this GameObject unless it was
        // marked to persist, and stop this coroutine before the preset is written.
        var asyncLoad = SceneManager.LoadSceneAsync("MainScene", LoadSceneMode.Additive);
        
        // Polls once per frame by yielding null. With allowSceneActivation left at its default,
        // isDone turns true only after MainScene has finished loading and its objects are
        // activated.
        while (!asyncLoad.isDone)
        {
            yield return null;
        }
        
        // Reads the active scene before SetActiveScene runs, so the name is still the starting
        // scene's. For example, opening Loc_Palestra passes "Loc_Palestra", and its quest and map
        // writes are applied. Reading it after the swap would pass "MainScene", which matches no
        // case and writes nothing.
        ApplySpecificSceneSettings(SceneManager.GetActiveScene().name);
        
        // GetSceneByName finds MainScene because the load above has completed. Once MainScene is
        // active, GameObjects created without a parent, from now on, are placed in MainScene
        // rather than in the starting scene.
        SceneManager.SetActiveScene(SceneManager.GetSceneByName("MainScene"));
        // Published only on this path, never when Start runs inside MainScene. It goes out after
        // the preset writes and after any HUD messages sent from the switch.
        PubSub.Publish(PSMShowHidePlayerUI.Create(true));
        // Started last, so onSettingsApplied is raised about 0.2 seconds after the preset, the
        // scene swap and the UI message.
        StartCoroutine(ApplySettings());
    }

    /// <summary>
    /// Writes one location's preset into DefaultGlobalVariables. Each write uses a
    /// "Namespace.Variable" path with an int, bool or string value. The cases are independent, not
    /// cumulative: a variable a case does not write keeps the value DefaultGlobalVariables already
    /// holds. Writes run in order, so when a variable is written twice, the later value is the one
    /// that remains.
    /// </summary>
    private void ApplySpecificSceneSettings(string sceneName)
    {
        // There is no default branch. MainScene, or any location name not listed, writes no
        // variables and publishes no HUD messages.
        switch (sceneName)
        {
            // QST_02 and QST_MinigameMorgan are written as 2. This is the only case that writes
            // QST_MinigameMorgan, GameState.EndGame and Tutorial.clickToMove.
            case "Loc_EsternoScuolaNEW":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_02_EntraAScuola", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_MinigameMorgan", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.EndGame", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Tutorial.clickToMove", 2);
                
                // prevLocation names Loc_StanzaAndrea, which has no case in this switch. Like
                // Loc_Corridoio, Loc_Segreteria and Loc_Palestra, this case publishes no HUD
                // messages.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_StanzaAndrea");
                // In every case, currentLocation is written with the case's own name. A scene
                // whose name is not listed gets no location written at all.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_EsternoScuolaNEW");
                break;
            
            // Ends with quests 02 to 09 all at 2. Together with Loc_PubEsterno, it is one of two
            // cases that write Skills.Vertebra01_NERA and cynerexInterazioneAttuale, both with the
            // same values.
            case "Loc_Corridoio":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_02_EntraAScuola", 2);
                // Only this case writes newsInterazionePrecedente. Loc_StanzaAndreaNotte,
                // Loc_AulaScienze and Loc_Caffetteria write newsInterazioneAttuale instead.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsInterazionePrecedente", "Giorno1");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaSegreteriaAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Gates.segreteria_enter_door", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Skills.Vertebra01_NERA", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_07_TrovaBagnoFemminile", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_08_CercaDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_09_MinigameDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.problemiAlimentari", 1);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexInterazioneAttuale", "S9.5_SECONDO SKILL TREE DI DEA");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexSincronizzato", true);
                
                // showCharacter is written true in every case except Loc_EsternoScuolaNEW. By
                // contrast, telefono and cuffie are written true in all ten cases.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsAppAttiva", true);
                
                // prevLocation is Loc_EsternoScuolaNEW, the only case that points back to it. No
                // HUD message is published, so the tutorial and narrator HUD keep whatever state
                // they already had.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_EsternoScuolaNEW");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_Corridoio");
                break;
            
            // QST_03_TrovaSegreteria is written 1 and then 2, so it ends at 2, while
            // QST_04_TornaDaIrene is left at 1. QST_02 is not written here at all, so it keeps its
            // existing value.
            case "Loc_Segreteria":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 1);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaSegreteriaAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Corridoio");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_Segreteria");
                break;
            
            // Leaves QST_05 at 1, with QST_03 and QST_04 at 2. It also turns on
            // mappaCaffetteriaAttiva, a flag that only this case and Loc_Sgabuzzino write.
            case "Loc_Palestra":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaCaffetteriaAttiva", true);
                
                // prevLocation is Loc_Corridoio. Loc_Sgabuzzino in turn names this location as its
                // own prevLocation.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Corridoio");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_Palestra");
                break;
            
            // Leaves QST_06 at 1, with quests 03 to 05 at 2. This is the only case that writes
            // Inventario.benda. It also sets cuffieInteragibili, which Loc_AulaScienze and
            // Loc_Caffetteria write as well.
            case "Loc_Sgabuzzino":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.benda", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.cuffieInteragibili", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexSincronizzato", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaCaffetteriaAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Palestra");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_Sgabuzzino");
                
                // Every case from here to the end of the switch publishes these two messages with
                // isVisible false. On this path they go out before MainScene becomes active and
                // before the PSMShowHidePlayerUI message.
                PubSub.Publish(PSMTutorialShowHideHUD.Create(isVisible: false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(isVisible: false));
                break;
            
            // Quest 07 is left at 1 and quests 03 to 06 at 2. This case also turns on
            // cynerexShowSkilltree, which no other case sets.
            case "Loc_BagnoFemminile":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_07_TrovaBagnoFemminile", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexShowSkilltree", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexSincronizzato", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                // mappaBagnoFAttiva is first written here. Loc_StanzaAndreaNotte, Loc_AulaScienze
                // and Loc_Caffetteria repeat it, while Loc_PubEsterno does not.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaBagnoFAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Corridoio");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_BagnoFemminile");
                
                PubSub.Publish(PSMTutorialShowHideHUD.Create(isVisible: false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(isVisible: false));
                break;
            
            // Ends with quests 01 to 09 at 2, and it is the only case that writes
            // QST_01_StanzaAndrea. The quest, Minigame and news writes that follow QST_01 reappear
            // unchanged in Loc_AulaScienze and Loc_Caffetteria.
            case "Loc_StanzaAndreaNotte":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_01_StanzaAndrea", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_02_EntraAScuola", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_07_TrovaBagnoFemminile", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_08_CercaDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_09_MinigameDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.problemiAlimentari", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_02_EntraAScuola", 2);
                // dea_CadePezzoMaschera is the only variable in the switch written as 3.
                // Loc_AulaScienze and Loc_Caffetteria write the same value.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Minigame.dea_CadePezzoMaschera", 3);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Minigame.paolo_sifabendare", 2);
                
                // These three news variables are written as one set, with "Giorno2", 1 and 2.
                // Loc_AulaScienze and Loc_Caffetteria use the same values.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsInterazioneAttuale", "Giorno2");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsIndiceNotiziaAttuale", 1);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsNumeroNotizie", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexSincronizzato", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaBagnoFAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Corridoio");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_StanzaAndreaNotte");
                
                PubSub.Publish(PSMTutorialShowHideHUD.Create(isVisible: false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(isVisible: false));
                break;
            
            // Repeats Loc_StanzaAndreaNotte's quest, Minigame and news writes from QST_03 on. It
            // then adds quests 10 to 12 at 2 and sets Gates.aula_scienze_door to false.
            case "Loc_AulaScienze":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_07_TrovaBagnoFemminile", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_08_CercaDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_09_MinigameDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.problemiAlimentari", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_02_EntraAScuola", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Minigame.dea_CadePezzoMaschera", 3);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Minigame.paolo_sifabendare", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsInterazioneAttuale", "Giorno2");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsIndiceNotiziaAttuale", 1);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsNumeroNotizie", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_10_VaiALettoFineGiorno1", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_11_TrovaAulaScienze", 2);
                // This case and Loc_PubEsterno write the gate false, while Loc_Caffetteria writes
                // it true. So the gate's value depends on which of these presets runs.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Gates.aula_scienze_door", false);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_12_BloccaAulaScienze", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.cuffieInteragibili", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexSincronizzato", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaBagnoFAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Corridoio");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_AulaScienze");
                
                PubSub.Publish(PSMTutorialShowHideHUD.Create(isVisible: false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(isVisible: false));
                break;
            // Matches Loc_AulaScienze through QST_12, except that Gates.aula_scienze_door is
            // written true. It then adds QST_14 at 2, leaves QST_15 at 1 and turns on the chat
            // variables for sam.
            case "Loc_Caffetteria":
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_07_TrovaBagnoFemminile", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_08_CercaDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_09_MinigameDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.problemiAlimentari", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_02_EntraAScuola", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Minigame.dea_CadePezzoMaschera", 3);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Minigame.paolo_sifabendare", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsInterazioneAttuale", "Giorno2");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsIndiceNotiziaAttuale", 1);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsNumeroNotizie", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_10_VaiALettoFineGiorno1", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_11_TrovaAulaScienze", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Gates.aula_scienze_door", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_12_BloccaAulaScienze", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_14_TarocchiGame", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_15_TrovaCaffetteria", 1);
                
                // The chat entries mix types: booleans for chatAppAttiva and
                // sam_ConversazioneAttiva, and the integer 1 for sam_ChatAttiva and sam_ChatLetta.
                // Loc_PubEsterno writes the same pattern for morgan.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.chatAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Chat.sam_ConversazioneAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Chat.sam_ChatAttiva", 1);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Chat.sam_ChatLetta", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.cuffieInteragibili", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexSincronizzato", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaBagnoFAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Corridoio");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_Caffetteria");
                
                PubSub.Publish(PSMTutorialShowHideHUD.Create(isVisible: false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(isVisible: false));
                
                break;
            // The only case that writes GameState.enableInteraction, QST_13_MinigameGio and quests
            // 16 to 18. Its writes through cynerexSincronizzato match Loc_Corridoio's, apart from
            // newsInterazionePrecedente. It sets QST_15 to 2, where Loc_Caffetteria leaves it at
            // 1.
            case "Loc_PubEsterno":
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_02_EntraAScuola", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaSegreteriaAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Gates.segreteria_enter_door", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_05_TrovaSgabuzzino", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_06_TrovaLaBenda", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Skills.Vertebra01_NERA", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaPalestraAttiva", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_07_TrovaBagnoFemminile", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_08_CercaDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_09_MinigameDea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Indicatori.problemiAlimentari", 1);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexInterazioneAttuale", "S9.5_SECONDO SKILL TREE DI DEA");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.cynerexSincronizzato", true);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_10_VaiALettoFineGiorno1", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_11_TrovaAulaScienze", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Gates.aula_scienze_door", false);
                // Here the two HUD messages go out before QST_13 and the remaining quest and chat
                // writes. Every other case publishes them after all of its writes.
                PubSub.Publish(PSMTutorialShowHideHUD.Create(isVisible: false));
                PubSub.Publish(PSMNarratorShowHideHUD.Create(isVisible: false));
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_13_MinigameGio", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_15_TrovaCaffetteria", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_16_ParlaConBeatrice", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_16_ParlaConBeatrice", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_17_MinigameTavolinoBea", 2);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_18_Minigametatuagggi", 2);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.chatAppAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Chat.morgan_ConversazioneAttiva", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Chat.morgan_ChatAttiva", 1);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Chat.morgan_ChatLetta", 1);
                
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.enableInteraction", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.newsAppAttiva", true);
                
                // prevLocation is Loc_StanzaAndreaNotte. No other case names that location as its
                // previous one.
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_StanzaAndreaNotte");
                ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", "Loc_PubEsterno");
                
                break;
        }
    }


    public void HandleCutsceneMessage(IMessage message)
    {
       
    }
    
    
}
