/*
 * Represents an exit pin of a flow node: a script instruction run when the flow leaves the node,
 * the owner's id and instance id, and the connections leaving the pin. Written in the form of
 * InputPin.cs, with an instruction in place of the condition and a void Evaluate.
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
    public class OutputPin : ArticyPrimitive, IOutputPin
    {
        #region Properties
        #region Text
        #region ArticyScriptInstruction IOutputPin.Text property...
        /// <summary>
        /// The instruction run when the flow leaves through this pin.
        /// </summary>
        [SerializeField]
        private ArticyValueArticyScriptInstruction mText = new ArticyValueArticyScriptInstruction() ;
        public ArticyScriptInstruction Text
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
        #region ulong IOutputPin.Owner property...
        [SerializeField]
        private ulong mOwner;
        /// <summary>
        /// Id of the owning node.
        /// </summary>
        public ulong Owner { get { return mOwner; } set { mOwner = value; } }
        #endregion
        #endregion

        #region Connections
        #region Articy.LanveNor.OutgoingConnection[] IOutputPin.Connections property...
        [SerializeField]
        private ArticyValueListOutgoingConnection mConnections = new ArticyValueListOutgoingConnection() ;
        /// <summary>
        /// The connections to the next nodes' input pins, or to the parent's output pin.
        /// </summary>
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
        /// Returns a new list holding the same connection objects.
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
        /// <summary>
        /// Instance id of the owning node.
        /// </summary>
        public uint OwnerInstanceId { get { return mOwnerInstanceId; } set { mOwnerInstanceId = value; } }
        #endregion
        #endregion
        #endregion

        #region methods

        /// <summary>
        /// Runs the instruction script with the given method provider and global variables.
        /// </summary>
        public void Evaluate (Articy.Unity.IBaseScriptMethodProvider aMethodProvider=null, Articy.Unity.Interfaces.IGlobalVariables aGlobalVariables=null)
        {
            this.Text.CallScript(aMethodProvider,aGlobalVariables);
        }

        #endregion
        protected void CloneProperties(object aClone, ArticyObject aFirstClassParent)
        {
            OutputPin lClone = (OutputPin)aClone;

            if(Text != null)
            {
                lClone.Text = (ArticyScriptInstruction)Text.CloneObject(lClone, aFirstClassParent);
            }
            lClone.Owner = Owner;
            //clone list with element type OutgoingConnection...
            List<OutgoingConnection> lConnectionsList = new List<OutgoingConnection>();
            for(int i = 0; i < this.Connections.Count; i++)
            {
                lConnectionsList.Add((OutgoingConnection)this.Connections[i].CloneObject(lClone, aFirstClassParent));
            }
            lClone.Connections = lConnectionsList;
            lClone.Id = Id;
            lClone.OwnerInstanceId = aFirstClassParent.InstanceId;
        }
        /// <summary>
        /// Creates an empty pin and lets CloneProperties fill every field.
        /// </summary>
        public override object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            OutputPin lClone = new OutputPin();
            CloneProperties(lClone, aFirstClassParent);
            return lClone;
        }
        /// <summary>
        /// No property of a pin is localized; defers to the base.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
    }
}
