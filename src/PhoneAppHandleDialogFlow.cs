/*
 * Continues the dialogue flow to one database object when a phone app opens and to another when it
 * closes.
 */
using Articy.Unity;
using UnityEngine;

public class PhoneAppHandleDialogFlow : MonoBehaviour
{
    // Riferimento all'oggetto articy da attivare quando l'app viene aperta
    public ArticyRef openAppDialog;
    // Riferimento all'oggetto articy che viene attivato quando l'app viene chiusa
    public ArticyRef closeAppDialog;
    private SceneHandler sceneHandler;
    void Start()
    {
        // Found once in Start, so both public methods must be called after Start.
        sceneHandler = FindObjectOfType<SceneHandler>();
    }
    public void OpenAppContinueFlow()
    {
        sceneHandler.ContinueFlow(openAppDialog.GetObject());
    }
    public void CloseAppContinueFlow()
    {
        sceneHandler.ContinueFlow(closeAppDialog.GetObject());
    }
}
