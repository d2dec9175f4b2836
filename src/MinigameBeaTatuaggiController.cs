/*
 * Runs a drag interaction over tatuaggi, one entry per PlayMinigame call after a first setup call.
 * The state flags form a chain: TatooInteraction sets lacrimaPresente and controlBraccio,
 * ClickBicchiere swaps controlBraccio for controlBicchiere, RaccoltaLacrima clears
 * lacrimaPresente, and ClickTatuaggio then runs the closing sequence. Update moves whichever
 * object is in control to the pointer. Each round ends in fragment.HoldMinigame, and the call
 * after the last entry runs End.
 */
using System.Collections;
using System.Collections.Generic;
using Articy.Unity;
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;

public class MinigameBeaTatuaggiController : MonoBehaviour
{
    public bool testTrue;
    public MinigameFragment fragment;
    public string VarName;

    public bool esito;
    bool setup;
    public Tatuaggio[] tatuaggi;
    public Lacrima lacrima;
    [SerializeField] private MMF_Player braccio;
    [SerializeField] private Bicchiere bicchiere;

    public GameObject tutorialPanel;

    bool controlBraccio;
    bool controlBicchiere;
    bool lacrimaPresente;

    [Header("Music")] [SerializeField] private MMF_Player ost, original;

    /// <summary>
    /// Starts at -1 so the first counted PlayMinigame call raises it to 0, the first index of
    /// tatuaggi.
    /// </summary>
    int count = -1;

    public void PlayMinigame()
    {
        // The first call only starts the music and hands control back after one second; count is
        // not advanced.
        if (!setup)
        {
            Debug.Log("Setup Minigame");
            setup = true;
            ost.PlayFeedbacks();
                   StartCoroutine(TestAnimazione());
            return;
        }
        
        Debug.Log("Play Minigame");
        count++;
        Debug.Log($"Tatuaggi: {count}");
        // With 3 entries, counts 0, 1 and 2 play rounds, and the next call reaches 3 and ends the
        // minigame.
        if (count >= tatuaggi.Length)
        {
            StartCoroutine(End());
            return;
        }
        
        if (testTrue)
            esito = true;
        else
            esito = ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>(VarName, true);

        
        
        
        
        
        // A false outcome runs Fail instead, but count has already advanced, so that entry is
        // skipped.
        if (esito)
        {
            StartCoroutine(TatooInteraction());
        }
        else
        {
            StartCoroutine(Fail());
        }
    }

    IEnumerator TatooInteraction()
    {
        lacrima.dropAnimation.SetDirection(MMFeedbacks.Directions.TopToBottom);
        // The flags are set only after the drop finishes, so any click made during the drop fails
        // the guards and is ignored.
        yield return lacrima.dropAnimation.PlayFeedbacksCoroutine(lacrima.transform.position);
        lacrima.indicator.PlayFeedbacks();
        lacrimaPresente = true;
        controlBraccio = true;
        braccio.SetDirection(MMFeedbacks.Directions.TopToBottom);
        braccio.PlayFeedbacks();
        tatuaggi[count].indicator.PlayFeedbacks();
        bicchiere.interaction.enabled = true;

        UnityEngine.Cursor.visible = false;

        if (tutorialPanel.activeSelf)
        {
            tutorialPanel.SetActive(false);
        }
    }

    public void ClickBicchiere()
    {
        // Accepted only while braccio follows the pointer and bicchiere does not.
        if (!controlBraccio || controlBicchiere)
            return;

        braccio.SetDirection(MMFeedbacks.Directions.BottomToTop);
        braccio.PlayFeedbacks();

        controlBraccio = false;
        controlBicchiere = true;
        bicchiere.interaction.enabled = false;
    }

    public void RaccoltaLacrima()
    {
        // Requires bicchiere to be in control and the lacrima not yet collected; afterwards the
        // current entry's touchable is enabled.
        if (!controlBicchiere || !lacrimaPresente)
            return;

        lacrima.indicator.StopFeedbacks();
        lacrima.dropAnimation.SetDirection(MMFeedbacks.Directions.BottomToTop);
        lacrima.dropAnimation.PlayFeedbacks();
        bicchiere.fill.PlayFeedbacks();
        tatuaggi[count].touchable.enabled = true;
        lacrimaPresente = false;
    }

    public void ClickTatuaggio()
    {
        // Requires the lacrima to have been collected already by RaccoltaLacrima.
        if (!controlBicchiere || lacrimaPresente)
            return;
        StartCoroutine(TatuaggioSequence());
    }
    
    IEnumerator TestAnimazione()
    {
        yield return new WaitForSeconds(1);
        fragment.HoldMinigame();
    }
    
    IEnumerator Fail()
    {
        yield return new WaitForSeconds(1);
        fragment.HoldMinigame();
    }

    IEnumerator End()
    {
        
        
        yield return new WaitForSeconds(1);
        original.PlayFeedbacks();
        fragment.EndMinigame();
    }
    IEnumerator TatuaggioSequence()
    {
        // Cleared first so Update stops moving bicchiere and a repeated ClickTatuaggio returns
        // early.
        controlBicchiere = false;
        tatuaggi[count].touchable.enabled = false;
        yield return tatuaggi[count].toTattoo.PlayFeedbacksCoroutine(tatuaggi[count].transform.position);
        yield return bicchiere.drop.PlayFeedbacksCoroutine(bicchiere.transform.position);
        yield return tatuaggi[count].fadeAnimation.PlayFeedbacksCoroutine(tatuaggi[count].transform.position);
        tatuaggi[count].indicator.StopFeedbacks();
        yield return bicchiere.toTavolo.PlayFeedbacksCoroutine(bicchiere.transform.position);
        UnityEngine.Cursor.visible = true;
        fragment.HoldMinigame();
    }

    void Update()
    {
        // Input.mousePosition is in screen pixels and is copied every frame.
        if (controlBraccio)
            braccio.transform.position = Input.mousePosition;

        if (controlBicchiere)
            bicchiere.transform.position = Input.mousePosition;
    }
}
