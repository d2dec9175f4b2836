// Stand-in for RSG's Promise (the promise library Proyecto26's RestClient uses; not available here).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RSG
{
    /// <summary>
    /// A promise without a value. Handlers attached after it settled still run (at once). A rejection
    /// that reaches a promise with no handler is logged with Debug.LogError.
    /// </summary>
    public class Promise : IPromise
    {
        private bool settled;
        private Exception rejection;
        private List<Action> resolveHandlers = new List<Action>();
        private List<Action<Exception>> rejectHandlers = new List<Action<Exception>>();

        /// <summary>Resolves the promise and runs the waiting handlers.</summary>
        public void Resolve()
        {
            if (settled)
            {
                throw new InvalidOperationException("The promise is already settled.");
            }
            settled = true;
            List<Action> handlers = resolveHandlers;
            resolveHandlers = null;
            rejectHandlers = null;
            foreach (Action handler in handlers)
            {
                handler();
            }
        }

        /// <summary>Rejects the promise and runs the waiting handlers.</summary>
        public void Reject(Exception ex)
        {
            if (settled)
            {
                throw new InvalidOperationException("The promise is already settled.");
            }
            settled = true;
            rejection = ex;
            List<Action<Exception>> handlers = rejectHandlers;
            resolveHandlers = null;
            rejectHandlers = null;
            if (handlers.Count == 0)
            {
                Debug.LogError("Unhandled promise rejection: " + ex);
            }
            foreach (Action<Exception> handler in handlers)
            {
                handler(ex);
            }
        }

        /// <inheritdoc/>
        public IPromise Catch(Action<Exception> onRejected)
        {
            var result = new Promise();
            Subscribe(result.Resolve, ex =>
            {
                try
                {
                    onRejected(ex);
                }
                catch (Exception handlerError)
                {
                    result.Reject(handlerError);
                    return;
                }
                result.Resolve();
            });
            return result;
        }

        private void Subscribe(Action onResolved, Action<Exception> onRejected)
        {
            if (!settled)
            {
                resolveHandlers.Add(onResolved);
                rejectHandlers.Add(onRejected);
            }
            else if (rejection == null)
            {
                onResolved();
            }
            else
            {
                onRejected(rejection);
            }
        }
    }
}
