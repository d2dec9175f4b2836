// Stand-in for the articy:draft Unity runtime's ArticyPrimitive (articy runtime, not available here).
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>
    /// Base of the non-asset parts of the flow graph (input and output pins): a plain serializable
    /// object with an id, cloned together with its owner.
    /// </summary>
    [System.Serializable]
    public abstract class ArticyPrimitive : IObjectCloning, Interfaces.IArticyBaseObject, IFlowObject
    {
        [SerializeField]
        private ulong mId;

        /// <summary>The primitive's articy id (a pin id for pins).</summary>
        public ulong Id { get { return mId; } set { mId = value; } }

        /// <summary>Creates a copy bound to aFirstClassParent; generated pins override it.</summary>
        public virtual object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            return MemberwiseClone();
        }

        /// <summary>True when a localized property holds an overwrite; the base has none.</summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
    }
}
