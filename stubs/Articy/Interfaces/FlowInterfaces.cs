// Stand-in for the articy:draft Unity runtime's flow interfaces (articy runtime, not available here).
using System.Collections.Generic;

namespace Articy.Unity.Interfaces
{
    /// <summary>A node with input pins.</summary>
    public interface IInputPinsOwner
    {
        /// <summary>The input pins, in order.</summary>
        List<IInputPin> GetInputPins();
    }

    /// <summary>A node with output pins.</summary>
    public interface IOutputPinsOwner
    {
        /// <summary>The output pins, in order.</summary>
        List<IOutputPin> GetOutputPins();
    }

    /// <summary>A pin of a flow node.</summary>
    public interface IPin : IFlowObject
    {
        /// <summary>The pin's id.</summary>
        ulong Id { get; }

        /// <summary>The id of the node that owns the pin.</summary>
        ulong Owner { get; }

        /// <summary>The instance id of the owner.</summary>
        uint OwnerInstanceId { get; }

        /// <summary>The connections leaving the pin.</summary>
        List<IOutgoingConnection> GetOutgoingConnections();
    }

    /// <summary>An input pin: its script is the entry condition.</summary>
    public interface IInputPin : IPin
    {
        /// <summary>Runs the pin's condition.</summary>
        bool Evaluate(IBaseScriptMethodProvider aMethodProvider = null, IGlobalVariables aGlobalVariables = null);
    }

    /// <summary>An output pin: its script is the instruction run on leaving.</summary>
    public interface IOutputPin : IPin
    {
        /// <summary>Runs the pin's instruction.</summary>
        void Evaluate(IBaseScriptMethodProvider aMethodProvider = null, IGlobalVariables aGlobalVariables = null);
    }

    /// <summary>A connection leaving a pin.</summary>
    public interface IOutgoingConnection : IFlowObject
    {
        /// <summary>The object the connection leads to.</summary>
        ArticyObject Target { get; }

        /// <summary>The id of the pin on Target it leads to.</summary>
        ulong TargetPin { get; }

        /// <summary>The connection's label.</summary>
        string Label { get; }
    }

    /// <summary>A connection arriving at a pin.</summary>
    public interface IIncomingConnection : IFlowObject
    {
        /// <summary>The object the connection comes from.</summary>
        ArticyObject Source { get; }

        /// <summary>The id of the pin on Source it comes from.</summary>
        ulong SourcePin { get; }

        /// <summary>The connection's label.</summary>
        string Label { get; }
    }
}
