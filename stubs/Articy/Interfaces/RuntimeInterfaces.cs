// Stand-in for the articy:draft Unity runtime's core interfaces in Articy.Unity (articy runtime, not available here).
namespace Articy.Unity
{
    /// <summary>Marks anything the flow player can stand on or report: nodes, pins, connections.</summary>
    public interface IFlowObject
    {
    }

    /// <summary>Objects that can make a copy of themselves bound to a first-class parent.</summary>
    public interface IObjectCloning
    {
        /// <summary>Returns the copy.</summary>
        object CloneObject(object aParent, ArticyObject aFirstClassParent);
    }

    /// <summary>The object whose methods articy scripts may call (the game's script method provider).</summary>
    public interface IBaseScriptMethodProvider
    {
        /// <summary>True while a script runs in forecast (branch validation) on shadow variables.</summary>
        bool IsCalledInForecast { get; set; }
    }

    /// <summary>Value wrappers that clone their content themselves.</summary>
    public interface IArticyCustomValueClone
    {
    }
}
