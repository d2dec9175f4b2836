/*
 * Persistent singleton that finds shared scene objects and runs additive scene changes.
 * ChangeScene records the old and new scene names, hides the player UI and publishes
 * PSMChangeSceneStart. The actual swap waits for ScreenTransitionEffect.OnTransitionOutCompleted;
 * it then unloads the old scene and additively loads the new one. LoadLevelAsync publishes
 * PSMChangeSceneEnd and clears isChangingScene, which blocks overlapping changes until then. The
 * getter methods find their objects on first use and cache them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Articy.Unity;
using PubSubSystem;


public class GameManager : MonoBehaviourSingletonPersistent<GameManager>
{
 
    public PauseMenu pauseMenu;
    public bool tutorialClickToMove;

    private Character2D character;
    private GameObject mainCamera;

    private SceneHandler sceneHandler;
    private BackpackInventory inventory;
    private UITelefono telephone;
    
    private string oldScene;
    private string newScene;

    /// <summary>
    /// Set by ChangeScene and cleared only at the end of LoadLevelAsync, so a second ChangeScene
    /// during a change is ignored.
    /// </summary>
    private bool isChangingScene;

    public bool IsChangingScene() => isChangingScene;

    void Start()
    {
        PubSub.Publish(PSMShowHidePlayerUI.Create(false));
        // Started from MainScene, the manager loads the start screen additively with an empty
        // old-scene name. Started from any other scene, it publishes PSMChangeSceneEnd as if that
        // scene had just loaded.
        if (SceneManager.GetActiveScene().name == "MainScene")
        {
            Internal_LoadScene("Loc_StartScreen", "");
            return;
        }
        else
        {
            PubSub.Publish(PSMChangeSceneEnd.Create("", SceneManager.GetActiveScene().name));
        }  
    }

    public GameObject GetCamera()
    {
        // Unity's null check also catches destroyed objects, so the camera is searched for again
        // after its scene is unloaded.
        if (mainCamera == null)
        {
            mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
        }
        return mainCamera;
    }

    public Character2D GetCharacter()
    {
        if (character == null)
        { 
            // Passing true makes FindObjectOfType also consider inactive objects.
            character = FindObjectOfType<Character2D>(true);
        }
        return character;
    }

    public SceneHandler GetSceneHandler()
    {
        if (sceneHandler == null)
        {
            sceneHandler = FindObjectOfType<SceneHandler>(true);
        }

        return sceneHandler;
    }

    public UITelefono GetTelephone()
    {
        
        if (telephone == null)
        {
            telephone = FindObjectOfType<UITelefono>(true);
        }

        return telephone;
    }


    public BackpackInventory GetBackpackInventory()
    {
        if (inventory == null)
        {
            inventory = FindObjectOfType<BackpackInventory>(true);
        }

        return inventory;
    }

    public void EnableCharacterInput(bool enable)
    {
        if (enable)
        {
            this.GetCharacter().EnableInput();
        }
        else
        {
            this.GetCharacter().DisableInput();
        }
    }

    public void CharacterToggleHeadphones()
    {
    }

    //------ CHANGE SCENE ------

    private void OnEnable()
    {
        ScreenTransitionEffect.OnTransitionOutCompleted += ScreenTransitionEffect_OnTransitionOutCompleted;
    }

    private void OnDisable()
    {
        ScreenTransitionEffect.OnTransitionOutCompleted -= ScreenTransitionEffect_OnTransitionOutCompleted;
    }

    private void ScreenTransitionEffect_OnTransitionOutCompleted()
    {
        // Runs on every transition-out completion and uses whatever names ChangeScene stored last.
        StartCoroutine(ScreenTransitionRoutine());
    }

    private IEnumerator ScreenTransitionRoutine()
    {
        // The unload finishes before the load starts, so the old and new levels are never loaded
        // at the same time.
        yield return StartCoroutine(UnloadLevelAsync(this.oldScene));
        yield return StartCoroutine(LoadLevelAsync(this.newScene, this.oldScene));
        // The names are cleared only after the load, so they stay valid through both steps.
        this.oldScene = string.Empty;
        this.newScene = string.Empty;
    }

    public void ChangeScene(string oldSceneName, string newSceneName)
    {
        if (!isChangingScene)
        {
            // Example: ChangeScene from A to B, then ChangeScene from A to C before B has loaded,
            // keeps B, because the second call does nothing.
            this.isChangingScene = true;

            PubSub.Publish(PSMShowHidePlayerUI.Create(false));
            this.oldScene = oldSceneName;
            this.newScene = newSceneName;
            PubSub.Publish(PSMChangeSceneStart.Create(oldScene, newScene));
        }
    }



    //--- Quit Game ---
    public void EndGameBackToMainMenu()
    {
        pauseMenu.MainMenu();
    }


    ///utils

    private void Internal_LoadScene(string newSceneName, string oldSceneName)
    {
        StartCoroutine(LoadLevelAsync(newSceneName, oldSceneName));
    }

    private void Internal_UnloadScene(string sceneName)
    {
        StartCoroutine(UnloadLevelAsync(sceneName));
    }

    IEnumerator LoadLevelAsync(string newLevelName, string oldLevelName)
    {

        // Additive mode keeps the scenes already loaded, such as MainScene, in place beside the
        // new level.
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(newLevelName, LoadSceneMode.Additive);
        // Polls once per frame until the load completes.
        while (!asyncLoad.isDone)
        {
            yield return null;
        }

        // The start screen keeps the player UI hidden, and every other scene shows it.
        if (newLevelName != "Loc_StartScreen")
        {
            PubSub.Publish(PSMShowHidePlayerUI.Create(true));
        }
        PubSub.Publish(PSMChangeSceneEnd.Create(oldLevelName, newLevelName));
        // Also cleared after the start-up load, which never set the flag.
        this.isChangingScene = false;
    }

    IEnumerator UnloadLevelAsync(string aLevelName)
    {
        AsyncOperation asyncLoad = SceneManager.UnloadSceneAsync(aLevelName);
        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }
}
