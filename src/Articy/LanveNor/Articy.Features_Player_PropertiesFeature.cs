/*
 * Holds a single serialized IsPlayer flag for its owner object. The setter stores the flag and
 * reports the old and new values to ArticyDatabase.ObjectNotifications as
 * "Player_Properties.IsPlayer", together with OwnerId and OwnerInstanceId. getProp and setProp
 * expose the flag to scripts by name, and CloneObject copies it into a new instance.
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
public class Player_PropertiesFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider   // IFeature class
{
    [SerializeField]
    private bool mIsPlayer;

    [SerializeField]
    private ulong mOwnerId;
    [SerializeField]
    private uint mOwnerInstanceId;

    public bool IsPlayer
    {
        get
        {
            return mIsPlayer;
        }
        set
        {
            // The old value is captured before the write; every assignment reports, even an
            // unchanged one.
            bool originalValue = this.mIsPlayer;
            mIsPlayer = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "Player_Properties.IsPlayer", originalValue, mIsPlayer);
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
        Player_PropertiesFeature myClone = (Player_PropertiesFeature)aClone;
        // Goes through the setter, so it reports once under owner id 0, before OwnerId is copied.
        myClone.IsPlayer = this.IsPlayer;
        myClone.OwnerId = this.OwnerId;
    }

    public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
    {
        Player_PropertiesFeature myClone = new Player_PropertiesFeature();
        CloneProperties(myClone, aFirstClassParent);
        return myClone;
    }
    public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
    {
        return false;
    }

    public void setProp(string aProperty, object aValue) 
    {
        if (aProperty == "IsPlayer") 
        {
            // Convert.ToBoolean maps null to false; a string other than "true" or "false" throws
            // FormatException.
            this.IsPlayer = System.Convert.ToBoolean(aValue);
            return;
        }
    }

    public ScriptDataProxy getProp(string aProperty) 
    {
        // Any name but IsPlayer gives null.
        if (aProperty == "IsPlayer") 
            return new ScriptDataProxy(this.IsPlayer);
        return null;
    }

}

} // IFeature namespace
} // namespace
