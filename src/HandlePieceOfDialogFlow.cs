/*
 * ContinueFlow hands the object referenced by dialog to the scene handler, so a UI click can
 * advance the dialogue.
 */
using Articy.Unity;
using UnityEngine;

// Gestisci l'onClick sugli oggetti UI come Chat bubbles e docsviewer
public class HandlePieceOfDialogFlow : MonoBehaviour
{
    public ArticyRef dialog;
    public void ContinueFlow()
    {
        MonoBehaviourSingletonPersistent<GameManager>.Instance.GetSceneHandler().ContinueFlow(dialog.GetObject());
    }
}
