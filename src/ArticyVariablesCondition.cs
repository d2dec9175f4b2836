/*
 * Checks global story variables against values set in the Inspector. A VariableCondition reads one
 * variable by name and compares it with its own constant using one operator. VariableConditionList
 * combines several of these with AND or OR. The ArticyVariablesCondition component evaluates that
 * list at Start and again after every global variable change, and sends the bool result to a
 * UnityEvent.
 */
using Articy.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Only the constant field that matches type (check, number or text) is compared; the other two are
/// ignored.
/// </summary>
[Serializable]
public class VariableCondition
{
    public string name;
    public ArticyConditionOperator conditionOperator;
    public ArticyVariableType type;
    public int number;
    public string text;
    public bool check;

    /// <summary>
    /// Ordering operators on a Boolean or String condition throw ArgumentException before any
    /// variable is read.
    /// </summary>
    public bool Evaluate()
    {
        // Se provo a valuare maggiore di, minore di etc in un booleao, ritorno un'exception
        if(type == ArticyVariableType.Boolean || type == ArticyVariableType.String)
        {
            if (conditionOperator == ArticyConditionOperator.GreaterThan || conditionOperator == ArticyConditionOperator.GreaterThanEqual || conditionOperator == ArticyConditionOperator.LesserThan || conditionOperator == ArticyConditionOperator.LesserThanEqual)
            {
                throw new ArgumentException("Non è possibile valutare una variabile booleana con il tipo di operatore specificato");
            }
        }
        // Ottieni il valore della variabile
        return CheckValueAgainstCondition();
    }

    /// <summary>
    /// A type not handled here yields null.
    /// </summary>
    private object GetVariableValue()
    {
        switch (type)
        {
            case ArticyVariableType.Boolean:
                return ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>(name);
            case ArticyVariableType.Integer:
                return ArticyDatabase.DefaultGlobalVariables.GetVariableByString<int>(name);
            case ArticyVariableType.String:
                return ArticyDatabase.DefaultGlobalVariables.GetVariableByString<string>(name);
            default:
                return null;
        }
    }

    private object GetConditionValue()
    {
        switch (type)
        {
            case ArticyVariableType.Boolean:
                return check;
            case ArticyVariableType.Integer:
                return number;
            case ArticyVariableType.String:
                return text;
            default:
                return null;
        }
    }

    /// <summary>
    /// Both values come back boxed as the declared type, so each branch unboxes them to that type.
    /// Example: Integer, GreaterThanEqual, number 3 and a stored value of 5 gives 5 &gt;= 3, which
    /// is true.
    /// </summary>
    private bool CheckValueAgainstCondition()
    {
        object variableValue = GetVariableValue();
        object conditionValue = GetConditionValue();
        switch (conditionOperator)
        {
            case ArticyConditionOperator.Equal:
                switch (type)
                {
                    case ArticyVariableType.Boolean:
                        return (bool)variableValue == (bool)conditionValue;
                    case ArticyVariableType.Integer:
                        return (int)variableValue == (int)conditionValue;
                    case ArticyVariableType.String:
                        // Strings are compared by value, so case and spacing must match exactly.
                        return variableValue.ToString() == conditionValue.ToString();
                    default:
                        return false;
                }
            case ArticyConditionOperator.NotEqual:
                switch(type)
                {
                    case ArticyVariableType.Boolean:
                        return (bool)variableValue!=(bool)conditionValue;
                    case ArticyVariableType.Integer:
                        return (int)variableValue != (int)conditionValue;
                    case ArticyVariableType.String:
                        return variableValue.ToString() != conditionValue.ToString();
                    default:
                        return false;
                }
            // Evaluate has already refused these operators for Boolean and String, so both sides
            // are unboxed as int here.
            case ArticyConditionOperator.GreaterThan:
                return (int)variableValue > (int)conditionValue;
            case ArticyConditionOperator.GreaterThanEqual:
                return (int)variableValue >= (int)conditionValue;
            case ArticyConditionOperator.LesserThan:
                return (int)variableValue < (int)conditionValue;
            case ArticyConditionOperator.LesserThanEqual:
                return (int)variableValue <= (int)conditionValue;
            default:
                return false;
        }
    }
}

[Serializable]
public class VariableConditionList
{
    public List<VariableCondition> conditions;
    public ArticyLogicOperator logicOperator;

    /// <summary>
    /// The start value is true for AND and false for OR. An empty list therefore gives true under
    /// AND and false under OR, and any other operator always returns false. &amp;&amp; and ||
    /// short-circuit: OR over [false, true, invalid] returns true without evaluating the third
    /// condition, so it cannot throw.
    /// </summary>
    public bool Evaluate()
    {
        // Setta il risultato iniziale
        bool result = true;

        // Loop attraverso la lista di condizioni
        switch (logicOperator)
        {
            case ArticyLogicOperator.AND:
                result = true;
                break;
            case ArticyLogicOperator.OR:
                result = false;
                break;
            default: // si assicura che se ci sono problemi di casting ritorna false di default
                result = false;
                break;
        }
        
        foreach (VariableCondition condition in conditions)
        {
            // Combina il risultato corrente con il risultato della condizione usando l'operatore logico
            switch (logicOperator)
            {
                case ArticyLogicOperator.AND:
                    result = result && condition.Evaluate();
                    break;
                case ArticyLogicOperator.OR:
                    result = result || condition.Evaluate();
                    break;
                default:
                    break;
            }
        }
        return result;
    }
}

// Script per gestire inspector UI validazione solo script
public class ArticyVariablesCondition : MonoBehaviour
{
    public VariableConditionList conditions;
    /// <summary>
    /// Receives the combined result every time the list is evaluated.
    /// </summary>
    public UnityEvent<bool> OnConditionEvaluated;
    
    /// <summary>
    /// The wildcard subscribes to changes of every global variable, not only the listed ones. The
    /// direct invoke gives listeners an initial value before any change happens.
    /// </summary>
    void Start()
    {
        // Attiva l'evento di update sul' UI Se la variabile globale cambia quando il gioco è attivo
        ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener("*", OnVarChanged);
        // grabs call the first time
        OnConditionEvaluated?.Invoke(conditions.Evaluate());
    }

    private void OnDestroy()
    {
        ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener("*", OnVarChanged);
    }
    // Se Articy Database inizia una global variable, esegui l'evento per l'UI
    private void OnVarChanged(string varName, object value)
    {
        // The incoming name and value are ignored and the list re-reads the database, so a change
        // to an unrelated variable re-sends the same result.
        OnConditionEvaluated?.Invoke(conditions.Evaluate());
    }
}
