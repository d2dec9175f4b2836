/*
 * Holds the serialized state of an image element (shape geometry, anchors, outline, image
 * reference, display-name styling and two localizable texts) and exposes it as properties whose
 * setters each report the old and new value to ArticyDatabase.ObjectNotifications. The display
 * name and the text each keep a loca key plus an overwrite string; reads prefer a non-empty
 * overwrite, otherwise localize the key, and then pass the result through Resolve. setProp and
 * getProp map property names given as strings onto these same setters and getters, so writes by
 * name also raise change reports, and unmatched names go to the base class. CloneProperties copies
 * the fields declared here into a clone, giving it its own nested objects.
 */
namespace Articy.LanveNor {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using UnityEngine;
    using Articy.Unity;
    using Articy.Unity.Interfaces;
    
    
    /// <summary>
    /// Every field below is tagged SerializeField so Unity serializes the private state, and the
    /// properties are the public access to it. LocaKey_DisplayName and LocaKey_Text have no setter,
    /// so within this class the keys are assigned only in CloneProperties.
    /// </summary>
    [ArticyTypeAttribute(Type=ArticyEntityType.FlowFragment, TechnicalName="LocationImage")]
    [SerializableAttribute()]
    public class LocationImage : ArticyObject, ILocationImage, IPropertyProvider, IObjectWithColor, IObjectWithDisplayName, IObjectWithLocalizableDisplayName, IObjectWithUnresolvedDisplayName, IObjectWithPreviewImage, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText, IObjectWithTransformation, IObjectWithVertices, IObjectWithExternalId, IObjectWithShortId, IObjectWithZIndex, IObjectWithSize {
        
        [SerializeField()]
        private string mLocaKey_DisplayName;
        
        [SerializeField()]
        private string mOverwritten_DisplayName = "";
        
        [SerializeField()]
        private PreviewImage mPreviewImage = new PreviewImage();
        
        [SerializeField()]
        private ArticyValueListLocationAnchor mAnchors = new ArticyValueListLocationAnchor();
        
        [SerializeField()]
        private ArticyValueListVector2 mVertices = new ArticyValueListVector2();
        
        [SerializeField()]
        private Transformation mTransform = new Transformation();
        
        [SerializeField()]
        private ShapeType mShapeType;
        
        [SerializeField()]
        private Color mColor;
        
        [SerializeField()]
        private string mLocaKey_Text;
        
        [SerializeField()]
        private string mOverwritten_Text = "";
        
        [SerializeField()]
        private string mExternalId;
        
        [SerializeField()]
        private float mZIndex;
        
        [SerializeField()]
        private Vector2 mSize;
        
        [SerializeField()]
        private uint mShortId;
        
        [SerializeField()]
        private VisibilityModes mVisibility;
        
        [SerializeField()]
        private Color mOutlineColor;
        
        [SerializeField()]
        private float mOutlineSize;
        
        [SerializeField()]
        private OutlineStyle mOutlineStyle;
        
        [SerializeField()]
        private SelectabilityModes mSelectability;
        
        [SerializeField()]
        private bool mDropShadow;
        
        [SerializeField()]
        private Rect mClipRect;
        
        [SerializeField()]
        private float mImageOpacity;
        
        [SerializeField()]
        private ArticyValueArticyObject mImageAsset = new ArticyValueArticyObject();
        
        [SerializeField()]
        private int mCachedImageWidth;
        
        [SerializeField()]
        private int mCachedImageHeight;
        
        [SerializeField()]
        private bool mShowDisplayName;
        
        [SerializeField()]
        private Color mDisplayNameColor;
        
        [SerializeField()]
        private int mDisplayNameSize;
        
        public string LocaKey_DisplayName {
            get {
                return this.mLocaKey_DisplayName;
            }
        }
        
        /// <summary>
        /// Returns the overwrite when it is non-empty, else the localized text of the key, without
        /// calling Resolve. The DisplayName setter uses it to capture the value it reports as old.
        /// </summary>
        public string Unresolved_DisplayName {
            get {
                if (this.mOverwritten_DisplayName != "") {
                    return this.mOverwritten_DisplayName;
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_DisplayName);
            }
        }
        
