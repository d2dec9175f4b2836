/*
 * Builds, on first use, the constraint descriptors for the two reference properties of
 * Dialogo_Giornale_PropertiesFeature. Each getter calls EnsureConstraints first.
 */
namespace Articy.LanveNor.Features {
    using Articy.LanveNor;
    using Articy.Unity;
    using Articy.Unity.Constraints;
    
    public class Dialogo_Giornale_PropertiesFeatureConstraint {
        
        private bool mLoadedConstraints;
        private ReferenceSlotConstraint mTestataGiornale;
        private ReferenceSlotConstraint mImmagineNotizia;
        
        public ReferenceSlotConstraint TestataGiornale {
            get {
                this.EnsureConstraints();
                return this.mTestataGiornale;
            }
        }
        
        public ReferenceSlotConstraint ImmagineNotizia {
            get {
                this.EnsureConstraints();
                return this.mImmagineNotizia;
            }
        }
        
        public virtual void EnsureConstraints() {
            // The flag keeps this to one allocation. Later calls return the instances made the
            // first time.
            if (this.mLoadedConstraints) {
                return;
            }
            this.mLoadedConstraints = true;
            // Both slots get identical constraints: they accept the Asset type, with "None;Image;"
            // as the kind list.
            this.mTestataGiornale = new ReferenceSlotConstraint("Asset;", "", "None;Image;", "");
            this.mImmagineNotizia = new ReferenceSlotConstraint("Asset;", "", "None;Image;", "");
        }
    }
}
