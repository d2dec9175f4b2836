/*
 * Represents an entry pin of a flow node: a script condition, the owner's id and instance id, and
 * the connections leaving the pin. Evaluate runs the condition script and returns its boolean
 * result. CloneObject creates a new pin, and CloneProperties deep-copies the condition and
 * connections. It then binds the copy to the instance id of aFirstClassParent, the same object Hub
 * passes along when it clones its pins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using UnityEngine;
namespace Articy.LanveNor
{
    [Serializable()]
    [ArticyCodeGenerationHashAttribute(638338221017814340L)]
    public class InputPin : ArticyPrimitive, IInputPin
    {
        #region Properties
        #region Text
        #region ArticyScriptCondition IInputPin.Text property...
        /// <summary>
        /// The condition sits in a container created with the pin; Text reads and writes through
        /// it.
        /// </summary>
        [SerializeField]
        private ArticyValueArticyScriptCondition mText = new ArticyValueArticyScriptCondition() ;
        public ArticyScriptCondition Text
        {
            get
            {
                return mText.GetValue();
            }
            set
            {
                mText.SetValue(value);
            }
        }
        #endregion
        #endregion

        #region Owner
        #region ulong IInputPin.Owner property...
        [SerializeField]
        private ulong mOwner;
        /// <summary>
        /// Id of the owning node. Cloning copies it unchanged, so copies of one owner are told
        /// apart by OwnerInstanceId.
        /// </summary>
        public ulong Owner { get { return mOwner; } set { mOwner = value; } }
        #endregion
        #endregion

        #region Connections
        #region Articy.LanveNor.OutgoingConnection[] IInputPin.Connections property...
        [SerializeField]
        private ArticyValueListOutgoingConnection mConnections = new ArticyValueListOutgoingConnection() ;
        public List<OutgoingConnection> Connections
        {
            get
            {
                return mConnections.GetValue();
            }
            set
            {
                mConnections.SetValue(value);
            }
        }
        #endregion
        
        /// <summary>
        /// Returns a new list holding the same connection objects, so changing the list itself does
        /// not alter Connections.
        /// </summary>
        public List<IOutgoingConnection> GetOutgoingConnections()
        {
            return Connections.Cast<IOutgoingConnection>().ToList();
        }
        #endregion

        #region OwnerInstanceId
        #region uint IPin.OwnerInstanceId property...
        [SerializeField]
        private uint mOwnerInstanceId;
        public uint OwnerInstanceId { get { return mOwnerInstanceId; } set { mOwnerInstanceId = value; } }
        #endregion
        #endregion
        #endregion
        
        #region methods

        /// <summary>
        /// Both arguments are optional and are passed unchanged to CallScript on the condition. The
        /// result is whatever that script returns. Text must not be null, since it is used without
        /// a check.
        /// </summary>
        public bool Evaluate (Articy.Unity.IBaseScriptMethodProvider aMethodProvider=null, Articy.Unity.Interfaces.IGlobalVariables aGlobalVariables=null)
        {
            return this.Text.CallScript(aMethodProvider,aGlobalVariables);
        }
        
        #endregion
        protected void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            InputPin lClone = (InputPin)aClone;
            
            // A null condition is not copied; the clone then keeps the value its own container
            // starts with.
            if(Text != null)
            {
                lClone.Text = (ArticyScriptCondition)Text.CloneObject(lClone, aFirstClassParent);
            }
            lClone.Owner = Owner;
            //clone list with element type OutgoingConnection...
            List<OutgoingConnection> lConnectionsList = new List<OutgoingConnection>();
            for(int i = 0; i < this.Connections.Count; i++)
            {
                // Connections are cloned with the new pin as parent, so the copy owns its own
                // connection objects.
                lConnectionsList.Add((OutgoingConnection)this.Connections[i].CloneObject(lClone, aFirstClassParent));
            }
            lClone.Connections = lConnectionsList;
            // The copy keeps this pin's Id, so the original and the copy share it.
            lClone.Id = Id;
            // aFirstClassParent must not be null. A first-class parent with InstanceId 2 gives
            // every cloned pin OwnerInstanceId 2, while Id and Owner stay as in the original.
            lClone.OwnerInstanceId = aFirstClassParent.InstanceId;
        }public override object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            // Creates an empty pin and lets CloneProperties fill every field.
            InputPin lClone = new InputPin();
            CloneProperties(lClone, aFirstClassParent);
            return lClone;
        }
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
    }
}
