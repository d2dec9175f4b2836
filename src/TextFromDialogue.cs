/*
 * Plays an Articy flow into a single TextMeshPro label. StartDialog starts from the object
 * referenced by the ArticyReference on the same GameObject, dialogue containers are passed through
 * with Play, and each paused text object replaces the label's text. Branch updates are ignored.
 */
using System.Collections.Generic;
using UnityEngine;
using Articy.Unity;
using Articy.LanveNor;

public class TextFromDialogue : MonoBehaviour, IArticyFlowPlayerCallbacks, IScriptMethodProvider, IBaseScriptMethodProvider
{
    private ArticyFlowPlayer flowPlayer;

    public TMPro.TextMeshProUGUI text;

    void Awake()
    {
        flowPlayer = GetComponent<ArticyFlowPlayer>();
    }

    public void StartDialog()
    {
        flowPlayer.StartOn = GetComponent<ArticyReference>().reference.GetObject();
    }

    public void OnFlowPlayerPaused(IFlowObject aObject)
    {
        if (aObject is Articy.Unity.Interfaces.IDialogue)
        {
            flowPlayer.Play();
            return;
        }

        if (aObject is Articy.Unity.Interfaces.IObjectWithText textObject)
        {
            text.SetText(textObject.Text, true);
        }
    }

    public void OnBranchesUpdated(IList<Branch> aBranches)
    {

    }

    public bool IsCalledInForecast { get; set; }

}
