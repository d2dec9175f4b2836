// Stand-in for UnityEngine.Pool's IObjectPool and ObjectPool (Unity engine, not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine.Pool
{
    /// <summary>A pool of reusable objects.</summary>
    public interface IObjectPool<T> where T : class
    {
        /// <summary>Objects waiting in the pool.</summary>
        int CountInactive { get; }
        /// <summary>Takes an object (creating one when empty).</summary>
        T Get();
        /// <summary>Gives an object back.</summary>
        void Release(T element);
        /// <summary>Destroys the pooled objects.</summary>
        void Clear();
    }

    /// <summary>A stack-based pool calling the given actions.</summary>
    public class ObjectPool<T> : IObjectPool<T>, IDisposable where T : class
    {
        private readonly Stack<T> stack;
        private readonly Func<T> create;
        private readonly Action<T> onGet, onRelease, onDestroy;
        private readonly bool collectionCheck;
        private readonly int maxSize;

        /// <summary>Creates the pool.</summary>
        public ObjectPool(Func<T> createFunc, Action<T> actionOnGet = null, Action<T> actionOnRelease = null, Action<T> actionOnDestroy = null,
            bool collectionCheck = true, int defaultCapacity = 10, int maxSize = 10000)
        {
            if (createFunc == null) throw new ArgumentNullException(nameof(createFunc));
            if (maxSize <= 0) throw new ArgumentException("Max Size must be greater than 0", nameof(maxSize));
            stack = new Stack<T>(defaultCapacity);
            create = createFunc;
            onGet = actionOnGet;
            onRelease = actionOnRelease;
            onDestroy = actionOnDestroy;
            this.collectionCheck = collectionCheck;
            this.maxSize = maxSize;
        }

        /// <summary>Objects waiting in the pool.</summary>
        public int CountInactive => stack.Count;

        /// <summary>Takes an object: createFunc when empty, then actionOnGet.</summary>
        public T Get()
        {
            T element;
            if (stack.Count == 0) element = create();
            else element = stack.Pop();
            onGet?.Invoke(element);
            return element;
        }

        /// <summary>Gives an object back: actionOnRelease, or actionOnDestroy when full; releasing twice throws.</summary>
        public void Release(T element)
        {
            if (collectionCheck && stack.Count > 0)
                foreach (T t in stack)
                    if (ReferenceEquals(t, element))
                        throw new InvalidOperationException("Trying to release an object that has already been released to the pool.");
            onRelease?.Invoke(element);
            if (CountInactive < maxSize) stack.Push(element);
            else onDestroy?.Invoke(element);
        }

        /// <summary>Destroys the pooled objects with actionOnDestroy.</summary>
        public void Clear()
        {
            foreach (T t in stack) onDestroy?.Invoke(t);
            stack.Clear();
        }

        /// <summary>Clears the pool.</summary>
        public void Dispose() => Clear();
    }
}
