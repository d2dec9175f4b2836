/*
 * Writes the given bool into the global variable named by variable, then raises onVariableSet
 * after the write.
 */
using Articy.Unity;
using UnityEngine;
using UnityEngine.Events;

public class BoolVariableSetter : MonoBehaviour
{
    public string variable;
    public UnityEvent onVariableSet;
    public void SetVariable(bool value)
    {
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(variable, value);
        onVariableSet?.Invoke();
    }
}
