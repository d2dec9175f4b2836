/*
 * Sets up test starts for chosen quests. TestScene matches the quest name on this component
 * against fixed cases, runs a setup method that writes Articy global variables, and for some
 * quests then asks the persistent GameManager to move from the start screen to a location. The
 * setup methods form a chain: each one first calls the method for the quest before it, then adds
 * its own values. Because writes run in call order, a later method's location writes replace the
 * earlier ones, so the last assignment decides prevLocation and currentLocation.
 */
using Articy.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button component for testing different game quests/scenarios. Sets up specific
/// global variables for each quest test and loads the appropriate scene for debugging.
/// </summary>
public class TestSceneButton : MonoBehaviour
{
    /// <summary>
    /// Name of the quest to test (quest variable name after cutting the "Quest." prefix)
    /// This displayed and set as button text
    /// </summary>
    public string QuestName;

    /// <summary>
    /// Executes quest test setup and loads appropriate scene
    /// </summary>
    public void TestScene()
    {
        // The match is exact and case-sensitive on the text stored in QuestName. A name with no
        // case goes to default and leaves both the variables and the scene untouched.
        switch (QuestName)
        {
            #region Act

            #region Atto 1
            case "QST_02_EntraAScuola":
                // The variables are written before ChangeScene is called, so they are already set
                // when the scene change begins.
                SetVariabili_QST_02_EntraAScuola();
                // ChangeScene gets the start screen as the first argument and a NomiLocation
                // destination as the second. The QST_03, QST_04 and QST_05 cases all use Corridoio
                // as the destination.
                MonoBehaviourSingletonPersistent<GameManager>.Instance.ChangeScene(NomiLocation.StartScreen, NomiLocation.EsternoScuola);
                break;
            case "QST_03_TrovaSegreteria":
                SetVariabili_QST_03_TrovaSegreteria();
                MonoBehaviourSingletonPersistent<GameManager>.Instance.ChangeScene(NomiLocation.StartScreen, NomiLocation.Corridoio);
                break;
            case "QST_04_TornaDaIrene":
                SetVariabili_QST_04_TornaDaIrene();
                MonoBehaviourSingletonPersistent<GameManager>.Instance.ChangeScene(NomiLocation.StartScreen, NomiLocation.Corridoio);
                break;
            case "QST_05_TrovaSgabuzzino":
                SetVariabili_QST_05_TrovaSgabuzzino();
                MonoBehaviourSingletonPersistent<GameManager>.Instance.ChangeScene(NomiLocation.StartScreen, NomiLocation.Corridoio);
                break;  
            case "QST_06_TrovaLaBenda":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_07_TrovaBagnoFemminile":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_08_CercaDea":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_09_MinigameDea":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_10_VaiALettoFineGiorno1":
                SetVariabili_QST_02_EntraAScuola();
                break;
            #endregion

            #region Atto 2
            case "QST_11_TrovaAulaScienze":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_12_BloccaAulaScienze":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_13_MinigameGio":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_14_TarocchiGame":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_15_TrovaCaffetteria":
                SetVariabili_QST_02_EntraAScuola();
                break;
            #endregion

            #region Atto 3
            case "QST_16_ParlaConBeatrice":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_17_MinigameTavolinoBea":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_18_Minigametatuagggi":
                SetVariabili_QST_02_EntraAScuola();
                break;
            case "QST_MinigameMorgan":
                SetVariabili_QST_02_EntraAScuola();
                break;
            #endregion

            // This covers quest keys listed by TestSceneHandler that have no case here. Clicking
            // their buttons has no effect.
            default:
                break;
                #endregion
        }
    }

    /// <summary>
    /// Configures global variables for Act 1 quest start (school entrance)
    /// </summary>
    private void SetVariabili_QST_02_EntraAScuola()
    {
        // This is the base of the chain. Every other setup method reaches it first, so these six
        // values are present in every test this class starts.
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_01_StanzaAndrea", 2);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.telefono", true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Inventario.cuffie", true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Tutorial.clickToMove", 2);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_StanzaAndrea");
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", NomiLocation.EsternoScuola);
    }

    /// <summary>
    /// Configures global variables for Act 1.5 quest start (finding segreteria at corridor)
    /// </summary>
    private void SetVariabili_QST_03_TrovaSegreteria()
    {
        // It runs before the lines below, so its currentLocation (EsternoScuola) becomes
        // prevLocation here, and Corridoio becomes currentLocation.
        SetVariabili_QST_02_EntraAScuola();
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.showCharacter", true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_02_EntraAScuola", 2);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", NomiLocation.EsternoScuola);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", NomiLocation.Corridoio);
    }

    /// <summary>
    /// Configures global variables for Act 1.5 quest completion (back at corridor)
    /// </summary>
    private void SetVariabili_QST_04_TornaDaIrene()
    {
        // After QST_03 and QST_02 run, QST_03's quest variable is set to 2, the map flags and the
        // segreteria door gate are turned on, and the location pair is set to "Loc_Segreteria" and
        // Corridoio.
        SetVariabili_QST_03_TrovaSegreteria();
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_03_TrovaSegreteria", 2);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaAppAttiva", true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("VariabiliAppTelefono.mappaSegreteriaAttiva", true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Gates.segreteria_enter_door", true);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Segreteria");
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", NomiLocation.Corridoio);
    }

    /// <summary>
    /// Configures global variables for Act 1.5 second quest start (finding sgabuzzino at corridor)
    /// </summary>
    private void SetVariabili_QST_05_TrovaSgabuzzino()
    {
        // Full write order for QST_05: six writes from QST_02, four from QST_03, six from QST_04,
        // then three here. The two location writes below repeat QST_04's values. The only new
        // state this method adds is Quest.QST_04_TornaDaIrene set to 2.
        SetVariabili_QST_04_TornaDaIrene();
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("Quest.QST_04_TornaDaIrene", 2);
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.prevLocation", "Loc_Segreteria");
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString("GameState.currentLocation", NomiLocation.Corridoio);
    }
}
