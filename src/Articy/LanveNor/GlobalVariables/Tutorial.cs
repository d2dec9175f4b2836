/*
 * Wraps six integer values in the shared BaseGlobalVariables store at indices 38 to 43, one
 * property per slot. RegisterVariables saves the storage and declares each value under a Tutorial.
 * prefixed name with a starting value of 0.
 */
using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using UnityEngine;

namespace Articy.LanveNor.GlobalVariables
{
	[Serializable]
	public class Tutorial : IArticyNamespace
	{
		[SerializeField]
		private BaseGlobalVariables _VariableStorage;
		/// <summary>
		/// Each setter here writes any int without a range check, so values other than 0 and 1,
		/// including negatives, are kept as given.
		/// </summary>
		public int clickToMove
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(38); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(38, value); }
		}
		public int openPhoneApp
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(39); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(39, value); }
		}
		public int openPhoneAppMappa
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(40); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(40, value); }
		}
		public int selectFirstSkill
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(41); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(41, value); }
		}
		public int utilizzoCuffie
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(42); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(42, value); }
		}
		/// <summary>
		/// Slot 43 is the highest index in this class; the next integer index, 44, belongs to a
		/// different class in the same namespace.
		/// </summary>
		public int tutorialMinigamePortaBagno
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(43); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(43, value); }
		}

		/// <summary>
		/// Assigns the storage before registering, because every accessor above dereferences
		/// _VariableStorage. The calls follow index order, 38 to 43.
		/// </summary>
		public void RegisterVariables(BaseGlobalVariables aStorage)
		{
			_VariableStorage = aStorage;
			aStorage.RegisterVariable("Tutorial.clickToMove", 0);
			aStorage.RegisterVariable("Tutorial.openPhoneApp", 0);
			aStorage.RegisterVariable("Tutorial.openPhoneAppMappa", 0);
			aStorage.RegisterVariable("Tutorial.selectFirstSkill", 0);
			aStorage.RegisterVariable("Tutorial.utilizzoCuffie", 0);
			aStorage.RegisterVariable("Tutorial.tutorialMinigamePortaBagno", 0);
		}
	}
}
