/*
 * Describes an outgoing flow connection that carries a label, a colour, a target object and a
 * target pin. The label is stored raw and is only resolved when it is read. The target is held in
 * a serialized value wrapper. Cloning builds a fresh connection and copies each field into it, and
 * the target wrapper is cloned with the new connection as its parent.
 */
namespace Articy.LanveNor
{
    [System.SerializableAttribute()]
    public class OutgoingConnection : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IOutgoingConnection, Articy.Unity.Interfaces.IObjectWithColor, Articy.Unity.Interfaces.IObjectWithTarget
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        
        public OutgoingConnection()
        {
        }
        
        #region Properties
          
        /// <summary>
        /// Get the property encapsulating the mLabel field without any text processing accidentally applied.
        /// </summary>
        
        public string Unresolved_Label
        {
            get
            {
                // Returns the stored text as it is, without passing it through text resolution.
                return this.mLabel;
            }
        }
        
        /// <summary>
        /// Localizable property
        /// </summary>
        
        public string Label
        {
            get
            {
                // Each read resolves the raw mLabel in the context of this connection. The setter,
                // by contrast, stores the value raw.
                return Articy.Unity.ArticyTextExtension.Resolve(this, this.mLabel);
            }
            set
            {
                this.mLabel = value;
            }
        }
        
        public UnityEngine.Color Color
        {
            get
            {
                return this.mColor;
            }
            set
            {
                this.mColor = value;
            }
        }
        
        public ulong TargetPin
        {
            get
            {
                // Stored and returned unchanged, with no check against Target.
                return this.mTargetPin;
            }
            set
            {
                this.mTargetPin = value;
            }
        }
        
        public Articy.Unity.ArticyObject Target
        {
            get
            {
                // Target is read and written through the mTarget wrapper rather than held
                // directly.
                return this.mTarget.GetValue();
            }
            set
            {
                this.mTarget.SetValue(value);
            }
        }
        #endregion
        
        #region Private Fields
        [UnityEngine.SerializeField()]
        private Articy.Unity.ArticyValueArticyObject mTarget = new Articy.Unity.ArticyValueArticyObject();
        
        [UnityEngine.SerializeField()]
        private string mLabel;
        
        [UnityEngine.SerializeField()]
        private UnityEngine.Color mColor;
        
        [UnityEngine.SerializeField()]
        private ulong mTargetPin;
        #endregion
        
        #region Interface IObjectCloning
        private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent)
        {
            OutgoingConnection _obj = ((OutgoingConnection)(aClone));
            // Copies the unresolved text so that the clone keeps the source string and not a
            // resolved form of it.
            _obj.Label = this.Unresolved_Label;
            _obj.Color = this.Color;
            _obj.TargetPin = this.TargetPin;
            if ((this.mTarget != null))
            {
                // The wrapper is cloned with _obj as its parent. If mTarget is null, the clone
                // keeps its own freshly constructed wrapper.
                _obj.mTarget = ((Articy.Unity.ArticyValueArticyObject)(this.mTarget.CloneObject(_obj, aFirstClassParent)));
            }
        }
        
        public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
        {
            OutgoingConnection _obj = new OutgoingConnection();
            // aParent is not used. The copy always starts from the default constructor, and then
            // its fields are filled in.
            this.CloneProperties(_obj, aFirstClassParent);
            return _obj;
        }
        #endregion
        
        #region Interface IIsLocalizableProperty
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            // Always returns false, for every property name.
            return false;
        }
        #endregion
    }
}
