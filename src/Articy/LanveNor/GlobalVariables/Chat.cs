/*
 * Exposes the chat global variables as typed C# properties over a shared BaseGlobalVariables
 * store. RegisterVariables must run first: it keeps the store in _VariableStorage and declares
 * every variable under a "Chat."-prefixed name with its starting value. After that, each getter
 * and setter passes a hard-coded integer index to the store's typed accessor, so this class holds
 * no values of its own. Each string variable has two readers on the same index: one passes true,
 * and a read-only Unresolved_ form passes false.
 */
using System;
using UnityEngine;
using Articy.Unity.Interfaces;
using Articy.Unity;
using Articy.LanveNor;

namespace Articy.LanveNor.GlobalVariables
{
	/// <summary>
	/// Serializable lets Unity serialize instances of this class, including the store reference
	/// below.
	/// </summary>
	[Serializable]
	public class Chat
	: IArticyNamespace
	{
		#region Variables

		/// <summary>
		/// Every property goes through this store. It is null until RegisterVariables assigns it or
		/// Unity restores it from serialized data, and any property access before then throws
		/// NullReferenceException.
		/// </summary>
		[SerializeField]
		private BaseGlobalVariables _VariableStorage;

		/// <summary>
		/// Reads and writes bool index 179 of the store. Bool properties here use 179 to 187, ints
		/// use 47 to 69 and strings use 12 to 19, and no index repeats within a type.
		/// </summary>
		public bool paolo_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(179); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(179, value); }
		}

		public int paolo_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(47); }
			set { _VariableStorage.Internal_SetVariableValueInt32(47, value); }
		}

		public int paolo_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(48); }
			set { _VariableStorage.Internal_SetVariableValueInt32(48, value); }
		}

		public bool sam_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(180); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(180, value); }
		}

		public int sam_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(49); }
			set { _VariableStorage.Internal_SetVariableValueInt32(49, value); }
		}

		public int sam_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(50); }
			set { _VariableStorage.Internal_SetVariableValueInt32(50, value); }
		}

		/// <summary>
		/// The Scelta numbers in these names do not follow the indices: Scelta02 uses 51, Scelta01
		/// uses 53, Scelta04 uses 54 and Scelta03 uses 55, which is the order in which
		/// RegisterVariables declares them.
		/// </summary>
		public int sam_Chat01Scelta02
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(51); }
			set { _VariableStorage.Internal_SetVariableValueInt32(51, value); }
		}

		public int sam_Chat02Scelta01
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(52); }
			set { _VariableStorage.Internal_SetVariableValueInt32(52, value); }
		}

		/// <summary>
		/// Passes true to the store's string getter, while Unresolved_paolo_UltimoMessaggio reads
		/// the same index 12 with false. The setter takes no flag and writes index 12, the slot
		/// that both getters read.
		/// </summary>
		public string paolo_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(12, true); }
			set { _VariableStorage.Internal_SetVariableValueString(12, value); }
		}

		/// <summary>
		/// Read-only, with no setter. RegisterVariables declares no variable of its own for it, so
		/// it is a second reader of paolo_UltimoMessaggio's slot.
		/// </summary>
		public string Unresolved_paolo_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(12, false); }
		}

		public string sam_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(13, true); }
			set { _VariableStorage.Internal_SetVariableValueString(13, value); }
		}

		public string Unresolved_sam_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(13, false); }
		}

		public int sam_Chat01Scelta01
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(53); }
			set { _VariableStorage.Internal_SetVariableValueInt32(53, value); }
		}

		public int sam_Chat01Scelta04
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(54); }
			set { _VariableStorage.Internal_SetVariableValueInt32(54, value); }
		}

		public int sam_Chat01Scelta03
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(55); }
			set { _VariableStorage.Internal_SetVariableValueInt32(55, value); }
		}

		/// <summary>
		/// morgan_ has int slots 56 and 57 and bool slot 187. It is the only group with a
		/// ChatAttiva int that has no UltimoMessaggio string property.
		/// </summary>
		public int morgan_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(56); }
			set { _VariableStorage.Internal_SetVariableValueInt32(56, value); }
		}

		public int morgan_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(57); }
			set { _VariableStorage.Internal_SetVariableValueInt32(57, value); }
		}

		public bool tizio01_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(181); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(181, value); }
		}

		public int tizio01_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(58); }
			set { _VariableStorage.Internal_SetVariableValueInt32(58, value); }
		}

		public int tizio01_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(59); }
			set { _VariableStorage.Internal_SetVariableValueInt32(59, value); }
		}

		public string tizio01_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(14, true); }
			set { _VariableStorage.Internal_SetVariableValueString(14, value); }
		}

		public string Unresolved_tizio01_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(14, false); }
		}

		public bool tizio02_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(182); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(182, value); }
		}

		public int tizio02_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(60); }
			set { _VariableStorage.Internal_SetVariableValueInt32(60, value); }
		}

		public int tizio02_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(61); }
			set { _VariableStorage.Internal_SetVariableValueInt32(61, value); }
		}

		public string tizio02_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(15, true); }
			set { _VariableStorage.Internal_SetVariableValueString(15, value); }
		}

		public string Unresolved_tizio02_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(15, false); }
		}

		public bool tizia03_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(183); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(183, value); }
		}

		public int tizia03_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(62); }
			set { _VariableStorage.Internal_SetVariableValueInt32(62, value); }
		}

		public int tizia03_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(63); }
			set { _VariableStorage.Internal_SetVariableValueInt32(63, value); }
		}

		public string tizia03_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(16, true); }
			set { _VariableStorage.Internal_SetVariableValueString(16, value); }
		}

		public string Unresolved_tizia03_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(16, false); }
		}

		/// <summary>
		/// Bool indices 184 to 187 go to mattia, riccardo, she and morgan in that order. The int
		/// and string slots of the same groups run riccardo, mattia, she, because each type follows
		/// its own declaration order.
		/// </summary>
		public bool mattia_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(184); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(184, value); }
		}

		public bool riccardo_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(185); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(185, value); }
		}

		public bool she_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(186); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(186, value); }
		}

		public bool morgan_ConversazioneAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueBoolean(187); }
			set { _VariableStorage.Internal_SetVariableValueBoolean(187, value); }
		}

		public int riccardo_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(64); }
			set { _VariableStorage.Internal_SetVariableValueInt32(64, value); }
		}

		public int riccardo_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(65); }
			set { _VariableStorage.Internal_SetVariableValueInt32(65, value); }
		}

		public string riccardo_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(17, true); }
			set { _VariableStorage.Internal_SetVariableValueString(17, value); }
		}

		public string Unresolved_riccardo_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(17, false); }
		}

		public int mattia_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(66); }
			set { _VariableStorage.Internal_SetVariableValueInt32(66, value); }
		}

		public int mattia_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(67); }
			set { _VariableStorage.Internal_SetVariableValueInt32(67, value); }
		}

		public string mattia_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(18, true); }
			set { _VariableStorage.Internal_SetVariableValueString(18, value); }
		}

		public string Unresolved_mattia_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(18, false); }
		}

		public int she_ChatAttiva
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(68); }
			set { _VariableStorage.Internal_SetVariableValueInt32(68, value); }
		}

		public int she_ChatLetta
		{
			get { return _VariableStorage.Internal_GetVariableValueInt32(69); }
			set { _VariableStorage.Internal_SetVariableValueInt32(69, value); }
		}

		public string she_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(19, true); }
			set { _VariableStorage.Internal_SetVariableValueString(19, value); }
		}

		public string Unresolved_she_UltimoMessaggio
		{
			get { return _VariableStorage.Internal_GetVariableValueString(19, false); }
		}

		#endregion


		/// <summary>
		/// Must run before any property is used. It stores aStorage, then declares each variable by
		/// its "Chat."-qualified name, and the casts make each literal's type explicit, which
		/// selects the bool, int or string registration. Within each type the calls come in the
		/// same order as the property indices. For example, paolo_ChatAttiva is the first int
		/// declared and uses 47, sam_ChatAttiva is the third and uses 49, and she_ChatLetta is the
		/// last and uses 69.
		/// </summary>
		public void RegisterVariables(BaseGlobalVariables aStorage)
		{
			_VariableStorage = aStorage;
		
			// paolo_, sam_ and morgan_ start with ConversazioneAttiva false and ChatLetta 0, and
			// the other six ConversazioneAttiva flags start true. ChatAttiva starts at 1 for every
			// group except sam_ and morgan_, and every Scelta int starts at 0.
			aStorage.RegisterVariable("Chat.paolo_ConversazioneAttiva", (bool)false);
			aStorage.RegisterVariable("Chat.paolo_ChatAttiva", (int)1);
			aStorage.RegisterVariable("Chat.paolo_ChatLetta", (int)0);
			aStorage.RegisterVariable("Chat.sam_ConversazioneAttiva", (bool)false);
			aStorage.RegisterVariable("Chat.sam_ChatAttiva", (int)0);
			aStorage.RegisterVariable("Chat.sam_ChatLetta", (int)0);
			aStorage.RegisterVariable("Chat.sam_Chat01Scelta02", (int)0);
			aStorage.RegisterVariable("Chat.sam_Chat02Scelta01", (int)0);
			// paolo_ and sam_ UltimoMessaggio start from the empty literal, while the other six
			// string variables start with preset lines.
			aStorage.RegisterVariable("Chat.paolo_UltimoMessaggio", (string)"");
			aStorage.RegisterVariable("Chat.sam_UltimoMessaggio", (string)"");
			aStorage.RegisterVariable("Chat.sam_Chat01Scelta01", (int)0);
			aStorage.RegisterVariable("Chat.sam_Chat01Scelta04", (int)0);
			aStorage.RegisterVariable("Chat.sam_Chat01Scelta03", (int)0);
			aStorage.RegisterVariable("Chat.morgan_ChatAttiva", (int)0);
			aStorage.RegisterVariable("Chat.morgan_ChatLetta", (int)0);
			// The tizio01_, tizio02_ and tizia03_ groups each declare their four variables
			// together: ConversazioneAttiva true, both ints 1, and preset message text.
			aStorage.RegisterVariable("Chat.tizio01_ConversazioneAttiva", (bool)true);
			aStorage.RegisterVariable("Chat.tizio01_ChatAttiva", (int)1);
			aStorage.RegisterVariable("Chat.tizio01_ChatLetta", (int)1);
			aStorage.RegisterVariable("Chat.tizio01_UltimoMessaggio", (string)"Ultimo messaggio Tizio 01");
			aStorage.RegisterVariable("Chat.tizio02_ConversazioneAttiva", (bool)true);
			aStorage.RegisterVariable("Chat.tizio02_ChatAttiva", (int)1);
			aStorage.RegisterVariable("Chat.tizio02_ChatLetta", (int)1);
			aStorage.RegisterVariable("Chat.tizio02_UltimoMessaggio", (string)"Ultimo messaggio Tizio 02");
			aStorage.RegisterVariable("Chat.tizia03_ConversazioneAttiva", (bool)true);
			aStorage.RegisterVariable("Chat.tizia03_ChatAttiva", (int)1);
			aStorage.RegisterVariable("Chat.tizia03_ChatLetta", (int)1);
			aStorage.RegisterVariable("Chat.tizia03_UltimoMessaggio", (string)"Ultimo messaggio Tizia 03");
			// These four bool flags come before the matching groups' int and string variables,
			// which follow in riccardo, mattia, she order.
			aStorage.RegisterVariable("Chat.mattia_ConversazioneAttiva", (bool)true);
			aStorage.RegisterVariable("Chat.riccardo_ConversazioneAttiva", (bool)true);
			aStorage.RegisterVariable("Chat.she_ConversazioneAttiva", (bool)true);
			aStorage.RegisterVariable("Chat.morgan_ConversazioneAttiva", (bool)false);
			aStorage.RegisterVariable("Chat.riccardo_ChatAttiva", (int)1);
			aStorage.RegisterVariable("Chat.riccardo_ChatLetta", (int)1);
			aStorage.RegisterVariable("Chat.riccardo_UltimoMessaggio", (string)"Sto in fissa amò, te quiero.");
			aStorage.RegisterVariable("Chat.mattia_ChatAttiva", (int)1);
			aStorage.RegisterVariable("Chat.mattia_ChatLetta", (int)1);
			aStorage.RegisterVariable("Chat.mattia_UltimoMessaggio", (string)"Dove cazz...");
			aStorage.RegisterVariable("Chat.she_ChatAttiva", (int)1);
			aStorage.RegisterVariable("Chat.she_ChatLetta", (int)1);
			aStorage.RegisterVariable("Chat.she_UltimoMessaggio", (string)"Penserai a noi, in ogni letto dentro cui ti perderai con altri.Non ti cercherò più.");
		}
	}
}
