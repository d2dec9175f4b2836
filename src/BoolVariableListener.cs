/*
 * Watches one bool global variable and turns its changes into UnityEvents. response receives the
 * name and value, then onTrue or onFalse fires. With asEvent set, it acts as a one-shot trigger:
 * it reacts only to true and writes false back afterwards.
 */
using Articy.LanveNor.GlobalVariables;
using UnityEngine;
using UnityEngine.Events;

public class BoolVariableListener : MonoBehaviour
{
    public string BoolVariable;
    public bool sendOnAwake;
    public bool asEvent;
    public UnityEvent<string, bool> response;

    public UnityEvent onTrue;
    public UnityEvent onFalse;

    void Awake()
    {
        ArticyGlobalVariables.Default.Notifications.AddListener(BoolVariable, OnVarChanged);
        // With sendOnAwake, the current value goes through the same handler right after
        // subscribing, so the asEvent rules apply to it too.
        if (sendOnAwake)
        {
            bool value = ArticyGlobalVariables.Default.GetVariableByString<bool>(BoolVariable);
            OnVarChanged(BoolVariable, value);
        }
    }

    void OnDestroy()
    {
        ArticyGlobalVariables.Default.Notifications.RemoveListener(BoolVariable, OnVarChanged);
    }

    private void OnVarChanged(string aVariable, object aValue)
    {
        if(asEvent && (bool)aValue == false)
        {
            return;
        }
        response?.Invoke(aVariable, (bool)aValue);
        if((bool)aValue)
        {
            onTrue?.Invoke();
        }
        else
        {
            onFalse?.Invoke();
        }

        if (asEvent)
        {
            if ((bool)aValue == true)
            {
                ArticyGlobalVariables.Default.SetVariableByString(BoolVariable, false);
            }
        }
    }
}
