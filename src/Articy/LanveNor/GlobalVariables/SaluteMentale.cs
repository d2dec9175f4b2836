/*
 * Wraps three integer values and one boolean in the shared BaseGlobalVariables store at fixed
 * indices (integers 35 to 37, boolean 154). RegisterVariables saves the storage reference and
 * declares each value's starting default.
 */
using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using UnityEngine;

namespace Articy.LanveNor.GlobalVariables
{
	[Serializable]
	public class SaluteMentale : IArticyNamespace
	{
		[SerializeField]
		private BaseGlobalVariables _VariableStorage;
		/// <summary>
		/// The getter and setter go straight to integer slot 35; nothing here ties this value to
		/// Massima or SogliaStress.
		/// </summary>
		public int Attuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(35); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(35, value); }
		}
		public int Massima
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(36); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(36, value); }
		}
		public int SogliaStress
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(37); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(37, value); }
		}
		public bool Visibile
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(154); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(154, value); }
		}

		public void RegisterVariables(BaseGlobalVariables aStorage)
		{
			_VariableStorage = aStorage;
			// Defaults are Attuale 2, Massima 3, SogliaStress -1 and Visibile true. The setters do
			// not clamp, so setting Attuale to 5 while Massima stays 3 stores 5.
			aStorage.RegisterVariable("SaluteMentale.Attuale", 2);
			aStorage.RegisterVariable("SaluteMentale.Massima", 3);
			aStorage.RegisterVariable("SaluteMentale.SogliaStress", -1);
			aStorage.RegisterVariable("SaluteMentale.Visibile", true);
		}
	}
}
