/*
 * Exposes boolean and integer game-state values as typed properties. Each property is a thin
 * wrapper that reads or writes one slot of a shared BaseGlobalVariables store, using a fixed
 * index. RegisterVariables first saves the given storage in _VariableStorage, then declares every
 * value by a dotted name with a default of false or 0. The accessors do nothing but forward to
 * that storage, so they rely on RegisterVariables having run first. Booleans use indices 155 to
 * 178 and integers use 44 to 46. No accessor validates or clamps what it stores.
 */
using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using UnityEngine;

namespace Articy.LanveNor.GlobalVariables
{
	[Serializable]
	public class Minigame : IArticyNamespace
	{
		/// <summary>
		/// This private reference is the only state in the class, and every accessor reads through
		/// it. Unity serializes it because of SerializeField, and the class-level Serializable lets
		/// the whole object be saved as a field of another object.
		/// </summary>
		[SerializeField]
		private BaseGlobalVariables _VariableStorage;
		/// <summary>
		/// The setter writes straight into slot 155 of the shared store and keeps nothing locally.
		/// Any other code that reads the same slot sees the change at once.
		/// </summary>
		public bool paolo_FraseVera
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(155); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(155, value); }
		}
		public bool paolo_AndreaRispostaCredo
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(156); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(156, value); }
		}
		public bool dea_CredeAdAndrea
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(157); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(157, value); }
		}
		public bool dea_limettaPassata
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(158); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(158, value); }
		}
		/// <summary>
		/// This is the first integer slot in this class, numbered 44, and it sits among the boolean
		/// flags. The setter stores any int unchanged, including negatives.
		/// </summary>
		public int dea_CadePezzoMaschera
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(44); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(44, value); }
		}
		/// <summary>
		/// Integer slot 45 follows slot 44 directly. Integers are numbered on their own, so their
		/// indices do not continue the boolean run around them.
		/// </summary>
		public int paolo_sifabendare
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(45); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(45, value); }
		}
		public bool gio_fingiti
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(159); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(159, value); }
		}
		public bool gio_essereuomo
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(160); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(160, value); }
		}
		public bool gio_mammapapa
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(161); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(161, value); }
		}
		public bool gio_lei
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(162); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(162, value); }
		}
		public bool gio_milleparanoie
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(163); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(163, value); }
		}
		public bool gio_affrontaremondo
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(164); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(164, value); }
		}
		public bool gio_alcol
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(165); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(165, value); }
		}
		public bool gio_estraneo
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(166); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(166, value); }
		}
		public bool gio_angolibui
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(167); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(167, value); }
		}
		public bool gio_nonsentiredolore
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(168); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(168, value); }
		}
		public bool gio_rifugi
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(169); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(169, value); }
		}
		public bool gio_novogliaalzarmi
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(170); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(170, value); }
		}
		public bool gio_taroccoCorretto
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(171); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(171, value); }
		}
		/// <summary>
		/// Integer slot 46 is the last integer index here. The setter only overwrites, so
		/// increasing the value is a read followed by a write: for example, get 2 and then set 3.
		/// </summary>
		public int gio_TentativiPosizionamentoTarocco
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(46); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(46, value); }
		}
		/// <summary>
		/// Boolean indices resume at 172, right after 171, so the integer property in between
		/// leaves no gap in the boolean numbering.
		/// </summary>
		public bool bea_andreaCapisceBea
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(172); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(172, value); }
		}
		public bool bea_raccoglilacrima
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(173); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(173, value); }
		}
		public bool morgan_andreaCapisceMorgan
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(174); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(174, value); }
		}
		public bool morgan_raccoglisciarpa
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(175); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(175, value); }
		}
		public bool morgan_raccogliparrucca
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(176); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(176, value); }
		}
		public bool morgan_toglitruccobocca
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(177); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(177, value); }
		}
		/// <summary>
		/// Boolean slot 178 is the highest index in this class. It is also the last name registered
		/// below.
		/// </summary>
		public bool morgan_toglitruccoocchi
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(178); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(178, value); }
		}

		/// <summary>
		/// Stores aStorage first so the accessors have a target, then registers 27 names with the
		/// Minigame. prefix together with their starting values. For each entry, the default's
		/// literal type (false or 0) matches whether its property reads the slot as Boolean or as
		/// Int32.
		/// </summary>
		public void RegisterVariables(BaseGlobalVariables aStorage)
		{
			_VariableStorage = aStorage;
			// Within each value type, these calls come in the same order as the accessor indices:
			// booleans from 155 upward, with the integer entries for 44, 45 and 46 in their
			// places. When editing, keep this list and the properties in step.
			aStorage.RegisterVariable("Minigame.paolo_FraseVera", false);
			aStorage.RegisterVariable("Minigame.paolo_AndreaRispostaCredo", false);
			aStorage.RegisterVariable("Minigame.dea_CredeAdAndrea", false);
			aStorage.RegisterVariable("Minigame.dea_limettaPassata", false);
			// The two integer registrations sit between boolean ones, matching where their
			// properties are declared above. Each passes the int literal 0 rather than false.
			aStorage.RegisterVariable("Minigame.dea_CadePezzoMaschera", 0);
			aStorage.RegisterVariable("Minigame.paolo_sifabendare", 0);
			aStorage.RegisterVariable("Minigame.gio_fingiti", false);
			aStorage.RegisterVariable("Minigame.gio_essereuomo", false);
			aStorage.RegisterVariable("Minigame.gio_mammapapa", false);
			aStorage.RegisterVariable("Minigame.gio_lei", false);
			aStorage.RegisterVariable("Minigame.gio_milleparanoie", false);
			aStorage.RegisterVariable("Minigame.gio_affrontaremondo", false);
			aStorage.RegisterVariable("Minigame.gio_alcol", false);
			aStorage.RegisterVariable("Minigame.gio_estraneo", false);
			aStorage.RegisterVariable("Minigame.gio_angolibui", false);
			aStorage.RegisterVariable("Minigame.gio_nonsentiredolore", false);
			aStorage.RegisterVariable("Minigame.gio_rifugi", false);
			aStorage.RegisterVariable("Minigame.gio_novogliaalzarmi", false);
			aStorage.RegisterVariable("Minigame.gio_taroccoCorretto", false);
			// This is the third integer entry, for index 46, and it starts at 0 like the other two
			// integers.
			aStorage.RegisterVariable("Minigame.gio_TentativiPosizionamentoTarocco", 0);
			aStorage.RegisterVariable("Minigame.bea_andreaCapisceBea", false);
			aStorage.RegisterVariable("Minigame.bea_raccoglilacrima", false);
			aStorage.RegisterVariable("Minigame.morgan_andreaCapisceMorgan", false);
			aStorage.RegisterVariable("Minigame.morgan_raccoglisciarpa", false);
			aStorage.RegisterVariable("Minigame.morgan_raccogliparrucca", false);
			aStorage.RegisterVariable("Minigame.morgan_toglitruccobocca", false);
			// This is the last registration; after it, every property in this class has a
			// registered name and default.
			aStorage.RegisterVariable("Minigame.morgan_toglitruccoocchi", false);
		}
	}
}