        /// <summary>
        /// The overwritten value, or else the localized text of the loca key, is passed through
        /// Resolve, as Unresolved_DisplayName gives it.
        /// </summary>
        public string DisplayName {
            get {
                // The overwrite is resolved directly here; when it is empty,
                // Unresolved_DisplayName checks it again and falls through to the localized key.
                if (this.mOverwritten_DisplayName != "") {
                    return this.Resolve(this.mOverwritten_DisplayName);
                }
                return this.Resolve(this.Unresolved_DisplayName);
            }
            // The reported old value is the effective unresolved text, while the new value is the
            // raw assigned string. Example: with no overwrite and the key localizing to "Gate",
            // setting "North Gate" reports "Gate" to "North Gate"; setting "" afterwards reports
            // "North Gate" to "", and reads then fall back to "Gate".
            set {
                string oldValue = this.Unresolved_DisplayName;
                this.mOverwritten_DisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "DisplayName", oldValue, this.mOverwritten_DisplayName);
            }
        }
        
        public PreviewImage PreviewImage {
            get {
                return this.mPreviewImage;
            }
            // The previous object is reported as the old value and is replaced, not modified.
            set {
                PreviewImage oldValue = this.mPreviewImage;
                this.mPreviewImage = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "PreviewImage", oldValue, this.mPreviewImage);
            }
        }
        
        public global::System.Collections.Generic.List<LocationAnchor> Anchors {
            get {
                // Reads through the wrapper; callers work with whatever list GetValue returns.
                return this.mAnchors.GetValue();
            }
            set {
                // oldValue is read before SetValue, so the report carries the previous list. The
                // same applies to Vertices and ImageAsset.
                List<LocationAnchor> oldValue = this.mAnchors.GetValue();
                this.mAnchors.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Anchors", oldValue, this.mAnchors.GetValue());
            }
        }
        
        public global::System.Collections.Generic.List<Vector2> Vertices {
            get {
                return this.mVertices.GetValue();
            }
            set {
                List<Vector2> oldValue = this.mVertices.GetValue();
                this.mVertices.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Vertices", oldValue, this.mVertices.GetValue());
            }
        }
        
        public Transformation Transform {
            get {
                return this.mTransform;
            }
            // The old reference is captured before the assignment, so listeners receive both the
            // replaced and the new Transformation.
            set {
                Transformation oldValue = this.mTransform;
                this.mTransform = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Transform", oldValue, this.mTransform);
            }
        }
        
        public ShapeType ShapeType {
            get {
                return this.mShapeType;
            }
            set {
                ShapeType oldValue = this.mShapeType;
                this.mShapeType = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ShapeType", oldValue, this.mShapeType);
            }
        }
        
        public Color Color {
            get {
                return this.mColor;
            }
            set {
                Color oldValue = this.mColor;
                this.mColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Color", oldValue, this.mColor);
            }
        }
        
        public string LocaKey_Text {
            get {
                return this.mLocaKey_Text;
            }
        }
        
        /// <summary>
        /// Applies the same rule as Unresolved_DisplayName to the text key and its overwrite.
        /// </summary>
        public string Unresolved_Text {
            get {
                if (this.mOverwritten_Text != "") {
                    return this.mOverwritten_Text;
                }
                return ArticyDatabase.Localization.Localize(this.mLocaKey_Text);
            }
        }
        
        /// <summary>
        /// Works the same way as DisplayName: the overwrite wins whenever it is non-empty, and
        /// otherwise the localized text of the loca key is resolved.
        /// </summary>
        public string Text {
            get {
                if (this.mOverwritten_Text != "") {
                    return this.Resolve(this.mOverwritten_Text);
                }
                return this.Resolve(this.Unresolved_Text);
            }
            // As with DisplayName, the old value is the effective unresolved text and the new
            // value is the raw string; assigning "" removes the overwrite.
            set {
                string oldValue = this.Unresolved_Text;
                this.mOverwritten_Text = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Text", oldValue, this.mOverwritten_Text);
            }
        }
        
        public string ExternalId {
            get {
                return this.mExternalId;
            }
            // Each plain setter from here on uses the same order: capture the old field value,
            // assign, then report. Listeners therefore run with the field already holding the new
            // value.
            set {
                string oldValue = this.mExternalId;
                this.mExternalId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ExternalId", oldValue, this.mExternalId);
            }
        }
        
        public float ZIndex {
            get {
                return this.mZIndex;
            }
            set {
                float oldValue = this.mZIndex;
                this.mZIndex = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ZIndex", oldValue, this.mZIndex);
            }
        }
        
        public Vector2 Size {
            get {
                return this.mSize;
            }
            set {
                Vector2 oldValue = this.mSize;
                this.mSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Size", oldValue, this.mSize);
            }
        }
        
        public uint ShortId {
            get {
                return this.mShortId;
            }
            // Stored as uint, so setProp converts incoming values with Convert.ToUInt32, which
            // throws OverflowException for negative numbers.
            set {
                uint oldValue = this.mShortId;
                this.mShortId = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ShortId", oldValue, this.mShortId);
            }
        }
        
        public VisibilityModes Visibility {
            get {
                return this.mVisibility;
            }
            set {
                VisibilityModes oldValue = this.mVisibility;
                this.mVisibility = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Visibility", oldValue, this.mVisibility);
            }
        }
        
        public Color OutlineColor {
            get {
                return this.mOutlineColor;
            }
            set {
                Color oldValue = this.mOutlineColor;
                this.mOutlineColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "OutlineColor", oldValue, this.mOutlineColor);
            }
        }
        
        public float OutlineSize {
            get {
                return this.mOutlineSize;
            }
            set {
                float oldValue = this.mOutlineSize;
                this.mOutlineSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "OutlineSize", oldValue, this.mOutlineSize);
            }
        }
        
        public OutlineStyle OutlineStyle {
            get {
                return this.mOutlineStyle;
            }
            set {
                OutlineStyle oldValue = this.mOutlineStyle;
                this.mOutlineStyle = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "OutlineStyle", oldValue, this.mOutlineStyle);
            }
        }
        
        public SelectabilityModes Selectability {
            get {
                return this.mSelectability;
            }
            set {
                SelectabilityModes oldValue = this.mSelectability;
                this.mSelectability = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "Selectability", oldValue, this.mSelectability);
            }
        }
        
        public bool DropShadow {
            get {
                return this.mDropShadow;
            }
            set {
                bool oldValue = this.mDropShadow;
                this.mDropShadow = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "DropShadow", oldValue, this.mDropShadow);
            }
        }
        
        public Rect ClipRect {
            get {
                return this.mClipRect;
            }
            set {
                Rect oldValue = this.mClipRect;
                this.mClipRect = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ClipRect", oldValue, this.mClipRect);
            }
        }
        
        public float ImageOpacity {
            get {
                return this.mImageOpacity;
            }
            set {
                float oldValue = this.mImageOpacity;
                this.mImageOpacity = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ImageOpacity", oldValue, this.mImageOpacity);
            }
        }
        
        public ArticyObject ImageAsset {
            get {
                return this.mImageAsset.GetValue();
            }
            // oldValue and the reported new value both come from GetValue, so the report reflects
            // what the wrapper actually holds before and after SetValue.
            set {
                ArticyObject oldValue = this.mImageAsset.GetValue();
                this.mImageAsset.SetValue(value);
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ImageAsset", oldValue, this.mImageAsset.GetValue());
            }
        }
        
        public int CachedImageWidth {
            get {
                return this.mCachedImageWidth;
            }
            // Stored and reported like the other fields; nothing in this class derives the width
            // or height from ImageAsset.
            set {
                int oldValue = this.mCachedImageWidth;
                this.mCachedImageWidth = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "CachedImageWidth", oldValue, this.mCachedImageWidth);
            }
        }
        
        public int CachedImageHeight {
            get {
                return this.mCachedImageHeight;
            }
            set {
                int oldValue = this.mCachedImageHeight;
                this.mCachedImageHeight = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "CachedImageHeight", oldValue, this.mCachedImageHeight);
            }
        }
        
        public bool ShowDisplayName {
            get {
                return this.mShowDisplayName;
            }
            set {
                bool oldValue = this.mShowDisplayName;
                this.mShowDisplayName = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "ShowDisplayName", oldValue, this.mShowDisplayName);
            }
        }
        
        public Color DisplayNameColor {
            get {
                return this.mDisplayNameColor;
            }
            set {
                Color oldValue = this.mDisplayNameColor;
                this.mDisplayNameColor = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "DisplayNameColor", oldValue, this.mDisplayNameColor);
            }
        }
        
        public int DisplayNameSize {
            get {
                return this.mDisplayNameSize;
            }
            set {
                int oldValue = this.mDisplayNameSize;
                this.mDisplayNameSize = value;
                ArticyDatabase.ObjectNotifications.ReportChanged(this.Id, this.InstanceId, "DisplayNameSize", oldValue, this.mDisplayNameSize);
            }
        }
        
        /// <summary>
        /// Fills aClone from this instance; aClone must be a LocationImage, or the cast throws
        /// InvalidCastException. aFirstClassParent is passed on to every nested CloneObject call
        /// and to the base. Loca keys and overwrites are written to fields directly, since the keys
        /// have no setter, while most other values go through the public setters, so the clone
        /// raises a change report for each of them.
        /// </summary>
        protected override void CloneProperties(object aClone, ArticyObject aFirstClassParent) {
            LocationImage aLocationImage = ((LocationImage)(aClone));
            aLocationImage.mLocaKey_DisplayName = this.mLocaKey_DisplayName;
            aLocationImage.mOverwritten_DisplayName = this.mOverwritten_DisplayName;
            // PreviewImage and Transform are cloned, so the clone does not share those objects
            // with the source.
            if ((this.PreviewImage != null)) {
                aLocationImage.PreviewImage = ((PreviewImage)(this.PreviewImage.CloneObject(aLocationImage, aFirstClassParent)));
            }
            // Each anchor is cloned with the clone as its owner, so the copy holds its own anchor
            // objects; an empty source list yields an empty copy.
            List<LocationAnchor> aAnchorsCopy = new List<LocationAnchor>();
            int i = 0;
            // this.Anchors calls GetValue on every pass; the loop variable i is reused for the
            // vertex loop below.
            for (i = 0; (i < this.Anchors.Count); i = (i + 1)) {
                aAnchorsCopy.Add(((LocationAnchor)(this.Anchors[i].CloneObject(aLocationImage, aFirstClassParent))));
            }
            aLocationImage.Anchors = aAnchorsCopy;
            // Vector2 is a struct, so adding the elements copies them by value, and the fresh list
            // keeps the clone from sharing the source's list.
            List<Vector2> aVerticesCopy = new List<Vector2>();
            for (i = 0; (i < this.Vertices.Count); i = (i + 1)) {
                aVerticesCopy.Add(this.Vertices[i]);
            }
            aLocationImage.Vertices = aVerticesCopy;
            if ((this.Transform != null)) {
                aLocationImage.Transform = ((Transformation)(this.Transform.CloneObject(aLocationImage, aFirstClassParent)));
            }
            aLocationImage.ShapeType = this.ShapeType;
            aLocationImage.Color = this.Color;
            aLocationImage.mLocaKey_Text = this.mLocaKey_Text;
            aLocationImage.mOverwritten_Text = this.mOverwritten_Text;
            // From here on, plain values are copied through the setters, so each assignment raises
            // a change report on the clone.
            aLocationImage.ExternalId = this.ExternalId;
            aLocationImage.ZIndex = this.ZIndex;
            aLocationImage.Size = this.Size;
            aLocationImage.ShortId = this.ShortId;
            aLocationImage.Visibility = this.Visibility;
            aLocationImage.OutlineColor = this.OutlineColor;
            aLocationImage.OutlineSize = this.OutlineSize;
            aLocationImage.OutlineStyle = this.OutlineStyle;
            aLocationImage.Selectability = this.Selectability;
            aLocationImage.DropShadow = this.DropShadow;
            aLocationImage.ClipRect = this.ClipRect;
            aLocationImage.ImageOpacity = this.ImageOpacity;
            // The wrapper is cloned and written straight to the field, bypassing the ImageAsset
            // setter, so no change report is raised for it.
            if ((this.mImageAsset != null)) {
                aLocationImage.mImageAsset = ((ArticyValueArticyObject)(this.mImageAsset.CloneObject(aLocationImage, aFirstClassParent)));
            }
            aLocationImage.CachedImageWidth = this.CachedImageWidth;
            aLocationImage.CachedImageHeight = this.CachedImageHeight;
            aLocationImage.ShowDisplayName = this.ShowDisplayName;
            aLocationImage.DisplayNameColor = this.DisplayNameColor;
            aLocationImage.DisplayNameSize = this.DisplayNameSize;
            // The base class copies its own state last, after all fields declared here are set.
            base.CloneProperties(aLocationImage, aFirstClassParent);
        }
        
        /// <summary>
        /// Returns whether the named property (display name or text) is overwritten. Other
        /// property names are passed to the base class.
        /// </summary>
        public override bool IsLocalizedPropertyOverwritten(string aProperty) {
            // Only the two localizable properties are checked here; both use an empty string to
            // mean no overwrite.
            if ((aProperty == "DisplayName")) {
                return (this.mOverwritten_DisplayName != "");
            }
            if ((aProperty == "Text")) {
                return (this.mOverwritten_Text != "");
            }
            return base.IsLocalizedPropertyOverwritten(aProperty);
        }
        
        /// <summary>
        /// Dispatches on the exact, case-sensitive property name and writes through the public
        /// setters, so each write reports a change. Strings, numbers and booleans go through
        /// System.Convert: Convert.ToString(null) gives "", so setProp("Text", null) clears the
        /// overwrite, and Convert.ToInt32(2.5f) rounds to even, giving 2. Colors, vectors, rects
        /// and enums are unboxed with casts that throw on null or on a boxed value of another type;
        /// list casts accept null.
        /// </summary>
        public override void setProp(string aProperty, object aValue) {
            if ((aProperty == "DisplayName")) {
                // Writes the overwrite, not the key, so
                // IsLocalizedPropertyOverwritten("DisplayName") becomes true for any non-empty
                // value.
                this.DisplayName = System.Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "PreviewImage")) {
                this.PreviewImage = ((PreviewImage)(aValue));
                return;
            }
            if ((aProperty == "Anchors")) {
                this.Anchors = ((List<LocationAnchor>)(aValue));
                return;
            }
            if ((aProperty == "Vertices")) {
                this.Vertices = ((List<Vector2>)(aValue));
                return;
            }
            if ((aProperty == "Transform")) {
                this.Transform = ((Transformation)(aValue));
                return;
            }
            if ((aProperty == "ShapeType")) {
                this.ShapeType = ((ShapeType)(aValue));
                return;
            }
            if ((aProperty == "Color")) {
                this.Color = ((Color)(aValue));
                return;
            }
            if ((aProperty == "Text")) {
                this.Text = System.Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "ExternalId")) {
                this.ExternalId = System.Convert.ToString(aValue);
                return;
            }
            if ((aProperty == "ZIndex")) {
                this.ZIndex = System.Convert.ToSingle(aValue);
                return;
            }
            if ((aProperty == "Size")) {
                this.Size = ((Vector2)(aValue));
                return;
            }
            if ((aProperty == "ShortId")) {
                // Converted like the other numeric properties, so compatible numeric types are
                // accepted.
                this.ShortId = System.Convert.ToUInt32(aValue);
                return;
            }
            if ((aProperty == "Visibility")) {
                this.Visibility = ((VisibilityModes)(aValue));
                return;
            }
            if ((aProperty == "OutlineColor")) {
                this.OutlineColor = ((Color)(aValue));
                return;
            }
            if ((aProperty == "OutlineSize")) {
                this.OutlineSize = System.Convert.ToSingle(aValue);
                return;
            }
            if ((aProperty == "OutlineStyle")) {
                this.OutlineStyle = ((OutlineStyle)(aValue));
                return;
            }
            if ((aProperty == "Selectability")) {
                this.Selectability = ((SelectabilityModes)(aValue));
                return;
            }
            if ((aProperty == "DropShadow")) {
                // Convert.ToBoolean accepts numbers (non-zero is true) and the strings "True" or
                // "False" in any case; other strings throw FormatException.
                this.DropShadow = System.Convert.ToBoolean(aValue);
                return;
            }
            if ((aProperty == "ClipRect")) {
                this.ClipRect = ((Rect)(aValue));
                return;
            }
            if ((aProperty == "ImageOpacity")) {
                this.ImageOpacity = System.Convert.ToSingle(aValue);
                return;
            }
            if ((aProperty == "ImageAsset")) {
                // aValue is converted with BaseScriptFragments.ObjectToModelRep instead of a
                // direct cast before reaching the setter.
                this.ImageAsset = BaseScriptFragments.ObjectToModelRep(aValue);
                return;
            }
            if ((aProperty == "CachedImageWidth")) {
                this.CachedImageWidth = System.Convert.ToInt32(aValue);
                return;
            }
            if ((aProperty == "CachedImageHeight")) {
                this.CachedImageHeight = System.Convert.ToInt32(aValue);
                return;
            }
            if ((aProperty == "ShowDisplayName")) {
                this.ShowDisplayName = System.Convert.ToBoolean(aValue);
                return;
            }
            if ((aProperty == "DisplayNameColor")) {
                this.DisplayNameColor = ((Color)(aValue));
                return;
            }
            if ((aProperty == "DisplayNameSize")) {
                this.DisplayNameSize = System.Convert.ToInt32(aValue);
                return;
            }
            // Names not matched above, including LocaKey_DisplayName and LocaKey_Text, which have
            // no setter, go to the base class.
            base.setProp(aProperty, aValue);
        }
        
        /// <summary>
        /// Wraps the current property value in a ScriptDataProxy, checking names in the same order
        /// as setProp. DisplayName and Text return the resolved text, not the raw overwrite that
        /// setProp writes, so a value set by name is read back through Resolve.
        /// </summary>
        public override ScriptDataProxy getProp(string aProperty) {
            if ((aProperty == "DisplayName")) {
                return new ScriptDataProxy(this.DisplayName);
            }
            if ((aProperty == "PreviewImage")) {
                return new ScriptDataProxy(this.PreviewImage);
            }
            if ((aProperty == "Anchors")) {
                // Wraps the list obtained from the wrapper's GetValue, the same one the Anchors
                // getter returns.
                return new ScriptDataProxy(this.Anchors);
            }
            if ((aProperty == "Vertices")) {
                return new ScriptDataProxy(this.Vertices);
            }
            if ((aProperty == "Transform")) {
                return new ScriptDataProxy(this.Transform);
            }
            if ((aProperty == "ShapeType")) {
                return new ScriptDataProxy(this.ShapeType);
            }
            if ((aProperty == "Color")) {
                return new ScriptDataProxy(this.Color);
            }
            if ((aProperty == "Text")) {
                return new ScriptDataProxy(this.Text);
            }
            if ((aProperty == "ExternalId")) {
                return new ScriptDataProxy(this.ExternalId);
            }
            if ((aProperty == "ZIndex")) {
                return new ScriptDataProxy(this.ZIndex);
            }
            if ((aProperty == "Size")) {
                return new ScriptDataProxy(this.Size);
            }
            if ((aProperty == "ShortId")) {
                return new ScriptDataProxy(this.ShortId);
            }
            if ((aProperty == "Visibility")) {
                return new ScriptDataProxy(this.Visibility);
            }
            if ((aProperty == "OutlineColor")) {
                return new ScriptDataProxy(this.OutlineColor);
            }
            if ((aProperty == "OutlineSize")) {
                return new ScriptDataProxy(this.OutlineSize);
            }
            if ((aProperty == "OutlineStyle")) {
                return new ScriptDataProxy(this.OutlineStyle);
            }
            if ((aProperty == "Selectability")) {
                return new ScriptDataProxy(this.Selectability);
            }
            if ((aProperty == "DropShadow")) {
                return new ScriptDataProxy(this.DropShadow);
            }
            if ((aProperty == "ClipRect")) {
                return new ScriptDataProxy(this.ClipRect);
            }
            if ((aProperty == "ImageOpacity")) {
                return new ScriptDataProxy(this.ImageOpacity);
            }
            if ((aProperty == "ImageAsset")) {
                return new ScriptDataProxy(this.ImageAsset);
            }
            if ((aProperty == "CachedImageWidth")) {
                return new ScriptDataProxy(this.CachedImageWidth);
            }
            if ((aProperty == "CachedImageHeight")) {
                return new ScriptDataProxy(this.CachedImageHeight);
            }
            if ((aProperty == "ShowDisplayName")) {
                return new ScriptDataProxy(this.ShowDisplayName);
            }
            if ((aProperty == "DisplayNameColor")) {
                return new ScriptDataProxy(this.DisplayNameColor);
            }
            if ((aProperty == "DisplayNameSize")) {
                return new ScriptDataProxy(this.DisplayNameSize);
            }
            // Unmatched names, including the loca keys, are answered by the base class.
            return base.getProp(aProperty);
        }
    }
}
