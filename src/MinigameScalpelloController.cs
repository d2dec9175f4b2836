/*
 * Runs a mask minigame over a list of targets, one target per PlayMinigame call. Picking up the
 * chisel swaps the arm for a chisel that follows the mouse and makes the target's mask piece
 * clickable. Clicks play hits until enough have landed, then MaskSequence branches on a boolean
 * read from Articy. On success the mask falls and a patch can be dragged from source onto the
 * target. Otherwise the round ends at once. Either way, ScalpelloCerottoEnded publishes a
 * cutscene-start message named after the director's asset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Articy.LanveNor.GlobalVariables;
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Playables;
using UnityEngine.Serialization;
using UnityEngine.UI;
using PubSubSystem;

public class MinigameScalpelloController : MonoBehaviour
{
     [SerializeField] private MMF_Player braccio;
     public RectTransform source;
     public TargetCerotto[] targets;
     private TargetCerotto currentTarget;
     
     public DragFollowCurve cerotto;

     public GameObject tutorialPanel;
     
     [Header("Scalpello")]
     [SerializeField] private MMF_Player scalpello;
     [SerializeField] private MMF_Player scalpelloTerra;
     [SerializeField] private MMF_Player scalpelloColpo;
     [SerializeField] private Transform maskReference;
     /// <summary>
     /// One-based count of rounds started since the object was last enabled. OnEnable resets it, so
     /// targets are used from the first again.
     /// </summary>
     private int current = 0;

     [Header("Test")]
     public string variabileDeaCrede;
     public bool esito;
     public bool draggable;

     [Header("Sfx")] 
     [SerializeField] private MMF_Player hitCorretto;
     [SerializeField] private MMF_Player hitSbagliato;
     [SerializeField] private MMF_Player musicEnder;

     private bool usaScalpello = false;
     private int count = 0;
     private bool scalpelloVisibile;
     private bool braccioVisibile = false;
     private bool inSequence;

     public PlayableDirector director;

     /// <summary>
     /// Resets the round counter and the interaction flags each time the minigame is enabled.
     /// </summary>
     void OnEnable()
     {
      current = 0;
      draggable = false; 
      usaScalpello = false;
     }

     void Awake()
     {
      gameObject.SetActive(false);  
     }
     public void PlayMinigame()
     {
      // Advances to the next target in array order; round n uses targets[n - 1].
      current++;
      if (current <= targets.Count())
      {
       currentTarget = targets[current - 1];
      }
      else currentTarget = null;
      count = 0;
      draggable = false;
      usaScalpello = true;
      // The Articy variable decides whether the mask round succeeds and unlocks the patch drag.
      esito = ArticyGlobalVariables.Default.GetVariableByString<bool>(variabileDeaCrede);
      Cursor.visible = false;
      braccioVisibile = true;
      // braccio is played both to show and to hide the arm, alongside the braccioVisibile flag.
      braccio.PlayFeedbacks();
      currentTarget.indicatore.PlayFeedbacks();
     }

     public void PickUpScalpello(BaseEventData data)
     {
      // Refused before a round starts, while the chisel is already held, or while the arm feedback
      // is still playing.
      if (!usaScalpello || scalpelloVisibile || braccio.IsPlaying) return;
      braccioVisibile = false;
      braccio.PlayFeedbacks();
      scalpelloTerra.PlayFeedbacks();
      scalpelloVisibile = true;
      scalpello.PlayFeedbacks();
      currentTarget.pezzoMaschera.GetComponent<Image>().raycastTarget = true;
     }

     public void ClickMaschera()
     {
      // inSequence blocks new clicks until the current hit finishes.
      if (!scalpelloVisibile || inSequence) return;
      StartCoroutine(ScalpelloSequence());
      // count rises only after a hit's animation ends, so the click that comes after two completed
      // hits also starts MaskSequence.
      if (count == 2)
      {
       StartCoroutine(MaskSequence());
      }
     }

     IEnumerator ScalpelloSequence()
     {
      inSequence = true;
      currentTarget.colpoMaschera.PlayFeedbacks();
      yield return scalpelloColpo.PlayFeedbacksCoroutine(scalpelloColpo.transform.position);
      count++;
      inSequence = false;
     }
     
     IEnumerator MaskSequence()
     {
      count = 0;
      usaScalpello = false;
      scalpelloVisibile = false;
      scalpello.PlayFeedbacks();
      scalpelloTerra.PlayFeedbacks();
      currentTarget.indicatore.StopFeedbacks();
      currentTarget.pezzoMaschera.GetComponent<Image>().raycastTarget = false;


      if (esito)
      {
       draggable = true;
       // Reparenting to maskReference lets the mask piece fall from its own place in the UI.
       currentTarget.pezzoMaschera.transform.SetParent(maskReference);
       braccioVisibile = true;
       braccio.PlayFeedbacks();
       hitCorretto.PlayFeedbacks();
       
       yield return currentTarget.cadutaMaschera.PlayFeedbacksCoroutine(currentTarget.cadutaMaschera.transform.position);
       
      }
      else
      {
       Cursor.visible = true;
       hitSbagliato.PlayFeedbacks();
       ScalpelloCerottoEnded();
      }
     }

     /// <summary>
     /// Creates a single patch copy only after a successful mask round. Its ends are set to source
     /// and the current target, and its reach events are hooked up.
     /// </summary>
     public void SourceClick(BaseEventData data)
     {
      if (currentCerotto != null) return;
      if (!draggable)
      {
       return;
      }
      currentCerotto = Instantiate(cerotto, source);
      currentCerotto.transform.position = source.transform.position;
      currentCerotto.ending = currentTarget.GetComponent<RectTransform>();
      currentCerotto.starting = source;
      currentCerotto.OnTargetReached.AddListener(OnTargetReached);
      currentCerotto.OnStartReached.AddListener(OnStartReached);
      
      currentTarget.cerottoCesto.SetActive(false);
      PointerEventData ped = data as PointerEventData;
      // Handing the new object to pointerDrag lets the same press continue as a drag of the patch.
      ped.pointerDrag = currentCerotto.gameObject;
     }
     
     void Update()
     {
      if(braccioVisibile) braccio.transform.position = Input.mousePosition; 
      if (scalpelloVisibile)
      {
       scalpello.transform.position = Input.mousePosition;
       // The up vector points at maskReference, so the chisel turns toward the mask while
       // following the mouse.
       scalpello.transform.LookAt(scalpello.transform.position + Vector3.forward, maskReference.transform.position - scalpello.transform.position);
      }
      
     }

     IEnumerator Sequence()
     {
      yield return currentTarget.cerotto.PlayFeedbacksCoroutine(currentTarget.transform.position);
      ScalpelloCerottoEnded();
     }
     
     #region Cerotto

     private DragFollowCurve currentCerotto = null; 
     void OnTargetReached()
     {
      if (tutorialPanel.activeSelf)
      {
          tutorialPanel.SetActive(false);
      }
      draggable = false;
      currentCerotto.gameObject.SetActive(false);
      Cursor.visible = true;
      braccio.PlayFeedbacks();
      braccioVisibile = false;
      StartCoroutine(Sequence());
     }
     
     /// <summary>
     /// Dropping the patch back on the source destroys it and shows the basket patch again, so
     /// SourceClick can spawn a new one.
     /// </summary>
     void OnStartReached()
     {
      currentCerotto.gameObject.SetActive(false);
      Destroy(currentCerotto.gameObject);
      currentTarget.cerottoCesto.SetActive(true);
     }
     #endregion

     public void ScalpelloCerottoEnded()
     {
      
      if(currentCerotto != null) currentCerotto = null;
      PubSub.Publish(new CutsceneStartedMessage(){ name = director.playableAsset.name });
     }
}
