/*
 * Carries three values for an owner object as Unity-serialized fields behind properties: an IsNpc
 * flag, a Quest_State value and a list of referenced objects. Each setter of those three stores
 * the new value, then reports the old and new values to ArticyDatabase.ObjectNotifications. The
 * report uses an "NPC_Properties." name and is tagged with whatever OwnerId and OwnerInstanceId
 * hold at that moment. setProp and getProp give scripts access by property name. CloneObject
 * builds a copy through CloneProperties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;

namespace Articy.LanveNor // namespace
{
namespace Features // IFeature namespace
{

[Serializable]
public class NPC_PropertiesFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider   // IFeature class
{
    [SerializeField]
    private bool mIsNpc;

    [SerializeField]
    private Quest_State mQuest_State;

    [SerializeField]
    private Articy.Unity.ArticyValueArticyModelList mReferenceStrip = new Articy.Unity.ArticyValueArticyModelList();

    /// <summary>
    /// The owner ids are plain fields whose setters raise no report; every other setter passes them
    /// along with its change.
    /// </summary>
    [SerializeField]
    private ulong mOwnerId;
    [SerializeField]
    private uint mOwnerInstanceId;

    public bool IsNpc
    {
        get
        {
            return mIsNpc;
        }
        set
        {
            // The old value is read before the field is overwritten so the report can carry both.
            // There is no equality check, so assigning an unchanged value still reports.
            bool originalValue = this.mIsNpc;
            mIsNpc = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "NPC_Properties.IsNpc", originalValue, mIsNpc);
        }
    }

    public Quest_State Quest_State
    {
        get
        {
            return mQuest_State;
        }
        set
        {
            Quest_State originalValue = this.mQuest_State;
            mQuest_State = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "NPC_Properties.Quest_State", originalValue, mQuest_State);
        }
    }

    /// <summary>
    /// The setter reads originalValue from the wrapper before it is overwritten, so the report
    /// carries the previous list.
    /// </summary>
    public System.Collections.Generic.List<Articy.Unity.ArticyObject> ReferenceStrip
    {
        get
        {
            return mReferenceStrip.GetValue();
        }
        set
        {
            System.Collections.Generic.List<Articy.Unity.ArticyObject> originalValue = this.mReferenceStrip.GetValue();
            mReferenceStrip.SetValue(value);
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "NPC_Properties.ReferenceStrip", originalValue, mReferenceStrip.GetValue());
        }
    }

    public ulong OwnerId
    {
        get
        {
            return mOwnerId;
        }
        set
        {
            mOwnerId = value;
        }
    }

    public uint OwnerInstanceId
    {
        get
        {
            return mOwnerInstanceId;
        }
        set
        {
            mOwnerInstanceId = value;
        }
    }

    private void CloneProperties(object aClone, Articy.Unity.ArticyObject aFirstClassParent)
    {
        // The cast throws InvalidCastException if aClone is not an NPC_PropertiesFeature;
        // CloneObject passes a freshly created instance.
        NPC_PropertiesFeature myClone = (NPC_PropertiesFeature)aClone;
        // These values go through the clone's setters, so each raises a change report. OwnerId is
        // assigned last, so those reports carry the clone's initial owner id of 0.
        myClone.IsNpc = this.IsNpc;
        myClone.Quest_State = this.Quest_State;
        // The reference list is handled by the wrapper's CustomClone, given the clone's wrapper,
        // instead of the ReferenceStrip setter, so no change report is raised for it.
        mReferenceStrip.CustomClone(myClone.mReferenceStrip);
        myClone.OwnerId = this.OwnerId;
    }

    public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
    {
        NPC_PropertiesFeature myClone = new NPC_PropertiesFeature();
        CloneProperties(myClone, aFirstClassParent);
        return myClone;
    }
    public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
    {
        return false;
    }

    /// <summary>
    /// Names are matched exactly and case-sensitively; an unknown name changes nothing and reports
    /// nothing.
    /// </summary>
    public void setProp(string aProperty, object aValue) 
    {
        if (aProperty == "IsNpc") 
        {
            // Convert.ToBoolean turns null into false and the strings "true" or "false", in any
            // case, into the matching value. Any other string throws FormatException.
            this.IsNpc = System.Convert.ToBoolean(aValue);
            return;
        }
        if (aProperty == "Quest_State") 
        {
            // Unboxing to the enum throws NullReferenceException for null and InvalidCastException
            // for an unrelated type such as a string.
            this.Quest_State = (Articy.LanveNor.Quest_State)aValue;
            return;
        }
        if (aProperty == "ReferenceStrip") 
        {
            // The cast accepts only a List of ArticyObject; a null value passes the cast and
            // reaches the setter.
            this.ReferenceStrip = (System.Collections.Generic.List<Unity.ArticyObject>)aValue;
            return;
        }
    }

    /// <summary>
    /// Returns a new ScriptDataProxy around the current value, or null for a name it does not know,
    /// so callers have to handle null.
    /// </summary>
    public ScriptDataProxy getProp(string aProperty) 
    {
        if (aProperty == "IsNpc") 
            return new ScriptDataProxy(this.IsNpc);
        if (aProperty == "Quest_State") 
            return new ScriptDataProxy(this.Quest_State);
        if (aProperty == "ReferenceStrip") 
            return new ScriptDataProxy(this.ReferenceStrip);
        return null;
    }

}

} // IFeature namespace
} // namespace
