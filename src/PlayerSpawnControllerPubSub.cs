/*
 * On a PSMChangeSceneEnd message, reads GameState.prevLocation from Articy and has the sibling
 * PlayerSpawnController place the player at the point marked for arrival from there. Other
 * messages are ignored.
 */
using Articy.Unity;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(PlayerSpawnController))]
public class PlayerSpawnControllerPubSub : MonoBehaviour
{
    private PlayerSpawnController spawnController;

    void Awake()
    {
        spawnController = GetComponent<PlayerSpawnController>();
    }

    public void SetPlayerSpawn(PubSubSystem.IMessage message)
    {
        if (message is PSMChangeSceneEnd)
        {
            var comingFrom = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<string>("GameState.prevLocation");
            spawnController.SpawnPlayer(comingFrom);
        }
    }
}
