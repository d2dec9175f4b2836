// Stand-in for the articy:draft Unity runtime's ArticyScriptInstruction (articy runtime, not available here).
using System;
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>
    /// An instruction script: its text, and the id of the generated handler (in ArticyScriptFragments)
    /// that runs it. Id 0, or an id without handler, does nothing.
    /// </summary>
    [Serializable]
    public class ArticyScriptInstruction
    {
        [SerializeField]
        private uint handlerId;

        [SerializeField]
        private string rawScript = "";

        /// <summary>The id of the generated handler.</summary>
        public uint HandlerId { get { return handlerId; } set { handlerId = value; } }

        /// <summary>The script's text as written in articy:draft.</summary>
        public string RawScript { get { return rawScript; } set { rawScript = value; } }

        /// <summary>
        /// Runs the instruction on aGlobalVariables (default: the database's variables) with
        /// aMethodProvider (default: ArticyDatabase.DefaultMethodProvider).
        /// </summary>
        public void CallScript(IBaseScriptMethodProvider aMethodProvider = null, IGlobalVariables aGlobalVariables = null)
        {
            var fragments = ArticyDatabase.ScriptFragments;
            if (fragments == null || handlerId == 0)
            {
                return;
            }
            fragments.CallInstruction(aGlobalVariables ?? ArticyDatabase.DefaultGlobalVariables, handlerId,
                aMethodProvider ?? ArticyDatabase.DefaultMethodProvider);
        }

        /// <summary>A copy with the same handler and text.</summary>
        public object CloneObject(object aParent, ArticyObject aFirstClassParent)
        {
            return new ArticyScriptInstruction { handlerId = handlerId, rawScript = rawScript };
        }
    }
}
