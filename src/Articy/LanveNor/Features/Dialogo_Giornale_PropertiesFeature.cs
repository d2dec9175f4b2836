/*
 * Holds two object references, TestataGiornale and ImmagineNotizia, each kept in an
 * ArticyValueArticyObject container. Each setter reads the old value, stores the new one and
 * reports both to ArticyDatabase.ObjectNotifications under the current owner ids. setProp and
 * getProp give access to both references by name. CloneObject builds a new instance whose
 * containers are clones of this instance's containers.
 */
namespace Articy.LanveNor.Features {
    using System;
    using Articy.LanveNor;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    using Articy.Unity.Interfaces;
    using UnityEngine;
    
    [Serializable()]
    public class Dialogo_Giornale_PropertiesFeature : IArticyBaseObject, IFlowObject, IObjectCloning, IPropertyProvider {
        
        [SerializeField()]
        private ArticyValueArticyObject mTestataGiornale = new ArticyValueArticyObject();
        
        [SerializeField()]
        private ArticyValueArticyObject mImmagineNotizia = new ArticyValueArticyObject();
        
        [SerializeField()]
        private ulong mOwnerId;
        
        [SerializeField()]
        private uint mOwnerInstanceId;
        
        public ArticyObject TestataGiornale {
            get {
                return this.mTestataGiornale.GetValue();
            }
            set {
                // aOld is read from the field before SetValue, so the notification carries the
                // previous value.
                ArticyObject aOld = this.mTestataGiornale.GetValue();
                this.mTestataGiornale.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "Dialogo_Giornale_Properties.TestataGiornale", aOld, this.mTestataGiornale.GetValue());
            }
        }
        
        public ArticyObject ImmagineNotizia {
            get {
                return this.mImmagineNotizia.GetValue();
            }
            set {
                // The old value is taken before SetValue so the report holds the previous
                // reference.
                ArticyObject aOld = this.mImmagineNotizia.GetValue();
                this.mImmagineNotizia.SetValue(value);
                // The new value is read back from the container rather than taken from value.
                ArticyDatabase.ObjectNotifications.ReportChanged(this.OwnerId, this.OwnerInstanceId, "Dialogo_Giornale_Properties.ImmagineNotizia", aOld, this.mImmagineNotizia.GetValue());
            }
        }
        
        public ulong OwnerId {
            get {
                return this.mOwnerId;
            }
            set {
                this.mOwnerId = value;
            }
        }
        
        public uint OwnerInstanceId {
            get {
                return this.mOwnerInstanceId;
            }
            set {
                this.mOwnerInstanceId = value;
            }
        }
        
        private void CloneProperties(object aClone, ArticyObject aFirstClassParent) {
            // aClone must be a Dialogo_Giornale_PropertiesFeature, or the cast throws
            // InvalidCastException.
            Dialogo_Giornale_PropertiesFeature aFeature = ((Dialogo_Giornale_PropertiesFeature)(aClone));
            if ((this.mTestataGiornale != null)) {
                // The container clone replaces the clone's own container. Because the fields are
                // assigned directly, no change report is raised.
                aFeature.mTestataGiornale = ((ArticyValueArticyObject)(this.mTestataGiornale.CloneObject(aFeature, aFirstClassParent)));
            }
            if ((this.mImmagineNotizia != null)) {
                aFeature.mImmagineNotizia = ((ArticyValueArticyObject)(this.mImmagineNotizia.CloneObject(aFeature, aFirstClassParent)));
            }
            // OwnerId goes through its plain setter, which raises no report.
            aFeature.OwnerId = this.OwnerId;
        }
        
        public object CloneObject(object aParent, ArticyObject aFirstClassParent) {
            Dialogo_Giornale_PropertiesFeature aCloneImp = new Dialogo_Giornale_PropertiesFeature();
            this.CloneProperties(aCloneImp, aFirstClassParent);
            return aCloneImp;
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty) {
            return false;
        }
        
        public void setProp(string aProperty, object aValue) {
            if ((aProperty == "TestataGiornale")) {
                // Both names pass aValue through BaseScriptFragments.ObjectToModelRep before the
                // setter stores it.
                this.TestataGiornale = BaseScriptFragments.ObjectToModelRep(aValue);
                return;
            }
            if ((aProperty == "ImmagineNotizia")) {
                this.ImmagineNotizia = BaseScriptFragments.ObjectToModelRep(aValue);
                return;
            }
        }
        
        public ScriptDataProxy getProp(string aProperty) {
            if ((aProperty == "TestataGiornale")) {
                return new ScriptDataProxy(this.TestataGiornale);
            }
            if ((aProperty == "ImmagineNotizia")) {
                return new ScriptDataProxy(this.ImmagineNotizia);
            }
            // Any other name makes getProp return null.
            return null;
        }
    }
}
