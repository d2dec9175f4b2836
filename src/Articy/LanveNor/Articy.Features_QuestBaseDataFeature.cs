/*
 * Stores a quest's data: Trackable, Track and Abandonable flags, a Quest_State, title and
 * description texts, success and failure descriptions, and a reference to an ending dialogue. Each
 * description keeps a localization key and an overwrite string. Its getter uses the overwrite when
 * that is not the empty string, otherwise the text Localize returns for the key. Title,
 * description and both descriptions are passed through Resolve on read, while the Unresolved_
 * variants give the text without it. Every setter except the owner ids reports old and new values
 * through ArticyDatabase.ObjectNotifications. setProp and getProp give scripts access by name, and
 * CloneObject copies everything.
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
public class QuestBaseDataFeature : Articy.Unity.Interfaces.IArticyBaseObject, Articy.Unity.IFlowObject, Articy.Unity.IObjectCloning, Articy.Unity.Interfaces.IPropertyProvider   // IFeature class
{
    [SerializeField]
    private bool mTrackable;

    [SerializeField]
    private bool mTrack;

    /// <summary>
    /// An empty overwrite means the description is not overwritten and the getters fall back to the
    /// localization key; starting at "" keeps a new instance on its key.
    /// </summary>
    [SerializeField]
    private string mOverwritten_FailureDescription = "";

    [SerializeField]
    private string mOverwritten_SuccessDescription = "";

    [SerializeField]
    private bool mAbandonable;

    [SerializeField]
    private Articy.LanveNor.Quest_State mState;

    /// <summary>
    /// The localization keys have no setter; only serialization or CloneProperties fills them.
    /// </summary>
    [SerializeField]
    private string mLocaKey_FailureDescription;

    [SerializeField]
    private string mLocaKey_SuccessDescription;

    /// <summary>
    /// Title and description store their text directly, with no key and overwrite pair.
    /// </summary>
    [SerializeField]
    private string mQuestTitle;

    [SerializeField]
    private string mQuestDescription;

    /// <summary>
    /// Wrapper around the referenced dialogue; the EndQuestDialog property reads and writes through
    /// GetValue and SetValue.
    /// </summary>
    [SerializeField]
    private Articy.Unity.ArticyValueArticyObject mEndQuestDialog = new Articy.Unity.ArticyValueArticyObject();

    [SerializeField]
    private ulong mOwnerId;
    [SerializeField]
    private uint mOwnerInstanceId;

    public bool Trackable
    {
        get
        {
            return mTrackable;
        }
        set
        {
            // The old value is read first; the report fires on every assignment, including an
            // unchanged one.
            bool originalValue = this.mTrackable;
            mTrackable = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.Trackable", originalValue, mTrackable);
        }
    }

    public bool Track
    {
        get
        {
            return mTrack;
        }
        set
        {
            bool originalValue = this.mTrack;
            mTrack = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.Track", originalValue, mTrack);
        }
    }

    public bool Abandonable
    {
        get
        {
            return mAbandonable;
        }
        set
        {
            bool originalValue = this.mAbandonable;
            mAbandonable = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.Abandonable", originalValue, mAbandonable);
        }
    }

    public Quest_State State
    {
        get
        {
            return mState;
        }
        set
        {
            Quest_State originalValue = this.mState;
            mState = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.State", originalValue, mState);
        }
    }

    public string LocaKey_FailureDescription
    {
        get
        {
            return mLocaKey_FailureDescription;
        }
    }

    /// <summary>
    /// Gives the effective text without Resolve: the overwrite when it is non-empty, else the
    /// localized key text. With overwrite "" it returns what Localize gives for the key; with
    /// overwrite "Lost" it returns "Lost".
    /// </summary>
    public string Unresolved_FailureDescription 
    {
        get 
        {
            // Compares against "" with !=, so a null overwrite counts as overwritten and null is
            // returned.
            if(mOverwritten_FailureDescription != "") {
                return mOverwritten_FailureDescription;
            }
            return Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_FailureDescription); 
        }
    }
    /// <summary>
    /// An overwrite wins over the key; with no overwrite the localized text for the key is passed
    /// to Resolve.
    /// </summary>
    public string FailureDescription
    {
        get
        {
            if(mOverwritten_FailureDescription != "") {
            
                return this.Resolve(mOverwritten_FailureDescription);
            
            }

            return this.Resolve(Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_FailureDescription));
        }
        set
        {
            // The old value reported is the effective unresolved text, possibly from the key,
            // while the new value is only the overwrite just stored. Assigning "" clears the
            // overwrite, so the getter falls back to the key again.
            string originalValue = this.Unresolved_FailureDescription;
            mOverwritten_FailureDescription = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.FailureDescription", originalValue, mOverwritten_FailureDescription);
        }
    }

    public string LocaKey_SuccessDescription
    {
        get
        {
            return mLocaKey_SuccessDescription;
        }
    }

    public string Unresolved_SuccessDescription 
    {
        get 
        {
            if(mOverwritten_SuccessDescription != "") {
                return mOverwritten_SuccessDescription;
            }
            return Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_SuccessDescription); 
        }
    }
    /// <summary>
    /// Overwrite first, otherwise the localized text for the key, each passed through Resolve.
    /// </summary>
    public string SuccessDescription
    {
        get
        {
            if(mOverwritten_SuccessDescription != "") {
            
                return this.Resolve(mOverwritten_SuccessDescription);
            
            }

            return this.Resolve(Articy.Unity.ArticyDatabase.Localization.Localize(mLocaKey_SuccessDescription));
        }
        set
        {
            // Same pattern as FailureDescription: old effective text against the new overwrite;
            // assigning "" restores the key text.
            string originalValue = this.Unresolved_SuccessDescription;
            mOverwritten_SuccessDescription = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.SuccessDescription", originalValue, mOverwritten_SuccessDescription);
        }
    }

    /// <summary>
    /// Raw stored title without Resolve; CloneProperties copies from here so the clone keeps the
    /// unprocessed text.
    /// </summary>
    public string Unresolved_QuestTitle 
    { 
        get 
        {
            return mQuestTitle; 
        } 
    }
    public string QuestTitle
    {
        get
        {
            
            // Resolve runs on every read; the stored field stays unchanged.
            return this.Resolve(mQuestTitle);
            
        }
        set
        {
            // The old value is the raw field, not the resolved text.
            string originalValue = this.mQuestTitle;
            mQuestTitle = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.QuestTitle", originalValue, mQuestTitle);
        }
    }

    public string Unresolved_QuestDescription 
    { 
        get 
        {
            return mQuestDescription; 
        } 
    }
    public string QuestDescription
    {
        get
        {
            
            return this.Resolve(mQuestDescription);
            
        }
        set
        {
            string originalValue = this.mQuestDescription;
            mQuestDescription = value;
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.QuestDescription", originalValue, mQuestDescription);
        }
    }

    /// <summary>
    /// The setter reads originalValue from the wrapper before it is overwritten, so the report
    /// carries the previous dialogue.
    /// </summary>
    public Articy.Unity.ArticyObject EndQuestDialog
    {
        get
        {
            return mEndQuestDialog.GetValue();
        }
        set
        {
            Articy.Unity.ArticyObject originalValue = this.mEndQuestDialog.GetValue();
            mEndQuestDialog.SetValue(value);
            Articy.Unity.ArticyDatabase.ObjectNotifications.ReportChanged(OwnerId, OwnerInstanceId, "QuestBaseData.EndQuestDialog", originalValue, mEndQuestDialog.GetValue());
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
        QuestBaseDataFeature myClone = (QuestBaseDataFeature)aClone;
        // These go through setters and so raise change reports. All carry the clone's initial
        // owner id of 0, because OwnerId is copied last.
        myClone.Trackable = this.Trackable;
        myClone.Track = this.Track;
        myClone.Abandonable = this.Abandonable;
        myClone.State = this.State;
        // Key and overwrite are copied field by field, bypassing the setters, so the pair is kept
        // exactly and no report is raised. Assigning through FailureDescription would store the
        // resolved text as an overwrite.
        myClone.mLocaKey_FailureDescription = this.mLocaKey_FailureDescription;
        myClone.mOverwritten_FailureDescription = this.mOverwritten_FailureDescription;
        myClone.mLocaKey_SuccessDescription = this.mLocaKey_SuccessDescription;
        myClone.mOverwritten_SuccessDescription = this.mOverwritten_SuccessDescription;
        // The unresolved text is copied so that reading the clone applies Resolve to the raw text,
        // not to already resolved text.
        myClone.QuestTitle = this.Unresolved_QuestTitle;
        myClone.QuestDescription = this.Unresolved_QuestDescription;
        // The dialogue wrapper is cloned through its own CloneObject and replaces the clone's
        // fresh wrapper. When this wrapper is null, the clone keeps its newly constructed one.
        if(this.mEndQuestDialog != null) myClone.mEndQuestDialog = (Unity.ArticyValueArticyObject)this.mEndQuestDialog.CloneObject(myClone, aFirstClassParent);
        myClone.OwnerId = this.OwnerId;
    }

    public object CloneObject(object aParent, Articy.Unity.ArticyObject aFirstClassParent)
    {
        QuestBaseDataFeature myClone = new QuestBaseDataFeature();
        CloneProperties(myClone, aFirstClassParent);
        return myClone;
    }
    /// <summary>
    /// Returns true if the named description is overwritten.
    /// </summary>
    public virtual bool IsLocalizedPropertyOverwritten(string aProperty)
    {
        // Only the two descriptions can report an overwrite; every other name returns false. As in
        // the getters, a null overwrite counts as overwritten.
        if (aProperty == "FailureDescription" && mOverwritten_FailureDescription != "")
        {
            return true;
        }
        if (aProperty == "SuccessDescription" && mOverwritten_SuccessDescription != "")
        {
            return true;
        }
        return false;
    }

    public void setProp(string aProperty, object aValue) 
    {
        if (aProperty == "Trackable") 
        {
            this.Trackable = System.Convert.ToBoolean(aValue);
            return;
        }
        if (aProperty == "Track") 
        {
            this.Track = System.Convert.ToBoolean(aValue);
            return;
        }
        if (aProperty == "Abandonable") 
        {
            this.Abandonable = System.Convert.ToBoolean(aValue);
            return;
        }
        if (aProperty == "State") 
        {
            // Unboxing throws NullReferenceException on null and InvalidCastException on an
            // unrelated type such as a string.
            this.State = (Articy.LanveNor.Quest_State)aValue;
            return;
        }
        if (aProperty == "FailureDescription") 
        {
            // Convert.ToString maps null to "", so setting a description to null here clears its
            // overwrite and falls back to the key.
            this.FailureDescription = System.Convert.ToString(aValue);
            return;
        }
        if (aProperty == "SuccessDescription") 
        {
            this.SuccessDescription = System.Convert.ToString(aValue);
            return;
        }
        if (aProperty == "QuestTitle") 
        {
            // Null also becomes "" here; title and description have no key to fall back to, so the
            // stored text becomes "".
            this.QuestTitle = System.Convert.ToString(aValue);
            return;
        }
        if (aProperty == "QuestDescription") 
        {
            this.QuestDescription = System.Convert.ToString(aValue);
            return;
        }
        if (aProperty == "EndQuestDialog") 
        {
            // ObjectToModelRep converts the script value into the object the EndQuestDialog setter
            // expects before it is stored in the wrapper.
            this.EndQuestDialog = Articy.Unity.Interfaces.BaseScriptFragments.ObjectToModelRep(aValue);
            return;
        }
    }

    public ScriptDataProxy getProp(string aProperty) 
    {
        if (aProperty == "Trackable") 
            return new ScriptDataProxy(this.Trackable);
        if (aProperty == "Track") 
            return new ScriptDataProxy(this.Track);
        if (aProperty == "Abandonable") 
            return new ScriptDataProxy(this.Abandonable);
        if (aProperty == "State") 
            return new ScriptDataProxy(this.State);
        // Descriptions come back resolved, as from the public getters, not as the raw key or
        // overwrite.
        if (aProperty == "FailureDescription") 
            return new ScriptDataProxy(this.FailureDescription);
        if (aProperty == "SuccessDescription") 
            return new ScriptDataProxy(this.SuccessDescription);
        if (aProperty == "QuestTitle") 
            return new ScriptDataProxy(this.QuestTitle);
        if (aProperty == "QuestDescription") 
            return new ScriptDataProxy(this.QuestDescription);
        if (aProperty == "EndQuestDialog") 
            return new ScriptDataProxy(this.EndQuestDialog);
        // Null for an unknown name.
        return null;
    }

}

} // IFeature namespace
} // namespace
