/*
 * Stores four serialized integer values for an owner object: NumberValue, Apatia, Propulsione and
 * Crudelta. Each setter writes its field and then reports the old and new values through
 * ArticyDatabase.ObjectNotifications, using a "Personalita." prefixed name and the owner ids.
 * setProp converts incoming script values to int before calling those setters, and getProp wraps
 * current values in ScriptDataProxy. CloneObject copies all four into a fresh instance. The
 * setters accept any int; PersonalitaFeatureConstraint holds a NumberConstraint for each value,
 * but nothing here consults it.
 */
using System;
using UnityEngine;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Constraints;

namespace Articy.LanveNor // namespace
{
namespace Features // IFeature namespace
{

[Serializable]
public class PersonalitaFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider   // IFeature class
{
    [SerializeField]
    private int mNumberValue;

    [SerializeField]
    private int mApatia;

    [SerializeField]
    private int mPropulsione;

    [SerializeField]
    private int mCrudelta;

    [SerializeField]
    private ulong mOwnerId;
    [SerializeField]
    private uint mOwnerInstanceId;

    public int NumberValue
    {
        get
        {
            return mNumberValue;
        }
        set
        {
            // The old value is read before the write so both reach the report. The report fires on
            // every assignment, whether or not the value changed.
            int originalValue = this.mNumberValue;
            mNumberValue = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "Personalita.NumberValue", originalValue, mNumberValue);
        }
    }

    public int Apatia
    {
        get
        {
            return mApatia;
        }
        set
        {
            int originalValue = this.mApatia;
            mApatia = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "Personalita.Apatia", originalValue, mApatia);
        }
    }

    public int Propulsione
    {
        get
        {
            return mPropulsione;
        }
        set
        {
            int originalValue = this.mPropulsione;
            mPropulsione = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "Personalita.Propulsione", originalValue, mPropulsione);
        }
    }

    public int Crudelta
    {
        get
        {
            return mCrudelta;
        }
        set
        {
            int originalValue = this.mCrudelta;
            mCrudelta = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "Personalita.Crudelta", originalValue, mCrudelta);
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
        PersonalitaFeature myClone = (PersonalitaFeature)aClone;
        // Each assignment uses a setter and so raises a change report. OwnerId is copied only
        // after them, so those reports carry the clone's initial owner id of 0.
        myClone.NumberValue = this.NumberValue;
        myClone.Apatia = this.Apatia;
        myClone.Propulsione = this.Propulsione;
        myClone.Crudelta = this.Crudelta;
        myClone.OwnerId = this.OwnerId;
    }

    public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
    {
        PersonalitaFeature myClone = new PersonalitaFeature();
        CloneProperties(myClone, aFirstClassParent);
        return myClone;
    }
    public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
    {
        return false;
    }

    /// <summary>
    /// Names must match exactly and case-sensitively; any other name is ignored.
    /// </summary>
    public void setProp(string aProperty, object aValue) 
    {
        if (aProperty == "NumberValue") 
        {
            // Convert.ToInt32 rounds fractions to the nearest integer, with halves going to the
            // even one: 3.6 gives 4 and 2.5 gives 2. Null gives 0, a non-numeric string throws
            // FormatException, and a value past the int range, such as 3000000000L, throws
            // OverflowException.
            this.NumberValue = System.Convert.ToInt32(aValue);
            return;
        }
        if (aProperty == "Apatia") 
        {
            this.Apatia = System.Convert.ToInt32(aValue);
            return;
        }
        if (aProperty == "Propulsione") 
        {
            this.Propulsione = System.Convert.ToInt32(aValue);
            return;
        }
        if (aProperty == "Crudelta") 
        {
            this.Crudelta = System.Convert.ToInt32(aValue);
            return;
        }
    }

    /// <summary>
    /// Returns null for an unknown name.
    /// </summary>
    public ScriptDataProxy getProp(string aProperty) 
    {
        if (aProperty == "NumberValue") 
            return new ScriptDataProxy(this.NumberValue);
        if (aProperty == "Apatia") 
            return new ScriptDataProxy(this.Apatia);
        if (aProperty == "Propulsione") 
            return new ScriptDataProxy(this.Propulsione);
        if (aProperty == "Crudelta") 
            return new ScriptDataProxy(this.Crudelta);
        return null;
    }

}

} // IFeature namespace
} // namespace
