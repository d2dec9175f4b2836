/*
 * Templates that attach a game object's feature data (actor data, basic character defaults, the
 * Personalita and Player_Properties features) to a flow object, plus constraint classes that
 * mirror them feature by feature. Each template keeps every feature in a serialized value wrapper
 * and exposes it through a property that calls GetValue or SetValue on that wrapper. The owner ids
 * set on a template are passed down to every feature it holds. Cloning builds a fresh template,
 * clones each non-null feature with the new template as parent, and then copies the owner id.
 * Scripts reach feature values through setProp and getProp, which split a dotted path at its first
 * dot and pass the rest on to the named feature.
 */
namespace Articy.LanveNor.Templates
{
    
    
    /// <summary>
    /// Template holding a single feature, ActorData, which it keeps in a serialized value wrapper
    /// created together with the template.
    /// </summary>
    [System.SerializableAttribute()]
    public class ActorTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        /// <summary>
        /// ActorData of ActorTemplate.
        /// </summary>
        [global::UnityEngine.SerializeField()]
        private ArticyValueActorDataFeature mActorData = new ArticyValueActorDataFeature();

        /// <summary>
        /// Stored owner id; the OwnerId setter also writes it into ActorData, so this field and the
        /// feature's copy stay equal as long as writes go through the property.
        /// </summary>
        [global::UnityEngine.SerializeField()]
        private ulong mOwnerId;
        /// <summary>
        /// Owner instance id, kept in step with ActorData in the same way as mOwnerId.
        /// </summary>
        [global::UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;
        
        /// <summary>
        /// Reads and writes go through the wrapper's GetValue and SetValue rather than a plain
        /// field, so assigning a new feature replaces the wrapper's content.
        /// </summary>
        public global::Articy.LanveNor.Features.ActorDataFeature ActorData
        {
            get
            {
                return this.mActorData.GetValue();
            }
            set
            {
                this.mActorData.SetValue(value);
            }
        }

        /// <summary>
        /// Id of the ArticyFlow-Object that owns this ArticyObject. 0 if this is the owner.
        /// </summary>
        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // The setter both stores the id and pushes it into ActorData, so the feature can
            // report the same owner as the template.
            set
            {
                this.mOwnerId = value;
                this.ActorData.OwnerId = value;
            }
        }
        
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            // Like OwnerId, this stores the value and copies it into ActorData.
            set
            {
                this.mOwnerInstanceId = value;
                this.ActorData.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// Fills a newly created template from this one; aClone is cast to ActorTemplate, so
        /// passing any other type throws InvalidCastException.
        /// </summary>
        private void CloneProperties(object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            ActorTemplate clone = (ActorTemplate)aClone;
            // A null feature is skipped, and the clone keeps the ActorData it was created with.
            if ((this.ActorData != null))
            {
                // The feature is cloned with the new template as its parent and then assigned
                // through the property, so the clone never shares the source's feature.
                clone.ActorData = ((global::Articy.LanveNor.Features.ActorDataFeature)(this.ActorData.CloneObject(((object)(clone)), aFirstClassParent)));
            }
            // The owner id is copied after the feature is replaced, because the OwnerId setter
            // writes into whatever ActorData the clone holds at that moment; set earlier, the id
            // would reach only the feature that is then thrown away.
            clone.OwnerId = this.OwnerId;
        }
        
        /// <summary>
        /// Creates a new template and fills it through CloneProperties; aParent plays no part in
        /// the result, and only aFirstClassParent is passed on to the feature clone.
        /// </summary>
        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            ActorTemplate result = new ActorTemplate();
            this.CloneProperties(result, aFirstClassParent);
            return result;
        }

