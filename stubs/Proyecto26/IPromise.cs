// Stand-in for the RSG promise interfaces that Proyecto26's RestClient returns (RSG.Promise library, not available here).
using System;

namespace RSG
{
    /// <summary>A promise of a completion without a value.</summary>
    public interface IPromise
    {
        /// <summary>Runs the handler if this promise is rejected; the returned promise resolves after it (or when this one resolves).</summary>
        IPromise Catch(Action<Exception> onRejected);
    }

    /// <summary>A promise of a value.</summary>
    public interface IPromise<PromisedT>
    {
        /// <summary>Runs the handler with the value when this promise resolves; the returned promise resolves after it, or is rejected with this promise's error or the handler's exception.</summary>
        IPromise Then(Action<PromisedT> onResolved);
    }
}
