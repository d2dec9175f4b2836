/*
 * Saves and restores story state and sends indicator scores. OnSave copies every articy global
 * variable of boolean, integer or string type into a GameData. It also stores the flow player's
 * start object name and the quest title and description texts. OnLoad writes these back and asks
 * GameManager to change to the saved location. CanSave fires onCanSave once a scene change lands
 * in a playable scene, and SendIndicatoriRequest publishes the Indicatori variables as a
 * SendRestData message.
 */
using System.Linq;
using UnityEngine;
using Articy.Unity;
using UnityEngine.SceneManagement;
using PubSubSystem;
using UnityEngine.PlayerLoop;
using UnityEngine.Serialization;
using TMPro;
using UnityEngine.Events;

[RequireComponent(typeof(GameManager))]
public class GameManagerSaveData : MonoBehaviour, ISaveable
{
    public TextMeshProUGUI questTitle;
    public TextMeshProUGUI questDescription;

    public UnityEvent onCanSave;

    public void CanSave(IMessage message)
    {
        // onCanSave fires only when every condition holds: the message is a PSMChangeSceneEnd, the
        // new scene is neither the start screen nor MainScene, and the flow player has a StartOn
        // object.
        if (message is PSMChangeSceneEnd mess && mess.newScene != "Loc_StartScreen" && mess.newScene != "MainScene" && GameManager.Instance.GetSceneHandler().flowPlayer.StartOn != null)
            onCanSave?.Invoke();
    }

    public void SendIndicatoriRequest()
    {
        // Values are read at call time, so the message reflects the variables as they are now.
        // Some indicators are booleans and the rest are integers.
        PubSub.Publish(new SendRestData() { playerData = new PlayerData()
        {
            violenzaDomestica = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>("Indicatori.violenzadomestica", true),
            sessualitaScorretta = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.sessualitaScorretta", true),
            alcol = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.alcol", true),
            ansiaSociale = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.ansiasociale", true),
            autolesionismo = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.autolesionismo", true),
            problemiAlimentari = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.problemiAlimentari", true),
            problemiAutoritaEBorderline = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.problemiAutoritaEBorderline", true),
            bullismoAttivo = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.bullismoattivo", true),
            bullismoPassivo = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.bullismopassivo", true),
            dispersioneScolastica = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.dispersionescolastica", true),
            droga = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>("Indicatori.droga", true),
            empatia = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.empatia", true),
            fumo = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>("Indicatori.fumo", true),
            influenzabilita = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.influenzabilita", true),
            attacchiRabbia = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>("Indicatori.AttacchiRabbia", true),

        } 
        });
        
        
    }

    #region PersistentData

    public IData OnSave()
    {
        GameData data = new GameData();

        // Variables of any other type are not stored.
        foreach (string varName in BaseGlobalVariables.VariableNames)
        {
            // The type is checked per name, so each value is boxed in the object dictionary as its
            // real type.
            if (ArticyDatabase.DefaultGlobalVariables.IsVariableOfTypeBoolean(varName))
            {
                data.articyVariables.Add(varName, ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>(varName, true));
            }
            else if (ArticyDatabase.DefaultGlobalVariables.IsVariableOfTypeInteger(varName))
            {
                data.articyVariables.Add(varName, ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(varName, true));
            }
            else if (ArticyDatabase.DefaultGlobalVariables.IsVariableOfTypeString(varName))
            {
                data.articyVariables.Add(varName, ArticyDatabase.DefaultGlobalVariables.GetVariableByString<string>(varName, true));
            }     
        }

        // currentFlowStartOnDialog stays null in GameData when the flow player has no StartOn
        // object.
        if (GameManager.Instance.GetSceneHandler().flowPlayer.StartOn != null)
        {
            data.currentFlowStartOnDialog = GameManager.Instance.GetSceneHandler().flowPlayer.StartOn.TechnicalName;
        }
            

        //Quests
        data.questTitle = questTitle.text;
        data.questDescription = questDescription.text;

        return data;
    }

    public void OnLoad(IData data)
    {
        GameData gameData = data as GameData;

        // Every name in VariableNames must be a key in articyVariables, otherwise the dictionary
        // indexer throws KeyNotFoundException.
        foreach (string varName in BaseGlobalVariables.VariableNames)
        {
            ArticyDatabase.DefaultGlobalVariables.SetVariableByString(varName, gameData.articyVariables[varName]);
        }

        questTitle.text = gameData.questTitle;
        questDescription.text = gameData.questDescription;

        // First throws when no loaded scene other than MainScene exists; the first such scene is
        // treated as the current level.
        string oldScene = SceneManager.GetAllScenes().First(s => s.name != "MainScene").name;
        // Read after the loop above, so this is the restored location and not the one from before
        // loading.
        string newScene = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<string>("GameState.currentLocation", true);
        // Ignored if a scene change is already running, because ChangeScene checks
        // isChangingScene.
        GameManager.Instance.ChangeScene(oldScene, newScene);     
    }

    #endregion
}
