/*
 * Describes a link arriving at a node: a label, a colour, the id of the source pin and the source
 * object, stored as plain fields with no change reports. CloneObject builds a fresh instance, and
 * CloneProperties copies the raw label, colour and pin id and deep-clones the source wrapper.
 */
using System;

using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;

using UnityEngine;

namespace Articy.LanveNor
{
    [Serializable()]
    public class IncomingConnection : IArticyBaseObject, IFlowObject, IObjectCloning, IIncomingConnection, IObjectWithColor
    {
        #region Properties
        #region Label
        #region string IConnection.Unresolved_Label property...
        [SerializeField]
        private string mLabel;
        public string Unresolved_Label { get { return mLabel; } }
        #endregion

        #region string IConnection.Label property...
        /// <summary>
        /// Each read resolves the stored label against this connection. A write stores the value as
        /// given, which Unresolved_Label then returns unchanged.
        /// </summary>
        public string Label 
        { 
            get 
            { 
                return mLabel.Resolve(this); 
            } 
            set { mLabel = value; } 
        }
        #endregion
        #endregion

        #region Color
        #region Color IObjectWithColor.Color property...
        [SerializeField]
        private Color mColor;
        public Color Color { get { return mColor; } set { mColor = value; } }
        #endregion
        #endregion

        #region SourcePin
        #region ulong IIncomingConnection.SourcePin property...
        [SerializeField]
        private ulong mSourcePin;
        /// <summary>
        /// Only the pin's id is stored; this class never looks the pin up.
        /// </summary>
        public ulong SourcePin { get { return mSourcePin; } set { mSourcePin = value; } }
        #endregion
        #endregion

        #region Source
        #region Articy.LanveNor.Component IIncomingConnection.Source property...
        /// <summary>
        /// CloneProperties clones this wrapper, not the object it refers to directly.
        /// </summary>
        [SerializeField]
        private ArticyValueArticyObject mSource = new ArticyValueArticyObject() ;
        public ArticyObject Source
        {
            get
            {
                return mSource.GetValue();
            }
            set
            {
                mSource.SetValue(value);
            }
        }
        #endregion
        #endregion
        #endregion
        
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            IncomingConnection lClone = (IncomingConnection)aClone;
            
            // Copies the unresolved label so the clone resolves it against itself on each read,
            // rather than keeping text already resolved for this connection.
            lClone.Label = Unresolved_Label;
            lClone.Color = Color;
            lClone.SourcePin = SourcePin;
            
            // When mSource is null, the clone keeps the empty wrapper it was constructed with.
            if(mSource != null)
            {
                lClone.mSource = (ArticyValueArticyObject)mSource.CloneObject(lClone, aFirstClassParent);
            }
        }
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            IncomingConnection lClone = new IncomingConnection();
            CloneProperties(lClone, aFirstClassParent);
            return lClone;
        }
        /// <summary>
        /// Always false: the label has no separate localization key or overwrite to compare
        /// against.
        /// </summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
    }
}