        /// <summary>
        /// Always false, so callers never treat a template property as a localized override.
        /// </summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false; /* templates have no localized properties */
        }

        /// <summary>
        /// Writes a value named by a dotted path; a path without a dot, or one whose first part is
        /// not a known feature name, changes nothing and raises no error, and a null path throws
        /// NullReferenceException at IndexOf.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            // IndexOf finds the first dot only, so "ActorData.x.y" splits into "ActorData" and
            // "x.y", and the feature resolves the rest of the path itself.
            System.Int32 nextDotIndex = aProperty.IndexOf('.');
            if ((nextDotIndex != -1))
            {
                System.String firstLevelProperty = aProperty.Substring(0, nextDotIndex);
                System.String lowerLevelProp = aProperty.Substring((nextDotIndex + 1));
                // Exact, case-sensitive match; "actordata.x" is ignored, and a leading dot such as
                // ".x" gives an empty first part that matches nothing.
                if ((firstLevelProperty == "ActorData"))
                {
                    this.ActorData.setProp(lowerLevelProp, aValue);
                }
            }
        }
        
        /// <summary>
        /// Reads a value by dotted path with the same first-dot split as setProp, returning the
        /// feature's ScriptDataProxy for the rest of the path.
        /// </summary>
        public global::Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            System.Int32 nextDotIndex = aProperty.IndexOf('.');
            if ((nextDotIndex != -1))
            {
                System.String firstLevelProperty = aProperty.Substring(0, nextDotIndex);
                System.String lowerLevelProp = aProperty.Substring((nextDotIndex + 1));
                if ((firstLevelProperty == "ActorData"))
                {
                    return this.ActorData.getProp(lowerLevelProp);
                }
            }
            // Null is returned for a path with no dot or an unknown first part, so callers must
            // check for null before using the result.
            return null;
        }
    }

    /// <summary>
    /// Template constraint class for the template classification.
    /// </summary>
    public class ActorTemplateConstraint
    {
        /// <summary>
        /// The constraint object is created with the class and never replaced, because the property
        /// below has no setter, so every read returns the same instance.
        /// </summary>
        private global::Articy.LanveNor.Features.ActorDataFeatureConstraint mActorData = new global::Articy.LanveNor.Features.ActorDataFeatureConstraint();

        
        public global::Articy.LanveNor.Features.ActorDataFeatureConstraint ActorData
        {
            get
            {
                return this.mActorData;
            }
        }
    }

    /// <summary>
    /// Template constraint class for the template classification.
    /// </summary>
    public class BackgroundImageTemplateConstraint
    {
        /// <summary>
        /// Only one feature constraint is kept here, for VariableBinding, and it is built eagerly
        /// and exposed read-only like the one above.
        /// </summary>
        private global::Articy.LanveNor.Features.VariableBindingFeatureConstraint mVariableBinding = new global::Articy.LanveNor.Features.VariableBindingFeatureConstraint();

        
        public global::Articy.LanveNor.Features.VariableBindingFeatureConstraint VariableBinding
        {
            get
            {
                return this.mVariableBinding;
            }
        }
    }
    
    /// <summary>
    /// Template with four features, each kept in its own serialized value wrapper; owner
    /// propagation, cloning and path lookup each handle all four in the same order.
    /// </summary>
    [System.SerializableAttribute()]
    public class Char_andreaTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {

        /// <summary>
        /// ActorData of Char_andreaTemplate.
        /// </summary>
        [global::UnityEngine.SerializeField()]
        private ArticyValueActorDataFeature mActorData = new ArticyValueActorDataFeature();

        /// <summary>
        /// DefaultBasicCharacterFeature of Char_andreaTemplate.
        /// </summary>
        [global::UnityEngine.SerializeField()]
        private ArticyValueDefaultBasicCharacterFeatureFeature mDefaultBasicCharacterFeature = new ArticyValueDefaultBasicCharacterFeatureFeature();

        /// <summary>
        /// Personalita of Char_andreaTemplate.
        /// </summary>
        [global::UnityEngine.SerializeField()]
        private ArticyValuePersonalitaFeature mPersonalita = new ArticyValuePersonalitaFeature();

        /// <summary>
        /// Player_Properties of Char_andreaTemplate.
        /// </summary>
        [global::UnityEngine.SerializeField()]
        private ArticyValuePlayer_PropertiesFeature mPlayer_Properties = new ArticyValuePlayer_PropertiesFeature();

        /// <summary>
        /// Owner id shared with all four features through the OwnerId setter below.
        /// </summary>
        [global::UnityEngine.SerializeField()]
        private ulong mOwnerId;
        [global::UnityEngine.SerializeField()]
        private uint mOwnerInstanceId;
        
        public global::Articy.LanveNor.Features.ActorDataFeature ActorData
        {
            get
            {
                return this.mActorData.GetValue();
            }
            set
            {
                this.mActorData.SetValue(value);
            }
        }
        
        public global::Articy.LanveNor.Features.DefaultBasicCharacterFeatureFeature DefaultBasicCharacterFeature
        {
            get
            {
                return this.mDefaultBasicCharacterFeature.GetValue();
            }
            set
            {
                this.mDefaultBasicCharacterFeature.SetValue(value);
            }
        }
        
        public global::Articy.LanveNor.Features.PersonalitaFeature Personalita
        {
            get
            {
                return this.mPersonalita.GetValue();
            }
            set
            {
                this.mPersonalita.SetValue(value);
            }
        }
        
        public global::Articy.LanveNor.Features.Player_PropertiesFeature Player_Properties
        {
            get
            {
                return this.mPlayer_Properties.GetValue();
            }
            set
            {
                this.mPlayer_Properties.SetValue(value);
            }
        }

        /// <summary>
        /// Id of the ArticyFlow-Object that owns this ArticyObject. 0 if this is the owner.
        /// </summary>
        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // One id is written into all four features, so each one reports the same owner as this
            // template.
            set
            {
                this.mOwnerId = value;
                this.ActorData.OwnerId = value;
                this.DefaultBasicCharacterFeature.OwnerId = value;
                this.Personalita.OwnerId = value;
                this.Player_Properties.OwnerId = value;
            }
        }
        
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            // The owner instance id is spread to all four features in the same way as OwnerId.
            set
            {
                this.mOwnerInstanceId = value;
                this.ActorData.OwnerInstanceId = value;
                this.DefaultBasicCharacterFeature.OwnerInstanceId = value;
                this.Personalita.OwnerInstanceId = value;
                this.Player_Properties.OwnerInstanceId = value;
            }
        }

        /// <summary>
        /// Clones each non-null feature in turn, always with the new template as parent; any null
        /// feature keeps the clone's freshly created default.
        /// </summary>
        private void CloneProperties(object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            Char_andreaTemplate clone = (Char_andreaTemplate)aClone;
            if ((this.ActorData != null))
            {
                clone.ActorData = ((global::Articy.LanveNor.Features.ActorDataFeature)(this.ActorData.CloneObject(((object)(clone)), aFirstClassParent)));
            }
            if ((this.DefaultBasicCharacterFeature != null))
            {
                clone.DefaultBasicCharacterFeature = ((global::Articy.LanveNor.Features.DefaultBasicCharacterFeatureFeature)(this.DefaultBasicCharacterFeature.CloneObject(((object)(clone)), aFirstClassParent)));
            }
            if ((this.Personalita != null))
            {
                clone.Personalita = ((global::Articy.LanveNor.Features.PersonalitaFeature)(this.Personalita.CloneObject(((object)(clone)), aFirstClassParent)));
            }
            if ((this.Player_Properties != null))
            {
                clone.Player_Properties = ((global::Articy.LanveNor.Features.Player_PropertiesFeature)(this.Player_Properties.CloneObject(((object)(clone)), aFirstClassParent)));
            }
            // Runs last so the id reaches the four cloned features that are already in place, not
            // the defaults they replaced.
            clone.OwnerId = this.OwnerId;
        }
        
        /// <summary>
        /// Same pattern as ActorTemplate.CloneObject: build a new instance, then fill it with
        /// CloneProperties.
        /// </summary>
        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            Char_andreaTemplate result = new Char_andreaTemplate();
            this.CloneProperties(result, aFirstClassParent);
            return result;
        }

        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false; /* templates have no localized properties */
        }

        /// <summary>
        /// Separate if statements rather than else-if, but the four names differ, so at most one
        /// feature receives the value; for "Personalita.x" only Personalita.setProp gets called,
        /// with "x".
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            System.Int32 nextDotIndex = aProperty.IndexOf('.');
            if ((nextDotIndex != -1))
            {
                System.String firstLevelProperty = aProperty.Substring(0, nextDotIndex);
                System.String lowerLevelProp = aProperty.Substring((nextDotIndex + 1));
                if ((firstLevelProperty == "ActorData"))
                {
                    this.ActorData.setProp(lowerLevelProp, aValue);
                }
                if ((firstLevelProperty == "DefaultBasicCharacterFeature"))
                {
                    this.DefaultBasicCharacterFeature.setProp(lowerLevelProp, aValue);
                }
                if ((firstLevelProperty == "Personalita"))
                {
                    this.Personalita.setProp(lowerLevelProp, aValue);
                }
                if ((firstLevelProperty == "Player_Properties"))
                {
                    this.Player_Properties.setProp(lowerLevelProp, aValue);
                }
            }
        }
        
        /// <summary>
        /// Checks the first part against the four feature names in order and returns the first
        /// match; for "Player_Properties.x" the first three checks fail and
        /// Player_Properties.getProp gets "x".
        /// </summary>
        public global::Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            System.Int32 nextDotIndex = aProperty.IndexOf('.');
            if ((nextDotIndex != -1))
            {
                System.String firstLevelProperty = aProperty.Substring(0, nextDotIndex);
                System.String lowerLevelProp = aProperty.Substring((nextDotIndex + 1));
                if ((firstLevelProperty == "ActorData"))
                {
                    return this.ActorData.getProp(lowerLevelProp);
                }
                if ((firstLevelProperty == "DefaultBasicCharacterFeature"))
                {
                    return this.DefaultBasicCharacterFeature.getProp(lowerLevelProp);
                }
                if ((firstLevelProperty == "Personalita"))
                {
                    return this.Personalita.getProp(lowerLevelProp);
                }
                if ((firstLevelProperty == "Player_Properties"))
                {
                    return this.Player_Properties.getProp(lowerLevelProp);
                }
            }
            // Reached when there is no dot or no feature matches; a trailing dot such as
            // "ActorData." still matches and passes an empty path to the feature.
            return null;
        }
    }
    
    /// <summary>
    /// Template constraint class for the template classification.
    /// </summary>
    public class Char_andreaTemplateConstraint
    {
        /// <summary>
        /// Four constraint objects, one for each feature of the matching template, each created
        /// eagerly and never reassigned.
        /// </summary>
        private global::Articy.LanveNor.Features.ActorDataFeatureConstraint mActorData = new global::Articy.LanveNor.Features.ActorDataFeatureConstraint();

        private global::Articy.LanveNor.Features.DefaultBasicCharacterFeatureFeatureConstraint mDefaultBasicCharacterFeature = new global::Articy.LanveNor.Features.DefaultBasicCharacterFeatureFeatureConstraint();

        private global::Articy.LanveNor.Features.PersonalitaFeatureConstraint mPersonalita = new global::Articy.LanveNor.Features.PersonalitaFeatureConstraint();

        private global::Articy.LanveNor.Features.Player_PropertiesFeatureConstraint mPlayer_Properties = new global::Articy.LanveNor.Features.Player_PropertiesFeatureConstraint();

        
        public global::Articy.LanveNor.Features.ActorDataFeatureConstraint ActorData
        {
            get
            {
                return this.mActorData;
            }
        }
        
        public global::Articy.LanveNor.Features.DefaultBasicCharacterFeatureFeatureConstraint DefaultBasicCharacterFeature
        {
            get
            {
                return this.mDefaultBasicCharacterFeature;
            }
        }
        
        public global::Articy.LanveNor.Features.PersonalitaFeatureConstraint Personalita
        {
            get
            {
                return this.mPersonalita;
            }
        }
        
        /// <summary>
        /// Read-only like the other three, so the constraints can be changed through the returned
        /// object but the object itself cannot be replaced.
        /// </summary>
        public global::Articy.LanveNor.Features.Player_PropertiesFeatureConstraint Player_Properties
        {
            get
            {
                return this.mPlayer_Properties;
            }
        }
    }
}
