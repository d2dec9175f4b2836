////////////////////////////////////////////////////////////////////////////////
////////////// auto-generated Articy C# templates file /////////////////////////
////////////////////////////////////////////////////////////////////////////////


#pragma warning disable 109 // disable warning that the new keyword is not needed because we actually do use it
using System;
using UnityEngine;

using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using Articy.LanveNor;
using Articy.LanveNor.GlobalVariables;
using Articy.LanveNor.Features;

namespace Articy.LanveNor.Templates
{
    /// <summary>
    /// Holds one display-condition feature plus the owner identifiers that are pushed down into it.
    /// Unity serializes the private fields marked below, and the public properties route every read
    /// and write through them. Every template class below has the same shape: feature wrappers, an
    /// OwnerId/OwnerInstanceId fan-out, a clone path and a dot-path property dispatcher.
    /// </summary>
    [Serializable]
    public class DisplayConditionTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        /// <summary>
        /// The field initializer creates this wrapper, so every instance built with new gets its
        /// own wrapper instead of sharing one. That includes each clone.
        /// </summary>
        [SerializeField]
        private ArticyValueDisplayConditionFeature mDisplayCondition = new ArticyValueDisplayConditionFeature();

        /// <summary>
        /// Backing store for OwnerId. Only the OwnerId setter keeps this field and the feature's
        /// copy in step, so writing the field directly would leave them apart.
        /// </summary>
        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        
        /// <summary>
        /// Reads and writes go through the wrapper's GetValue and SetValue, so the feature handed
        /// out is whatever the wrapper holds. CloneProperties replaces it through this setter.
        /// </summary>
        public Articy.LanveNor.Features.DisplayConditionFeature DisplayCondition
        {
            get {
                return this.mDisplayCondition.GetValue();
            }
            set {
                this.mDisplayCondition.SetValue(value);
            }
        }

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // Stores the id, then copies it onto the feature, so the feature must be non-null at
            // that moment. The field is written first, so it already holds the new value if the
            // second assignment throws.
            set
            {
                this.mOwnerId = value;
                this.DisplayCondition.OwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            // Same fan-out for the instance id. CloneProperties never assigns it, so a clone keeps
            // 0 here and in its feature unless a caller sets it afterwards.
            set
            {
                this.mOwnerInstanceId = value;
                this.DisplayCondition.OwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// Fills a freshly built clone. Each feature is cloned with the new template as its parent.
        /// OwnerId is copied last, so its setter reaches the cloned feature rather than the default
        /// one made by the clone's field initializer. Example: source OwnerId 42 gives
        /// clone.mOwnerId 42 and clone.DisplayCondition.OwnerId 42.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            // the following might be null in some child classes, 1:1 cloning
            var clone = (DisplayConditionTemplate)aClone;
            // When the source feature is null, the clone keeps the default feature it got at
            // construction instead of receiving null.
            if (this.DisplayCondition != null)
            {
                clone.DisplayCondition = (Articy.LanveNor.Features.DisplayConditionFeature)DisplayCondition.CloneObject(clone, aFirstClassParent);
            }
            
            // Must come after the feature assignment. If moved above it, the id would land on the
            // default feature, which is then replaced, and this line would not set the cloned
            // feature's id.
            clone.OwnerId = OwnerId;
            
        }

        /// <summary>
        /// aParent is not used here. The template is built by the parameterless constructor and
        /// filled by CloneProperties, which passes aFirstClassParent through to the features' own
        /// cloning.
        /// </summary>
        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            DisplayConditionTemplate clone = new DisplayConditionTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        /// <summary>
        /// No property of this template is reported as overwritten by localization; the method is
        /// virtual, so a derived class can change that.
        /// </summary>
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Splits the path at its first dot and hands the rest to the feature named by the first
        /// segment. Example: "DisplayCondition.Foo.Bar" gives dotIndex 16, firstPart
        /// "DisplayCondition" and remainingPath "Foo.Bar". A path with no dot, or with any other
        /// first segment, is ignored without error. The comparison is ordinal and case-sensitive,
        /// and a null path throws from IndexOf.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.SetFeatureProperty():
                if (firstPart == "DisplayCondition")
                    this.DisplayCondition.setProp(remainingPath, aValue);
            }
        }
        /// <summary>
        /// Splits the path the same way as setProp. Returns the feature's proxy for the rest of the
        /// path, or null when the path has no dot or names no feature of this template.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.GetFeatureProperty():
                if (firstPart == "DisplayCondition")
                    return this.DisplayCondition.getProp(remainingPath);
            }
            // Also reached for a dotless path such as "DisplayCondition" alone, so callers must
            // treat null as not found.
            return null;
        }
    }
    /// <summary>
    /// Pairs the template's feature with a constraint object of the matching type. The object is
    /// created once per instance, and the getter always returns that same object, with no setter to
    /// replace it.
    /// </summary>
    public class DisplayConditionTemplateConstraint
    {
        private DisplayConditionFeatureConstraint mDisplayCondition = new DisplayConditionFeatureConstraint();

        public DisplayConditionFeatureConstraint DisplayCondition
        {
            get {
                return this.mDisplayCondition;
            }
        }

    }


    /// <summary>
    /// Carries only the two owner identifiers and no features. Every property-provider call is
    /// therefore a no-op or returns null, and the owner setters have nothing to pass the ids on to.
    /// </summary>
    [Serializable]
    public class EmptyDialogTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        
        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            set
            {
                this.mOwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            set
            {
                this.mOwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// There is nothing to copy, so a clone from CloneObject keeps OwnerId and OwnerInstanceId
        /// at 0 instead of taking the source's values.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
        }

        /// <summary>
        /// The only work is constructing the new instance; both aParent and aFirstClassParent go
        /// unused.
        /// </summary>
        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            EmptyDialogTemplate clone = new EmptyDialogTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Accepts any path, including null, and discards the value because there is no feature to
        /// receive it.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            
        }
        /// <summary>
        /// Always returns null, whatever the path, including null.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            return null;
        }
    }
    /// <summary>
    /// Declares no members, so it constrains nothing.
    /// </summary>
    public class EmptyDialogTemplateConstraint
    {
    }


    /// <summary>
    /// Combines item properties with a variable binding. Both features receive the owner ids, and
    /// each is cloned and addressed by path independently of the other.
    /// </summary>
    [Serializable]
    public class ItemTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        [SerializeField]
        private ArticyValueItemPropertiesFeature mItemProperties = new ArticyValueItemPropertiesFeature();

        /// <summary>
        /// Like mItemProperties, this wrapper is created per instance by its initializer, so two
        /// items never share a binding wrapper through construction.
        /// </summary>
        [SerializeField]
        private ArticyValueVariableBindingFeature mVariableBinding = new ArticyValueVariableBindingFeature();

        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        
        public Articy.LanveNor.Features.ItemPropertiesFeature ItemProperties
        {
            get {
                return this.mItemProperties.GetValue();
            }
            set {
                this.mItemProperties.SetValue(value);
            }
        }
        public Articy.LanveNor.Features.VariableBindingFeature VariableBinding
        {
            get {
                return this.mVariableBinding.GetValue();
            }
            set {
                this.mVariableBinding.SetValue(value);
            }
        }

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // Writes the field, then ItemProperties, then VariableBinding. Both features must
            // exist, and if the first feature assignment throws, the second is never updated.
            set
            {
                this.mOwnerId = value;
                this.ItemProperties.OwnerId = value;
                this.VariableBinding.OwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            // Same order and same precondition for the instance id: both features must be
            // non-null, and they are updated in field order.
            set
            {
                this.mOwnerInstanceId = value;
                this.ItemProperties.OwnerInstanceId = value;
                this.VariableBinding.OwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// Clones ItemProperties before VariableBinding. The two are independent, so their order
        /// has no effect, but both must come before the OwnerId copy so the id reaches the cloned
        /// features.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            // the following might be null in some child classes, 1:1 cloning
            var clone = (ItemTemplate)aClone;
            // A null feature on the source leaves the clone's default feature in place, so a clone
            // always has at least the features of a freshly built item.
            if (this.ItemProperties != null)
            {
                clone.ItemProperties = (Articy.LanveNor.Features.ItemPropertiesFeature)ItemProperties.CloneObject(clone, aFirstClassParent);
            }
            if (this.VariableBinding != null)
            {
                clone.VariableBinding = (Articy.LanveNor.Features.VariableBindingFeature)VariableBinding.CloneObject(clone, aFirstClassParent);
            }
            
            // Example: source OwnerId 7 sets clone.mOwnerId, clone.ItemProperties.OwnerId and
            // clone.VariableBinding.OwnerId to 7. OwnerInstanceId stays 0 on all three.
            clone.OwnerId = OwnerId;
            
        }

        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            ItemTemplate clone = new ItemTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Example: "VariableBinding.A.B" gives firstPart "VariableBinding" and remainingPath
        /// "A.B", which is passed to VariableBinding.setProp. Both ifs are evaluated, but their
        /// literals differ, so at most one feature is written.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.SetFeatureProperty():
                if (firstPart == "ItemProperties")
                    ItemProperties.setProp(remainingPath, aValue);
                // This is not an else branch, but only one of the two literals can equal
                // firstPart.
                if (firstPart == "VariableBinding")
                    VariableBinding.setProp(remainingPath, aValue);
            }
        }
        /// <summary>
        /// Returns on the first matching segment. "ItemProperties" alone, without a dot, returns
        /// null, as does any unknown first segment.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.GetFeatureProperty():
                if (firstPart == "ItemProperties")
                    return ItemProperties.getProp(remainingPath);
                if (firstPart == "VariableBinding")
                    return VariableBinding.getProp(remainingPath);
            }
            return null;
        }
    }
    /// <summary>
    /// Holds one constraint object per feature of ItemTemplate. Each is created once and handed out
    /// by a getter-only property.
    /// </summary>
    public class ItemTemplateConstraint
    {
        private ItemPropertiesFeatureConstraint mItemProperties = new ItemPropertiesFeatureConstraint();
        private VariableBindingFeatureConstraint mVariableBinding = new VariableBindingFeatureConstraint();

        public ItemPropertiesFeatureConstraint ItemProperties
        {
            get {
                return this.mItemProperties;
            }
        }
        public VariableBindingFeatureConstraint VariableBinding
        {
            get {
                return this.mVariableBinding;
            }
        }
    }


    /// <summary>
    /// Wraps a single delayed-location-change feature. Owner ids, cloning and path access all go to
    /// that one feature.
    /// </summary>
    [Serializable]
    public class LocationChangeWithDelayTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        [SerializeField]
        private ArticyValueLocationChangeWithDelayFeature mLocationChangeWithDelay = new ArticyValueLocationChangeWithDelayFeature();

        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        
        public Articy.LanveNor.Features.LocationChangeWithDelayFeature LocationChangeWithDelay
        {
            get {
                return this.mLocationChangeWithDelay.GetValue();
            }
            set {
                this.mLocationChangeWithDelay.SetValue(value);
            }
        }

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // Writes the field first, then the feature, which must be non-null for the setter to
            // complete.
            set
            {
                this.mOwnerId = value;
                this.LocationChangeWithDelay.OwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            // The instance id follows the same route; nothing in this class copies it during
            // cloning.
            set
            {
                this.mOwnerInstanceId = value;
                this.LocationChangeWithDelay.OwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// Follows the same order as the other templates: clone the feature with this clone as its
        /// parent, then copy OwnerId so the id lands on the cloned feature.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            // the following might be null in some child classes, 1:1 cloning
            var clone = (LocationChangeWithDelayTemplate)aClone;
            if (this.LocationChangeWithDelay != null)
            {
                clone.LocationChangeWithDelay = (Articy.LanveNor.Features.LocationChangeWithDelayFeature)LocationChangeWithDelay.CloneObject(clone, aFirstClassParent);
            }
            
            // OwnerInstanceId is not copied, so the clone's value stays 0.
            clone.OwnerId = OwnerId;
            
        }

        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            LocationChangeWithDelayTemplate clone = new LocationChangeWithDelayTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Example: "LocationChangeWithDelay.A" gives dotIndex 23, firstPart
        /// "LocationChangeWithDelay" and remainingPath "A". Other first segments and dotless paths
        /// are dropped without error.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.SetFeatureProperty():
                if (firstPart == "LocationChangeWithDelay")
                    this.LocationChangeWithDelay.setProp(remainingPath, aValue);
            }
        }
        /// <summary>
        /// Returns null unless the first segment is exactly LocationChangeWithDelay and a dot
        /// follows it.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.GetFeatureProperty():
                if (firstPart == "LocationChangeWithDelay")
                    return this.LocationChangeWithDelay.getProp(remainingPath);
            }
            return null;
        }
    }
    /// <summary>
    /// Exposes a single constraint object for the feature, created once and with no setter.
    /// </summary>
    public class LocationChangeWithDelayTemplateConstraint
    {
        private LocationChangeWithDelayFeatureConstraint mLocationChangeWithDelay = new LocationChangeWithDelayFeatureConstraint();

        public LocationChangeWithDelayFeatureConstraint LocationChangeWithDelay
        {
            get {
                return this.mLocationChangeWithDelay;
            }
        }

    }


    /// <summary>
    /// Pairs a sound-file feature with location settings. Both get the owner ids and both are
    /// cloned with the new template as parent. Path access picks between them by the first segment.
    /// </summary>
    [Serializable]
    public class LocationSettingsTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        /// <summary>
        /// Like the LocationSettings wrapper below, this wrapper is created fresh for each
        /// instance.
        /// </summary>
        [SerializeField]
        private ArticyValueSoundfileFeature mSoundfile = new ArticyValueSoundfileFeature();

        [SerializeField]
        private ArticyValueLocationSettingsFeature mLocationSettings = new ArticyValueLocationSettingsFeature();

        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        
        public Articy.LanveNor.Features.SoundfileFeature Soundfile
        {
            get {
                return this.mSoundfile.GetValue();
            }
            set {
                this.mSoundfile.SetValue(value);
            }
        }
        public Articy.LanveNor.Features.LocationSettingsFeature LocationSettings
        {
            get {
                return this.mLocationSettings.GetValue();
            }
            set {
                this.mLocationSettings.SetValue(value);
            }
        }

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // Updates Soundfile before LocationSettings; both must be non-null for the setter to
            // complete.
            set
            {
                this.mOwnerId = value;
                this.Soundfile.OwnerId = value;
                this.LocationSettings.OwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            // Same order for the instance id: Soundfile first, then LocationSettings.
            set
            {
                this.mOwnerInstanceId = value;
                this.Soundfile.OwnerInstanceId = value;
                this.LocationSettings.OwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// Clones Soundfile first, then LocationSettings. Only then is OwnerId copied, so the
        /// setter writes into both cloned features.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            // the following might be null in some child classes, 1:1 cloning
            var clone = (LocationSettingsTemplate)aClone;
            if (this.Soundfile != null)
            {
                clone.Soundfile = (Articy.LanveNor.Features.SoundfileFeature)Soundfile.CloneObject(clone, aFirstClassParent);
            }
            if (this.LocationSettings != null)
            {
                clone.LocationSettings = (Articy.LanveNor.Features.LocationSettingsFeature)LocationSettings.CloneObject(clone, aFirstClassParent);
            }
            
            // Example: source OwnerId 100 gives 100 on the clone and on its Soundfile and
            // LocationSettings. OwnerInstanceId is left at 0.
            clone.OwnerId = OwnerId;
            
        }

        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            LocationSettingsTemplate clone = new LocationSettingsTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Example: in "Soundfile.A.B" the first dot is at 9, so Soundfile.setProp receives "A.B".
        /// "LocationSettings.A" goes to LocationSettings instead, and any other path is ignored.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.SetFeatureProperty():
                if (firstPart == "Soundfile")
                    Soundfile.setProp(remainingPath, aValue);
                if (firstPart == "LocationSettings")
                    this.LocationSettings.setProp(remainingPath, aValue);
            }
        }
        /// <summary>
        /// Uses the same dispatch as setProp and returns null for dotless or unknown paths.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.GetFeatureProperty():
                if (firstPart == "Soundfile")
                    return Soundfile.getProp(remainingPath);
                if (firstPart == "LocationSettings")
                    return this.LocationSettings.getProp(remainingPath);
            }
            return null;
        }
    }


    /// <summary>
    /// Holds one game-event feature. It has the same shape and feature type as
    /// NotificaTargetGameEventTemplate, yet each instance gets its own wrapper.
    /// </summary>
    [Serializable]
    public class MoveToGameEventTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        [SerializeField]
        private ArticyValueGameEventFeature mGameEvent = new ArticyValueGameEventFeature();

        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        
        public Articy.LanveNor.Features.GameEventFeature GameEvent
        {
            get {
                return this.mGameEvent.GetValue();
            }
            set {
                this.mGameEvent.SetValue(value);
            }
        }

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // Writes the field first, then GameEvent, which must be non-null.
            set
            {
                this.mOwnerId = value;
                this.GameEvent.OwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            set
            {
                this.mOwnerInstanceId = value;
                this.GameEvent.OwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// Clones GameEvent with this clone as its parent before copying OwnerId, so the id is
        /// written into the cloned feature.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            // the following might be null in some child classes, 1:1 cloning
            var clone = (MoveToGameEventTemplate)aClone;
            if (this.GameEvent != null)
            {
                clone.GameEvent = (Articy.LanveNor.Features.GameEventFeature)GameEvent.CloneObject(clone, aFirstClassParent);
            }
            
            clone.OwnerId = OwnerId;
            
        }

        /// <summary>
        /// aParent is ignored. The result is always a MoveToGameEventTemplate, never the other
        /// game-event template, even though both hold the same feature type.
        /// </summary>
        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            MoveToGameEventTemplate clone = new MoveToGameEventTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Example: in "GameEvent.A" the dot is at 9, so "A" goes to GameEvent.setProp. Dotless or
        /// other paths are ignored.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.SetFeatureProperty():
                if (firstPart == "GameEvent")
                    GameEvent.setProp(remainingPath, aValue);
            }
        }
        /// <summary>
        /// Returns null unless the first segment is exactly GameEvent.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.GetFeatureProperty():
                if (firstPart == "GameEvent")
                    return GameEvent.getProp(remainingPath);
            }
            return null;
        }
    }
    /// <summary>
    /// Holds one GameEventFeatureConstraint, created once per constraint object.
    /// </summary>
    public class MoveToGameEventTemplateConstraint
    {
        private GameEventFeatureConstraint mGameEvent = new GameEventFeatureConstraint();

        public GameEventFeatureConstraint GameEvent
        {
            get {
                return this.mGameEvent;
            }
        }

    }


    /// <summary>
    /// Same data and behaviour as MoveToGameEventTemplate. The two are separate types, so a cast
    /// between them fails even though their fields match.
    /// </summary>
    [Serializable]
    public class NotificaTargetGameEventTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        [SerializeField]
        private ArticyValueGameEventFeature mGameEvent = new ArticyValueGameEventFeature();

        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        
        public Articy.LanveNor.Features.GameEventFeature GameEvent
        {
            get {
                return this.mGameEvent.GetValue();
            }
            set {
                this.mGameEvent.SetValue(value);
            }
        }

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // Writes the field, then pushes the id into GameEvent, which must exist.
            set
            {
                this.mOwnerId = value;
                this.GameEvent.OwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            set
            {
                this.mOwnerInstanceId = value;
                this.GameEvent.OwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// The cast requires aClone to be a NotificaTargetGameEventTemplate, and CloneObject always
        /// passes one.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            // the following might be null in some child classes, 1:1 cloning
            var clone = (NotificaTargetGameEventTemplate)aClone;
            if (this.GameEvent != null)
            {
                clone.GameEvent = (Articy.LanveNor.Features.GameEventFeature)GameEvent.CloneObject(clone, aFirstClassParent);
            }
            
            // Copied after the feature so the setter reaches the cloned GameEvent. OwnerInstanceId
            // stays 0 on the clone.
            clone.OwnerId = OwnerId;
            
        }

        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            NotificaTargetGameEventTemplate clone = new NotificaTargetGameEventTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Dispatches on "GameEvent" only, case-sensitively, so "gameevent.A" is ignored.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.SetFeatureProperty():
                if (firstPart == "GameEvent")
                    GameEvent.setProp(remainingPath, aValue);
            }
        }
        /// <summary>
        /// Returns the feature's proxy for the remaining path, or null for any path that does not
        /// start with "GameEvent.".
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.GetFeatureProperty():
                if (firstPart == "GameEvent")
                    return GameEvent.getProp(remainingPath);
            }
            return null;
        }
    }
    /// <summary>
    /// Holds its own GameEventFeatureConstraint, created separately from the one in
    /// MoveToGameEventTemplateConstraint.
    /// </summary>
    public class NotificaTargetGameEventTemplateConstraint
    {
        private GameEventFeatureConstraint mGameEvent = new GameEventFeatureConstraint();

        public GameEventFeatureConstraint GameEvent
        {
            get {
                return this.mGameEvent;
            }
        }

    }


    /// <summary>
    /// Joins dialogue-zone properties with a display condition of the same feature type that
    /// DisplayConditionTemplate holds. Both features get the owner ids, and both are cloned and
    /// addressed by path.
    /// </summary>
    [Serializable]
    public class NPCClickableDialogTemplateTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        [SerializeField]
        private ArticyValueDialogZonePropertiesFeature mDialogZoneProperties = new ArticyValueDialogZonePropertiesFeature();

        /// <summary>
        /// A fresh display-condition wrapper is created for each instance of this class.
        /// </summary>
        [SerializeField]
        private ArticyValueDisplayConditionFeature mDisplayCondition = new ArticyValueDisplayConditionFeature();

        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        
        public Articy.LanveNor.Features.DialogZonePropertiesFeature DialogZoneProperties
        {
            get {
                return this.mDialogZoneProperties.GetValue();
            }
            set {
                this.mDialogZoneProperties.SetValue(value);
            }
        }
        public Articy.LanveNor.Features.DisplayConditionFeature DisplayCondition
        {
            get {
                return this.mDisplayCondition.GetValue();
            }
            set {
                this.mDisplayCondition.SetValue(value);
            }
        }

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // Updates DialogZoneProperties before DisplayCondition; both must be non-null.
            set
            {
                this.mOwnerId = value;
                this.DialogZoneProperties.OwnerId = value;
                this.DisplayCondition.OwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            // Same order for the instance id, and the same non-null requirement on both features.
            set
            {
                this.mOwnerInstanceId = value;
                this.DialogZoneProperties.OwnerInstanceId = value;
                this.DisplayCondition.OwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// Clones both features with this clone as their parent, skipping either one that is null
        /// on the source, then copies OwnerId into both.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            // the following might be null in some child classes, 1:1 cloning
            var clone = (NPCClickableDialogTemplateTemplate)aClone;
            if (this.DialogZoneProperties != null)
            {
                clone.DialogZoneProperties = (Articy.LanveNor.Features.DialogZonePropertiesFeature)DialogZoneProperties.CloneObject(clone, aFirstClassParent);
            }
            if (this.DisplayCondition != null)
            {
                clone.DisplayCondition = (Articy.LanveNor.Features.DisplayConditionFeature)DisplayCondition.CloneObject(clone, aFirstClassParent);
            }
            
            // Example: source OwnerId 5 sets clone.mOwnerId, clone.DialogZoneProperties.OwnerId
            // and clone.DisplayCondition.OwnerId all to 5.
            clone.OwnerId = OwnerId;
            
        }

        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            NPCClickableDialogTemplateTemplate clone = new NPCClickableDialogTemplateTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Example: "DisplayCondition.A" goes to the display condition, while
        /// "DialogZoneProperties.A.B" sends "A.B" to the zone feature. The two ifs cannot both
        /// match.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.SetFeatureProperty():
                if (firstPart == "DialogZoneProperties")
                    DialogZoneProperties.setProp(remainingPath, aValue);
                if (firstPart == "DisplayCondition")
                    this.DisplayCondition.setProp(remainingPath, aValue);
            }
        }
        /// <summary>
        /// Checks DialogZoneProperties first, then DisplayCondition, and returns null otherwise.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.GetFeatureProperty():
                if (firstPart == "DialogZoneProperties")
                    return DialogZoneProperties.getProp(remainingPath);
                if (firstPart == "DisplayCondition")
                    return this.DisplayCondition.getProp(remainingPath);
            }
            return null;
        }
    }
    /// <summary>
    /// Holds constraint objects for both features, each created once and exposed without a setter.
    /// </summary>
    public class NPCClickableDialogTemplateTemplateConstraint
    {
        private DialogZonePropertiesFeatureConstraint mDialogZoneProperties = new DialogZonePropertiesFeatureConstraint();
        private DisplayConditionFeatureConstraint mDisplayCondition = new DisplayConditionFeatureConstraint();

        public DialogZonePropertiesFeatureConstraint DialogZoneProperties
        {
            get {
                return this.mDialogZoneProperties;
            }
        }
        public DisplayConditionFeatureConstraint DisplayCondition
        {
            get {
                return this.mDisplayCondition;
            }
        }

    }


    /// <summary>
    /// Holds one dialogue-actor feature. Owner ids, cloning and path access all pass through to it.
    /// </summary>
    [Serializable]
    public class NPCDialogActorTemplate : global::Articy.Unity.Interfaces.IArticyBaseObject, global::Articy.Unity.IFlowObject, global::Articy.Unity.IObjectCloning, global::Articy.Unity.Interfaces.IPropertyProvider
    {
        [SerializeField]
        private ArticyValueNPCDialogActorPropertiesFeature mNPCDialogActorProperties = new ArticyValueNPCDialogActorPropertiesFeature();

        [UnityEngine.SerializeField]        
        private ulong mOwnerId;

        [UnityEngine.SerializeField]        
        private uint mOwnerInstanceId;
        
        
        public Articy.LanveNor.Features.NPCDialogActorPropertiesFeature NPCDialogActorProperties
        {
            get {
                return this.mNPCDialogActorProperties.GetValue();
            }
            set {
                this.mNPCDialogActorProperties.SetValue(value);
            }
        }

        public ulong OwnerId
        {
            get
            {
                return this.mOwnerId;
            }
            // Writes the field first, then the feature, which must be non-null.
            set
            {
                this.mOwnerId = value;
                this.NPCDialogActorProperties.OwnerId = value;
            }
        }
        public uint OwnerInstanceId
        {
            get
            {
                return this.mOwnerInstanceId;
            }
            set
            {
                this.mOwnerInstanceId = value;
                this.NPCDialogActorProperties.OwnerInstanceId = value;
            }
        }
      

        /// <summary>
        /// Clones the feature with this clone as its parent, then copies OwnerId into it.
        /// OwnerInstanceId is left at 0.
        /// </summary>
        void CloneProperties(System.Object aClone, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            // the following might be null in some child classes, 1:1 cloning
            var clone = (NPCDialogActorTemplate)aClone;
            if (this.NPCDialogActorProperties != null)
            {
                clone.NPCDialogActorProperties = (Articy.LanveNor.Features.NPCDialogActorPropertiesFeature)NPCDialogActorProperties.CloneObject(clone, aFirstClassParent);
            }
            
            clone.OwnerId = OwnerId;
            
        }

        /// <summary>
        /// aParent is unused; aFirstClassParent reaches the feature's own CloneObject through
        /// CloneProperties.
        /// </summary>
        public object CloneObject(object aParent, global::Articy.Unity.ArticyObject aFirstClassParent)
        {
            NPCDialogActorTemplate clone = new NPCDialogActorTemplate();
            CloneProperties(clone, aFirstClassParent);
        
            return clone;
            
        }
        
        public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
        {
            return false;
        }
        /// <summary>
        /// Example: in "NPCDialogActorProperties.A" the first dot is at 24, so "A" is passed on to
        /// the feature. Other paths are ignored.
        /// </summary>
        public void setProp(string aProperty, object aValue)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.SetFeatureProperty():
                if (firstPart == "NPCDialogActorProperties")
                    NPCDialogActorProperties.setProp(remainingPath, aValue);
            }
        }
        /// <summary>
        /// Returns null unless the first segment is exactly NPCDialogActorProperties.
        /// </summary>
        public Articy.Unity.Interfaces.ScriptDataProxy getProp(string aProperty)
        {
            int dotIndex = aProperty.IndexOf('.');
            if (dotIndex != -1)
            {
                var firstPart = aProperty.Substring(0, dotIndex);
                var remainingPath = aProperty.Substring(dotIndex + 1);
                // same as in ScriptFunctions.GetFeatureProperty():
                if (firstPart == "NPCDialogActorProperties")
                    return NPCDialogActorProperties.getProp(remainingPath);
            }
            return null;
        }
    }
    /// <summary>
    /// Holds a single constraint object for the actor feature, created once and returned by a
    /// getter-only property.
    /// </summary>
    public class NPCDialogActorTemplateConstraint
    {
        private NPCDialogActorPropertiesFeatureConstraint mNPCDialogActorProperties = new NPCDialogActorPropertiesFeatureConstraint();

        public NPCDialogActorPropertiesFeatureConstraint NPCDialogActorProperties
        {
            get {
                return this.mNPCDialogActorProperties;
            }
        }

    }
}
#pragma warning restore 109
