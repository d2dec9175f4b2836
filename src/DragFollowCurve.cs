/*
 * Lets a UI element follow the pointer while it is dragged. On release it animates along an arched
 * path to its ending or starting RectTransform. ReleaseHandler picks the target by distance,
 * ToEnding and ToStarting launch MoveToTarget, and the moving flag makes drags and releases do
 * nothing until that coroutine finishes. towardEnding decides whether OnTargetReached or
 * OnStartReached fires at the end.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class DragFollowCurve : MonoBehaviour
{
    public RectTransform starting;
    public RectTransform ending;
    public float curveAmount;
    public AnimationCurve curveOverTime;
    public float distance;
    public float speed;
    public AnimationCurve speedOverTime;
         
    public UnityEvent OnTargetReached;
    public UnityEvent OnStartReached;

    /// <summary>
    /// Cached in Awake. Its scaleFactor converts the distance threshold from canvas units into
    /// screen units, both for the release check and for the gizmos.
    /// </summary>
    Canvas currentCanv;

    public bool moving { get; private set;} = false;
    public bool towardEnding { get; private set; } = true;

    void Awake()
    {
        currentCanv = GetComponentInParent<Canvas>();
    }

    public void DragHandler(BaseEventData data)
    {
        if (moving) return;

        PointerEventData pointerData = (PointerEventData)data;

        transform.position = pointerData.position;
    }
    public void ReleaseHandler(BaseEventData data)
    {
        if (moving) return;

        float distanceStart = 0;
        float distanceEnd = 0;
        if (starting != null)
        {
            distanceStart = Vector2.Distance(transform.position, starting.position);
        }
        if (ending != null)
        {
            distanceEnd = Vector2.Distance(transform.position, ending.position);
        }

        // Only distanceEnd decides the target. For example, distance 50 with scaleFactor 2 snaps
        // to the end within 100 units. With no ending set, distanceEnd stays 0, and ToEnding then
        // falls back to ToStarting.
        if (distanceEnd < distance * currentCanv.scaleFactor)
        {
            ToEnding();
        }
        else
        {
            ToStarting();
        }
    }

    public void ToEnding ()
    {
        if (ending == null)
        {
            ToStarting();
            return;
        }
        towardEnding = true;

        StartCoroutine(MoveToTarget (ending));
    }

    public void ToStarting()
    {
        if (starting == null) return;
        towardEnding = false;
        StartCoroutine(MoveToTarget(starting));
    }

    IEnumerator MoveToTarget(RectTransform target)
    {
        moving = true;
        Vector2 startPos = this.transform.position;
        float amount = 0;

        do
        {
            // Each step adds speed × deltaTime × speedOverTime(amount), and the loop stops once
            // amount reaches 1. Vector2.Lerp clamps its factor, so an overshoot past 1 does not
            // push the base position beyond the target.
            amount += speed * Time.deltaTime * speedOverTime.Evaluate(amount);

            Vector2 positionLerp = Vector2.Lerp(startPos, target.position, amount);
            positionLerp += (Vector2.up * curveOverTime.Evaluate(amount) * curveAmount);
            transform.position = positionLerp;

            // Past 60% progress the element is reparented to the target while keeping its world
            // position.
            if (amount > 0.6f && transform.parent != target)
            {
                transform.SetParent(target, true);
            }

            yield return new WaitForEndOfFrame();
        }
        while (amount < 1);

        moving = false;

        if (towardEnding)
        {
            OnTargetReached?.Invoke();
        }
        else
        {
            OnStartReached?.Invoke();
        }
    }

    private void OnDrawGizmos()
    {
        if (starting == null || ending == null || currentCanv == null) return;

        Gizmos.DrawWireSphere(ending.position, distance * currentCanv.scaleFactor);
        Gizmos.DrawWireSphere(starting.position, distance * currentCanv.scaleFactor);
    }
}
