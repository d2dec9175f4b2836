// Stand-in for the articy:draft Unity runtime's ArticyValue<T> (articy runtime, not available here).
using Articy.Unity.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>Untyped access to a value wrapper, for the data loader.</summary>
    public interface IArticyValue
    {
        /// <summary>The wrapped value's type.</summary>
        Type ValueType { get; }

        /// <summary>The wrapped value.</summary>
        object GetValueObject();

        /// <summary>Replaces the wrapped value.</summary>
        void SetValueObject(object aValue);
    }

    /// <summary>
    /// A serializable box around one property value. As with Unity's serializer, a wrapped list or
    /// serializable class starts as an empty instance, never null; a wrapped asset starts null.
    /// </summary>
    [Serializable]
    public class ArticyValue<T> : IArticyValue
    {
        [SerializeField]
        private T mValue;

        /// <summary>Creates the wrapper with Unity's default for T.</summary>
        public ArticyValue()
        {
            mValue = (T)SerializedDefaults.NewDefault(typeof(T));
        }

        /// <summary>The wrapped value.</summary>
        public virtual T GetValue()
        {
            return mValue;
        }

        /// <summary>Replaces the wrapped value.</summary>
        public virtual void SetValue(T aValue)
        {
            mValue = aValue;
        }

        /// <inheritdoc/>
        public Type ValueType { get { return typeof(T); } }

        /// <inheritdoc/>
        public object GetValueObject()
        {
            return GetValue();
        }

        /// <inheritdoc/>
        public void SetValueObject(object aValue)
        {
            SetValue((T)aValue);
        }
    }
}
