/*
 * Looks up a script handler id in one of two delegate tables, a condition table or an instruction
 * table, and runs it against the global variables. Before running it, it copies the variables'
 * shadow-state flag onto the method provider, so that called methods can tell whether they run as
 * a forecast.
 */
namespace Articy.LanveNor.GlobalVariables
{
    //  Imports

    using System;
    using System.Collections.Generic;
    using Articy.Unity;
    using Articy.Unity.Interfaces;
    using Articy.Unity.Utils;
    using Articy.LanveNor;
    using Articy.LanveNor.GlobalVariables;
    using UnityEngine;

    public partial class ArticyScriptFragments : Articy.Unity.Interfaces.BaseScriptFragments, ISerializationCallbackReceiver
    {
        public override void CallInstruction(IGlobalVariables aGlobalVariables, uint aHandlerId, IBaseScriptMethodProvider aMethodProvider)
        {
			
            // An unknown id is ignored, so the call returns without touching the provider or
            // running anything.
            if (!Instructions.ContainsKey(aHandlerId)) 
                return;

            if (aMethodProvider != null)
            {
                aMethodProvider.IsCalledInForecast = aGlobalVariables.IsInShadowState;
            }
			
            (Instructions[aHandlerId])((ArticyGlobalVariables)aGlobalVariables, aMethodProvider);
        }

        public override bool CallCondition(IGlobalVariables aGlobalVariables, uint aHandlerId, IBaseScriptMethodProvider aMethodProvider)
        {
			
            // An unknown id counts as a passing condition, so a missing handler never blocks a
            // branch.
            if (!Conditions.ContainsKey(aHandlerId)) 
                return true;

            if (aMethodProvider != null)
            {
                aMethodProvider.IsCalledInForecast = aGlobalVariables.IsInShadowState;
            }

            // The cast throws InvalidCastException if the variables object is not an
            // ArticyGlobalVariables.
            return (Conditions[aHandlerId])((ArticyGlobalVariables)aGlobalVariables, aMethodProvider);
        }

		
        Dictionary<uint, Func <ArticyGlobalVariables, IBaseScriptMethodProvider, bool>> Conditions = new Dictionary<uint, Func <ArticyGlobalVariables, IBaseScriptMethodProvider, bool>>()
        {
        };

        Dictionary<uint, Action<ArticyGlobalVariables, IBaseScriptMethodProvider>> Instructions = new Dictionary<uint, Action<ArticyGlobalVariables, IBaseScriptMethodProvider>>()
        {
        };


    }
}
