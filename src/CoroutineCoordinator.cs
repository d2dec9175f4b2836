using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs coroutines one after another on an owner MonoBehaviour: each appended routine starts when
/// the previous one has finished.
/// </summary>
public class CoroutineCoordinator
{
    /// <summary>
    /// An event whose handlers are coroutines; see <see cref="WaitForEndOfAction"/>.
    /// </summary>
    public delegate IEnumerator YieldingEventHandler();

    private readonly MonoBehaviour owner;
    private readonly bool stopRunningOnClear;
    private readonly Queue<IEnumerator> queue = new Queue<IEnumerator>();
    private Coroutine runner;
    private bool running;

    /// <summary>
    /// Routines run on <paramref name="owner"/>. With <paramref name="stopRunningOnClear"/> false,
    /// ClearAll drops only the waiting routines and lets the running one finish.
    /// </summary>
    public CoroutineCoordinator(MonoBehaviour owner, bool stopRunningOnClear = true)
    {
        this.owner = owner;
        this.stopRunningOnClear = stopRunningOnClear;
    }

    /// <summary>
    /// Queues the routine; it starts at once when nothing is running.
    /// </summary>
    public void Append(IEnumerator routine)
    {
        if (routine == null)
        {
            return;
        }

        queue.Enqueue(routine);
        if (!running)
        {
            running = true;
            Coroutine started = owner.StartCoroutine(RunQueue());
            // Null means the owner could not start it (inactive); running is already false again
            // when every queued routine ended without waiting.
            if (started == null)
            {
                running = false;
            }
            else if (running)
            {
                runner = started;
            }
        }
    }

    /// <summary>
    /// Drops every waiting routine and, unless the coordinator was made not to, stops the running
    /// one.
    /// </summary>
    public void ClearAll()
    {
        queue.Clear();
        if (stopRunningOnClear && running)
        {
            if (runner != null)
            {
                owner.StopCoroutine(runner);
            }
            runner = null;
            running = false;
        }
    }

    /// <summary>
    /// Starts every handler of <paramref name="action"/> as a coroutine on the owner and ends when
    /// all of them have ended. Yield it from a coroutine.
    /// </summary>
    public IEnumerator WaitForEndOfAction(YieldingEventHandler action)
    {
        if (action == null)
        {
            yield break;
        }

        List<Coroutine> started = new List<Coroutine>();
        foreach (YieldingEventHandler handler in action.GetInvocationList())
        {
            IEnumerator routine = handler();
            if (routine != null)
            {
                started.Add(owner.StartCoroutine(routine));
            }
        }

        foreach (Coroutine coroutine in started)
        {
            yield return coroutine;
        }
    }

    private IEnumerator RunQueue()
    {
        while (queue.Count > 0)
        {
            yield return queue.Dequeue();
        }
        runner = null;
        running = false;
    }
}
