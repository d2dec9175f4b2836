/*
 * LocationAnchor is a plain serializable value that holds an anchor's X and Y position, its color
 * and its size. Unlike the ArticyObject classes, its setters only store the value and report no
 * change. CloneObject creates a new anchor and copies the four values into it.
 */
using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using UnityEngine;
using Articy.Unity.Utils;

namespace Articy.LanveNor
{
    /// <summary>
    /// [Serializable] lets Unity serialize instances of this plain class together with their
    /// [SerializeField] fields.
    /// </summary>
    [Serializable]
    public class LocationAnchor : IArticyBaseObject, IFlowObject, IObjectCloning
    {
        #region Properties of articy object data model
        
        [SerializeField] private float mAnchorPositionX;
        public float AnchorPositionX
        {
            get
            {
                return mAnchorPositionX;
            }
            set
            {
                // Setters store the value without validation or change notification, so any float,
                // including a negative one, is accepted.
                mAnchorPositionX = value;
            }
        }
        
        [SerializeField] private float mAnchorPositionY;
        public float AnchorPositionY
        {
            get
            {
                return mAnchorPositionY;
            }
            set
            {
                mAnchorPositionY = value;
            }
        }
        
        [SerializeField] private UnityEngine.Color mAnchorColor;
        public UnityEngine.Color AnchorColor
        {
            get
            {
                return mAnchorColor;
            }
            set
            {
                mAnchorColor = value;
            }
        }
        
        [SerializeField] private LocationAnchorSize mAnchorSize;
        public LocationAnchorSize AnchorSize
        {
            get
            {
                return mAnchorSize;
            }
            set
            {
                mAnchorSize = value;
            }
        }
        #endregion

        #region functions
        /// <summary>
        /// This method is private and non-virtual. It copies the four values by assignment, and
        /// aFirstClassParent is not used.
        /// </summary>
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            var lClone = (LocationAnchor)aClone;
            lClone.AnchorPositionX = AnchorPositionX;
            lClone.AnchorPositionY = AnchorPositionY;
            lClone.AnchorColor = AnchorColor;
            lClone.AnchorSize = AnchorSize;
        }

        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            // aParent is ignored. The new anchor gets only the four copied values.
            var lClone = new LocationAnchor();
            CloneProperties(lClone, aFirstClassParent);
            return lClone;
        }
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // The anchor has no localizable properties, so this always returns false.
            return false;
        }
        #endregion
    }
}
