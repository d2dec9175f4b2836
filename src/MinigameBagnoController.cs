/*
 * Runs a timed drag minigame in which items are carried to one of two targets per step. Update
 * points the dragged item at whichever of left[index] or right[index] is nearer, moves the arm
 * with the mouse and counts down the timer. ItemReachEnd advances index, and at 4 completed items
 * CheckEnd runs a success sequence once. Running out of time calls Fail, which locks the game and
 * hands control back to the fragment.
 */
using System.Collections;
using System.Collections.Generic;
using Articy.Unity;
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Slider = UnityEngine.UI.Slider;

public class MinigameBagnoController : MonoBehaviour
{
     public string VarName;
     public MinigameFragment fragment;
     public GameObject locker;
     public RectTransform holder;
     public RectTransform limettaHolder;
     
     //for []
     
     public RectTransform[] left;
     public RectTransform[] right;
     //End For []
     
     public MMF_Player braccio;
     public MMF_Player limettaFade;
     public MMF_Player LimettaMove;


     [SerializeField] public float time = 30f;
     private float timer = 0;
     public Slider timeSlider;
     public MMF_Player timeFade;
     
     public GameObject tutorialPanel;
     
     private int index = 0;

     private DragFollowCurve currentDrag;
     /// <summary>
     /// Set on the first PlayMinigame and never cleared, so later calls keep the progress in index.
     /// </summary>
     private bool playing = false;

     private bool braccioVisibile = false;
     /// <summary>
     /// Guards CheckEnd so the success sequence starts only once.
     /// </summary>
     private bool ended;
     
     /// <summary>
     /// Starts hidden until the minigame is opened.
     /// </summary>
     void Awake()
     {
      gameObject.SetActive(false);  
     }
     public void PlayMinigame()
     {
          if (!playing)
          {
               index = 0;
               playing = true;
          }
          
          locker.SetActive(false);
          timer = time;
          Cursor.visible = false;
          braccioVisibile = true;
          braccio.PlayFeedbacks();
          timeFade.PlayFeedbacks();
     }
     void Update()
     {
      if (currentDrag != null)
      {
       // left and right are indexed by index, so both arrays need an entry for every step that can
       // be dragged.
       if (Vector2.Distance(left[index].position, currentDrag.transform.position) < Vector2.Distance(right[index].position, currentDrag.transform.position))
       {
        currentDrag.ending = left[index];
       }
       else
       {
        currentDrag.ending = right[index];
       }
      }

      if(braccioVisibile) braccio.transform.position = Input.mousePosition; 
      // When the timer drops below zero it is clamped to 0, so Fail runs once. A timer of exactly
      // 0, as set by CheckEnd, triggers neither branch.
      if (timer > 0)
      {
       timer -= Time.deltaTime;
      }
      else if (timer < 0)
      {
       timer = 0;
       Fail();
      }
      timeSlider.value = timer / time;
     }
     /// <summary>
     /// Only one item is dragged at a time. A press that does not hit a DragFollowCurve, or happens
     /// while another drag is active, is ignored.
     /// </summary>
     public void ItemStartDrag(BaseEventData itemData)
     {
      if (tutorialPanel.activeSelf)
      {
          tutorialPanel.SetActive(false);
      }
      PointerEventData ped = itemData as PointerEventData;
      DragFollowCurve tmp = ped.pointerCurrentRaycast.gameObject.GetComponent<DragFollowCurve>();
      if (tmp == null || currentDrag != null) return;
      currentDrag = tmp;
      currentDrag.transform.SetParent(holder);
     }

     public void ItemReachEnd()
     {
      // Parenting to the chosen target keeps the item there after the drag ends.
      currentDrag.transform.SetParent(currentDrag.ending); 
      currentDrag = null;
      index++;
      CheckAdvance();
     }
     
     public void ItemReachStart()
     {
      currentDrag.transform.SetParent(currentDrag.starting);
      currentDrag = null;
     }

     void CheckAdvance()
     {
      if (index == 4)
      {
       limettaFade.PlayFeedbacks();
      }
     }

     void Fail()
     {
      locker.SetActive(true);
      Cursor.visible = true;
      braccioVisibile = false;
      braccio.PlayFeedbacks();
      timeFade.PlayFeedbacks();
      fragment.HoldMinigame();
     }
     
     IEnumerator SuccessSequence()
     {
      // Stores the success flag in the Articy global variable named by VarName before the closing
      // animation.
      ArticyDatabase.DefaultGlobalVariables.SetVariableByString(VarName, true);

      locker.SetActive(true);
      limettaFade.transform.SetParent(limettaHolder);
      braccioVisibile = false;
      braccio.PlayFeedbacks();
      timeFade.PlayFeedbacks();
      yield return LimettaMove.PlayFeedbacksCoroutine(limettaFade.transform.position);
      yield return new WaitForSeconds(.5f);
      Cursor.visible = true;
      fragment.EndMinigame();
     }

     public void CheckEnd()
     {
      if (index == 4 && !ended)
      {
          ended = true;
          timer = 0;
       StartCoroutine(SuccessSequence());
      }
     }
}
