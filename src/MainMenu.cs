using MoreMountains.Tools;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message for quitting the game application
/// </summary>
public class PSM_QuitGame : PubSubSystem.IMessage
{
    /// <summary>
    /// Creates a new PSM_QuitGame message instance
    /// </summary>
    /// <returns>The created quit game message</returns>
    public static PSM_QuitGame Create()
    {
        return new PSM_QuitGame();
    }
}
/// <summary>
/// Main menu component handling game navigation and main menu interactions
/// </summary>
public class MainMenu : MonoBehaviour
{
    #region Variables

    [SerializeField] private GameObject panel;

    #endregion

    #region Methods

    /// <summary>
    /// Handles visibility toggling of the main menu based on options menu opening/closing
    /// </summary>
    public void HideShow(PubSubSystem.IMessage message)
    {
        if (message is OpenOption)
        {

            // The main menu hides while options are open and shows again when they close.
            panel.SetActive(!(message as OpenOption).opening);

        }
    }

    /// <summary>
    /// Processes quit game messages to exit the application
    /// </summary>
    public void QuitGameMessaage(PubSubSystem.IMessage message)
    {
        if(message is PSM_QuitGame)
        {
            Quit();
        }
    }

    public void NuovaPartita()
    {
        // Same first-playthrough guard as DeleteData.
        if(MonoBehaviourSingletonPersistent<DataManager>.Instance.InFirstPlaythrough)
        {
            PubSubSystem.PubSub.Publish(new OpenErrorePartitaIniziata());
            return;
        }
        
        // The articy database and its variables are reset before the flow restarts, so the new
        // game sees default values.
        Articy.Unity.ArticyDatabase.ClearDatabase();
        Articy.Unity.ArticyDatabase.DefaultGlobalVariables.ResetVariables();
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetBackpackInventory().ClearInventory();
        // The flow starts from the articy object found by the StanzaAndreaGiorno location name.
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(Articy.Unity.ArticyDatabase.GetObject(NomiLocation.StanzaAndreaGiorno));

        PubSubSystem.PubSub.Publish(new PSM_UpdateNewGame());
        // The save is published last, so it stores the reset state; DataManager.NewGame, which
        // sets dataInizio, answers PSM_UpdateNewGame above.
        PubSubSystem.PubSub.Publish(new DataOPMessage { Operation = DataOPMessage.DataOp.Save });
    }
    /// <summary>
    /// Quits the application
    /// </summary>
    public void Quit()
    {
       Application.Quit();
    }
    #endregion
}
