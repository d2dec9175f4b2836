/*
 * Controls a pause panel whose visibility is the open state. OpenMenu messages toggle it, while
 * scene changes, the start scene and an open options screen block it. OpenMenu and CloseMenu fire
 * the onOpen and onClose events and set DataManager's pausedGame flag. MainMenu finds the loaded
 * scene whose name starts with Loc_, resets the dialogue database and its global variables, and
 * asks GameManager to change from that scene to the start scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Events;

public class PauseMenu : MonoBehaviour
{ 
    [SerializeField] private GameObject panel;
    public UnityEvent onOpen;
    public UnityEvent onClose;
    bool canOpen;
    bool isOpen => panel.activeSelf;
    string currentSceneName = "";

    void Awake()
    {
        panel.SetActive(false);
        canOpen = true;
    }
    bool CanOpenCheck()
    {
        // currentSceneName starts empty, so until the first scene-change end arrives only canOpen
        // decides whether the menu may open.
        return canOpen && currentSceneName != "Loc_StartScreen";
    }
    public void OnMessage(PubSubSystem.IMessage message)
    {
        switch (message)
        {
            case PSMChangeSceneStart:
                canOpen = false;
                if (isOpen)
                {
                    CloseMenu();
                }
                break;
            case PSMChangeSceneEnd:     // deve tornare indietro a true
                currentSceneName = (message as PSMChangeSceneEnd).newScene;
                if((message as PSMChangeSceneEnd).newScene == "Loc_StartScreen")
                {
                    canOpen = false;
                }
                else
                {
                    canOpen = true;
                }
                break;
            case global::OpenMenu:
                if (!isOpen)
                {
                    OpenMenu();
                }
                else
                { 
                    CloseMenu();
                }
                break;
            case OpenOption:
                if((message as OpenOption).opening)
                {
                    canOpen = false;
                    // canOpen is cleared before CloseMenu, so pausedGame stays true while options
                    // are open; when options close, canOpen is set back and the pause panel
                    // reopens.
                    CloseMenu();
                }
                else
                {
                    canOpen = true;
                    OpenMenu();
                }
                break;
        }
    }
    public void OpenOptions()
    {
        PubSubSystem.PubSub.Publish(new OpenOption() { opening = true });
    }
    public void MainMenu()
    {
        string aL="";
        for(int i =0; i< SceneManager.sceneCount; i++)
        {
            var scene = SceneManager.GetSceneAt(i);
            // If several loaded scenes start with Loc_, the last one found is used; if none match,
            // aL stays empty.
            if (scene.name.StartsWith("Loc_"))
            {
                aL = scene.name;
            }
        }
        CloseMenu();
        Articy.Unity.ArticyDatabase.ClearDatabase();
        Articy.Unity.ArticyDatabase.DefaultGlobalVariables.ResetVariables();
        GameManager.Instance.ChangeScene(aL, "Loc_StartScreen");
    }

    public void OpenMenu()
    {
        if (!CanOpenCheck()) return;
        onOpen?.Invoke();
        panel.SetActive(true);
        DataManager.Instance.pausedGame = true;
    }

    public void CloseMenu()
    {
        if (!panel.activeSelf)
            return;
        panel.SetActive(false);
        onClose?.Invoke();
        DataManager.Instance.pausedGame = !canOpen;
    }
}
