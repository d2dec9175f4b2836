// Stand-in for the articy:draft Unity runtime's ArticyRef (articy runtime, not available here).
using System;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>
    /// A serializable reference to an articy object by id, resolved through the database (so it
    /// finds the object again after ClearDatabase); an object set in code that the database does not
    /// hold is kept as is.
    /// </summary>
    [Serializable]
    public class ArticyRef
    {
        [SerializeField]
        private ulong id;

        [NonSerialized]
        private ArticyObject reference;

        /// <summary>An empty reference.</summary>
        public ArticyRef()
        {
        }

        /// <summary>A reference to aObject.</summary>
        public ArticyRef(ArticyObject aObject)
        {
            SetObject(aObject);
        }

        /// <summary>The referenced object's id (0 for none).</summary>
        public ulong Id { get { return id; } }

        /// <summary>True when the reference leads to an object.</summary>
        public bool HasReference { get { return GetObject() != null; } }

        /// <summary>The referenced object, or null.</summary>
        public ArticyObject GetObject()
        {
            if (id != 0)
            {
                var obj = ArticyDatabase.GetObject(id);
                if (obj != null)
                {
                    return obj;
                }
            }
            return reference;
        }

        /// <summary>The referenced object if it is a T, else null.</summary>
        public T GetObject<T>() where T : class
        {
            return GetObject() as T;
        }

        /// <summary>Points the reference at aObject (null clears it).</summary>
        public void SetObject(ArticyObject aObject)
        {
            reference = aObject;
            id = ReferenceEquals(aObject, null) ? 0 : aObject.Id;
        }

        /// <summary>The referenced object.</summary>
        public static implicit operator ArticyObject(ArticyRef aRef)
        {
            return aRef == null ? null : aRef.GetObject();
        }
    }
}
