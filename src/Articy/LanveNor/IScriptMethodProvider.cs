using Articy.Unity;

namespace Articy.LanveNor
{
    /// <summary>
    /// The project's script method provider: the object passed to articy scripts as the method
    /// provider. The project's scripts call no custom method, so it adds nothing to
    /// IBaseScriptMethodProvider.
    /// </summary>
    public interface IScriptMethodProvider : IBaseScriptMethodProvider
    {
    }
}
