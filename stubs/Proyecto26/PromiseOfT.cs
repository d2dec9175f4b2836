// Stand-in for RSG's Promise<T> (the promise library Proyecto26's RestClient uses; not available here).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RSG
{
    /// <summary>
    /// A promise of a value. Handlers attached after it settled still run (at once). A rejection
    /// that reaches a promise with no handler is logged with Debug.LogError.
    /// </summary>
    public class Promise<PromisedT> : IPromise<PromisedT>
    {
        private bool settled;
        private PromisedT value;
        private Exception rejection;
        private List<Action<PromisedT>> resolveHandlers = new List<Action<PromisedT>>();
        private List<Action<Exception>> rejectHandlers = new List<Action<Exception>>();

        /// <summary>Resolves the promise with a value and runs the waiting handlers.</summary>
        public void Resolve(PromisedT resolvedValue)
        {
            if (settled)
            {
                throw new InvalidOperationException("The promise is already settled.");
            }
            settled = true;
            value = resolvedValue;
            List<Action<PromisedT>> handlers = resolveHandlers;
            resolveHandlers = null;
            rejectHandlers = null;
            foreach (Action<PromisedT> handler in handlers)
            {
                handler(resolvedValue);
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
        public IPromise Then(Action<PromisedT> onResolved)
        {
            var result = new Promise();
            Subscribe(resolvedValue =>
            {
                try
                {
                    onResolved(resolvedValue);
                }
                catch (Exception handlerError)
                {
                    result.Reject(handlerError);
                    return;
                }
                result.Resolve();
            }, result.Reject);
            return result;
        }

        private void Subscribe(Action<PromisedT> onResolved, Action<Exception> onRejected)
        {
            if (!settled)
            {
                resolveHandlers.Add(onResolved);
                rejectHandlers.Add(onRejected);
            }
            else if (rejection == null)
            {
                onResolved(value);
            }
            else
            {
                onRejected(rejection);
            }
        }
    }
}
