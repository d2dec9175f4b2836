/*
 * Exposes four cutscene flags as bool properties over a shared BaseGlobalVariables store.
 * RegisterVariables keeps the store and declares each flag under a "Cutscenes."-prefixed name
 * starting false. After that, each property forwards to bool indices 188 to 191, which continue
 * right after Chat's last bool index, 187.
 */
using System;
using UnityEngine;
using Articy.Unity.Interfaces;
using Articy.Unity;
using Articy.LanveNor;

namespace Articy.LanveNor.GlobalVariables
{
	[Serializable]
	public class Cutscenes
	: IArticyNamespace
	{
		#region Variables

		/// <summary>
		/// Null until RegisterVariables or Unity deserialization sets it, so property access before
		/// then throws.
		/// </summary>
		[SerializeField]
		private BaseGlobalVariables _VariableStorage;

		public bool cutAndreaInClasse
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(188); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(188, value); }
		}

		public bool CutConsulenteIncontro1
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(189); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(189, value); }
		}

		public bool CutIncontroCons2
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(190); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(190, value); }
		}

		public bool cutCuffieAttivatePrimavolta
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(191); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(191, value); }
		}

		#endregion


		/// <summary>
		/// Declaration order matches the indices: cutAndreaInClasse comes first and uses 188.
		/// </summary>
		public void RegisterVariables(BaseGlobalVariables aStorage)
		{
			_VariableStorage = aStorage;
		
			aStorage.RegisterVariable("Cutscenes.cutAndreaInClasse", (bool)false);
			aStorage.RegisterVariable("Cutscenes.CutConsulenteIncontro1", (bool)false);
			aStorage.RegisterVariable("Cutscenes.CutIncontroCons2", (bool)false);
			aStorage.RegisterVariable("Cutscenes.cutCuffieAttivatePrimavolta", (bool)false);
		}
	}
}
