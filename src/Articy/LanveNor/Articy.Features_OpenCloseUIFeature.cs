/*
 * Stores three serialized values for an owner object: an Open flag, a GameUI enum value and a
 * SendCallback flag. Each of their setters writes the field and reports the old and new values
 * through ArticyDatabase.ObjectNotifications. The report uses an "OpenCloseUI." name together with
 * OwnerId and OwnerInstanceId. Scripts read and write the values by name through getProp and
 * setProp. CloneObject copies them into a new instance via CloneProperties.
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
public class OpenCloseUIFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider   // IFeature class
{
    [SerializeField]
    private bool mOpen;

    [SerializeField]
    private Articy.LanveNor.GameUI mGameUI;

    [SerializeField]
    private bool mSendCallback;

    [SerializeField]
    private ulong mOwnerId;
    [SerializeField]
    private uint mOwnerInstanceId;

    public bool Open
    {
        get
        {
            return mOpen;
        }
        set
        {
            // The old value is captured before the write so the report has both. There is no
            // equality check, so assigning the same value still reports.
            bool originalValue = this.mOpen;
            mOpen = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "OpenCloseUI.Open", originalValue, mOpen);
        }
    }

    public GameUI GameUI
    {
        get
        {
            return mGameUI;
        }
        set
        {
            Articy.LanveNor.GameUI originalValue = this.mGameUI;
            mGameUI = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "OpenCloseUI.GameUI", originalValue, mGameUI);
        }
    }

    public bool SendCallback
    {
        get
        {
            return mSendCallback;
        }
        set
        {
            bool originalValue = this.mSendCallback;
            mSendCallback = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "OpenCloseUI.SendCallback", originalValue, mSendCallback);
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
        OpenCloseUIFeature myClone = (OpenCloseUIFeature)aClone;
        // Copies go through the setters, so three change reports are raised. Each carries the
        // clone's initial owner id of 0, because OwnerId is set last.
        myClone.Open = this.Open;
        myClone.GameUI = this.GameUI;
        myClone.SendCallback = this.SendCallback;
        myClone.OwnerId = this.OwnerId;
    }

    public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
    {
        OpenCloseUIFeature myClone = new OpenCloseUIFeature();
        CloneProperties(myClone, aFirstClassParent);
        return myClone;
    }
    public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
    {
        return false;
    }

    /// <summary>
    /// Names are compared exactly; an unrecognised name is ignored without error or report.
    /// </summary>
    public void setProp(string aProperty, object aValue) 
    {
        if (aProperty == "Open") 
        {
            // Convert.ToBoolean maps null to false; a string other than "true" or "false" throws
            // FormatException.
            this.Open = System.Convert.ToBoolean(aValue);
            return;
        }
        if (aProperty == "GameUI") 
        {
            // Unboxing throws NullReferenceException for null and InvalidCastException for an
            // unrelated type such as a string.
            this.GameUI = (Articy.LanveNor.GameUI)aValue;
            return;
        }
        if (aProperty == "SendCallback") 
        {
            this.SendCallback = System.Convert.ToBoolean(aValue);
            return;
        }
    }

    /// <summary>
    /// Unknown names return null instead of a proxy.
    /// </summary>
    public ScriptDataProxy getProp(string aProperty) 
    {
        if (aProperty == "Open") 
            return new ScriptDataProxy(this.Open);
        if (aProperty == "GameUI") 
            return new ScriptDataProxy(this.GameUI);
        if (aProperty == "SendCallback") 
            return new ScriptDataProxy(this.SendCallback);
        return null;
    }

}

} // IFeature namespace
} // namespace
