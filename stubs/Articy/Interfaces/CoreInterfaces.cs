// Stand-in for the articy:draft Unity runtime's core interfaces in Articy.Unity.Interfaces (articy runtime, not available here).
using System.Collections.Generic;

namespace Articy.Unity.Interfaces
{
    /// <summary>Anything made by articy (objects, features, connections).</summary>
    public interface IArticyBaseObject
    {
        /// <summary>True when a localized property holds an overwrite.</summary>
        bool IsLocalizedPropertyOverwritten(string aProperty);
    }

    /// <summary>A first-class articy object.</summary>
    public interface IArticyObject
    {
        /// <summary>The unique technical name.</summary>
        string TechnicalName { get; }
    }

    /// <summary>Any articy model object.</summary>
    public interface IObject
    {
    }

    /// <summary>Objects whose properties scripts read and write by name.</summary>
    public interface IPropertyProvider
    {
        /// <summary>Sets a property by name.</summary>
        void setProp(string aProperty, object aValue);

        /// <summary>Reads a property by name.</summary>
        ScriptDataProxy getProp(string aProperty);
    }

    /// <summary>A global variables store.</summary>
    public interface IGlobalVariables
    {
        /// <summary>True for the shadow copy used in forecasts.</summary>
        bool IsInShadowState { get; }
    }

    /// <summary>Marks a generated global variable namespace class.</summary>
    public interface IArticyNamespace
    {
    }

    /// <summary>A condition node or script that yields a boolean.</summary>
    public interface IConditionEvaluator
    {
        /// <summary>Runs the condition.</summary>
        bool Evaluate(IBaseScriptMethodProvider aMethodProvider = null, IGlobalVariables aGlobalVariables = null);
    }

    /// <summary>An instruction node or script that changes state.</summary>
    public interface IOutcomeEvaluator
    {
        /// <summary>Runs the instruction.</summary>
        void Evaluate(IBaseScriptMethodProvider aMethodProvider = null, IGlobalVariables aGlobalVariables = null);
    }
}
