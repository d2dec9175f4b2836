// Stand-in for the articy:draft Unity runtime's BaseScriptFragments (articy runtime, not available here).
using Articy.Unity;
using UnityEngine;

namespace Articy.Unity.Interfaces
{
    /// <summary>
    /// Base of the generated ArticyScriptFragments: the table of condition and instruction
    /// handlers by id, filled in OnAfterDeserialize.
    /// </summary>
    public abstract class BaseScriptFragments : ISerializationCallbackReceiver
    {
        /// <summary>Turns a script value (object, proxy, technical name or id) into the model object it names.</summary>
        public static ArticyObject ObjectToModelRep(object aValue)
        {
            if (aValue is ScriptDataProxy proxy)
            {
                aValue = proxy.Value;
            }
            if (aValue is ArticyObject obj)
            {
                return obj;
            }
            if (aValue is string name)
            {
                return ArticyDatabase.GetObject(name);
            }
            if (aValue is ulong id)
            {
                return ArticyDatabase.GetObject(id);
            }
            return null;
        }

        /// <summary>Called before serializing; generated code leaves it empty.</summary>
        public virtual void OnBeforeSerialize()
        {
        }

        /// <summary>Called after loading; the generated code fills its handler tables here.</summary>
        public virtual void OnAfterDeserialize()
        {
        }

        /// <summary>Runs the instruction handler aHandlerId.</summary>
        public abstract void CallInstruction(IGlobalVariables aGlobalVariables, uint aHandlerId, IBaseScriptMethodProvider aMethodProvider);

        /// <summary>Runs the condition handler aHandlerId.</summary>
        public abstract bool CallCondition(IGlobalVariables aGlobalVariables, uint aHandlerId, IBaseScriptMethodProvider aMethodProvider);
    }
}
