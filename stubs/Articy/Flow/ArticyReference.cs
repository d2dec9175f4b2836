// Stand-in for the articy:draft Unity runtime's ArticyReference component (articy runtime, not available here).
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>A component that ties its GameObject to an articy object.</summary>
    public class ArticyReference : MonoBehaviour
    {
        /// <summary>The referenced object (set in the inspector, or with SetObject).</summary>
        public ArticyRef reference = new ArticyRef();

        /// <summary>True when the reference leads to an object.</summary>
        public bool IsValid { get { return reference != null && reference.HasReference; } }

        /// <summary>The referenced object if it is a T, else null.</summary>
        public T GetObject<T>() where T : class
        {
            return reference == null ? null : reference.GetObject<T>();
        }

        /// <summary>Points the reference at aObject.</summary>
        public void SetObject(ArticyObject aObject)
        {
            if (reference == null)
            {
                reference = new ArticyRef();
            }
            reference.SetObject(aObject);
        }
    }
}
