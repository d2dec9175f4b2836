/*
 * Exposes string, boolean and integer game-state values as typed properties over the shared
 * BaseGlobalVariables store: string slots 4 to 11, boolean slots 127 to 153 and integer slots 32
 * to 34. Each string value has a read-write property that passes true as the second argument when
 * reading. It also has a read-only Unresolved_ twin over the same index that passes false, so
 * writes always go through the read-write property. RegisterVariables saves the storage reference
 * and then registers each read-write value with its default, so it must run before any accessor is
 * used.
 */
using System;
using Articy.Unity;
using Articy.Unity.Interfaces;
using Articy.Unity.Utils;
using UnityEngine;

namespace Articy.LanveNor.GlobalVariables
{
	[Serializable]
	public class VariabiliAppTelefono : IArticyNamespace
	{
		/// <summary>
		/// This private reference is the only state in the class. Unity serializes it through
		/// SerializeField, and every property dereferences it.
		/// </summary>
		[SerializeField]
		private BaseGlobalVariables _VariableStorage;
		/// <summary>
		/// A read-write string over slot 4 that passes true when reading. Its Unresolved_ partner
		/// reads the slot this setter writes, differing only in passing false.
		/// </summary>
		public string newsInterazioneAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(4, true); }
		    set { _VariableStorage.Internal_SetVariableValueString(4, value); }
		}
		/// <summary>
		/// This property has no setter, so code that needs to change slot 4 must assign
		/// newsInterazioneAttuale.
		/// </summary>
		public string Unresolved_newsInterazioneAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(4, false); }
		}
		/// <summary>
		/// Slot 5 is independent of slot 4, and nothing in this class copies one into the other. To
		/// keep the old value, a caller must read slot 4 and write it here before overwriting slot
		/// 4.
		/// </summary>
		public string newsInterazionePrecedente
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(5, true); }
		    set { _VariableStorage.Internal_SetVariableValueString(5, value); }
		}
		public string Unresolved_newsInterazionePrecedente
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(5, false); }
		}
		public string targetInterazioneAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(6, true); }
		    set { _VariableStorage.Internal_SetVariableValueString(6, value); }
		}
		public string Unresolved_targetInterazioneAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(6, false); }
		}
		/// <summary>
		/// Boolean slots start at 127 here and run in declaration order up to 140, where the next
		/// string properties interrupt the sequence.
		/// </summary>
		public bool mappaAppAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(127); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(127, value); }
		}
		public bool mappaSegreteriaAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(128); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(128, value); }
		}
		public bool newsAppAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(129); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(129, value); }
		}
		public bool mappaNotificaAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(130); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(130, value); }
		}
		public bool newsNotificaAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(131); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(131, value); }
		}
		public bool instagramNotificaAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(132); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(132, value); }
		}
		public bool chatNotificaAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(133); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(133, value); }
		}
		public bool cynerexNotificaAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(134); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(134, value); }
		}
		public bool instagramAppAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(135); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(135, value); }
		}
		public bool chatAppAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(136); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(136, value); }
		}
		public bool cynerexAppAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(137); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(137, value); }
		}
		/// <summary>
		/// This flag is registered with true, making it one of only six booleans in this class that
		/// start true; the others in this run start false.
		/// </summary>
		public bool targetTastoChiudiAbilitato
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(138); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(138, value); }
		}
		public bool targetNotificaAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(139); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(139, value); }
		}
		public bool targetTastoInizializzaAbilitato
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(140); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(140, value); }
		}
		/// <summary>
		/// String slot 7 continues the string numbering after slot 6, even though it is declared
		/// after the boolean run. Like the other strings, its Unresolved_ twin below reads the same
		/// slot with false.
		/// </summary>
		public string targetInterazionePrecedente
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(7, true); }
		    set { _VariableStorage.Internal_SetVariableValueString(7, value); }
		}
		public string Unresolved_targetInterazionePrecedente
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(7, false); }
		}
		/// <summary>
		/// Slots 8 and 9 form another Attuale and Precedente pair. They are stored independently in
		/// the same way as slots 4 and 5, so writing one never changes the other.
		/// </summary>
		public string mappaInterazioneAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(8, true); }
		    set { _VariableStorage.Internal_SetVariableValueString(8, value); }
		}
		public string Unresolved_mappaInterazioneAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(8, false); }
		}
		public string mappaInterazionePrecedente
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(9, true); }
		    set { _VariableStorage.Internal_SetVariableValueString(9, value); }
		}
		public string Unresolved_mappaInterazionePrecedente
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(9, false); }
		}
		/// <summary>
		/// Seven boolean flags occupy slots 141 to 147, one per property. Only
		/// mappaCorridoioAttiva, at 147, is registered as true, so with the defaults it alone of
		/// these seven reads true.
		/// </summary>
		public bool mappaPalestraAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(141); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(141, value); }
		}
		public bool mappaCaffetteriaAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(142); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(142, value); }
		}
		public bool mappaAulaScienzeAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(143); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(143, value); }
		}
		public bool mappaSpogliatoioAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(144); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(144, value); }
		}
		public bool mappaBagnoMAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(145); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(145, value); }
		}
		public bool mappaBagnoFAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(146); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(146, value); }
		}
		public bool mappaCorridoioAttiva
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(147); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(147, value); }
		}
		/// <summary>
		/// Strings 10 and 11 close the string range, which runs from 4 to 11 in this class with no
		/// gaps.
		/// </summary>
		public string cynerexInterazioneAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(10, true); }
		    set { _VariableStorage.Internal_SetVariableValueString(10, value); }
		}
		public string Unresolved_cynerexInterazioneAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(10, false); }
		}
		public string cynerexInterazionePrecedente
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(11, true); }
		    set { _VariableStorage.Internal_SetVariableValueString(11, value); }
		}
		public string Unresolved_cynerexInterazionePrecedente
		{
		    get { return _VariableStorage.Internal_GetVariableValueString(11, false); }
		}
		/// <summary>
		/// Booleans 148 and 149 continue the boolean numbering after the string pair and are both
		/// registered as false.
		/// </summary>
		public bool cynerexSincronizzato
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(148); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(148, value); }
		}
		public bool cynerexShowSkilltree
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(149); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(149, value); }
		}
		/// <summary>
		/// Three integer slots, 32 to 34, start at 1, 0 and 0. No setter checks them against each
		/// other. Setting newsNumeroNotizieLette above newsNumeroNotizie, or
		/// newsIndiceNotiziaAttuale to 1 while newsNumeroNotizie is 1, is stored exactly as given,
		/// so any such bound has to be kept by callers.
		/// </summary>
		public int newsNumeroNotizie
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(32); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(32, value); }
		}
		public int newsNumeroNotizieLette
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(33); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(33, value); }
		}
		public int newsIndiceNotiziaAttuale
		{
		    get { return _VariableStorage.Internal_GetVariableValueInt32(34); }
		    set { _VariableStorage.Internal_SetVariableValueInt32(34, value); }
		}
		/// <summary>
		/// The last four booleans, 150 to 153, all start true, unlike most flags in this class.
		/// </summary>
		public bool cynerexPulsanteHomeAttivo
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(150); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(150, value); }
		}
		public bool newsPulsanteHomeAttivo
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(151); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(151, value); }
		}
		public bool mappaPulsanteHomeAttivo
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(152); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(152, value); }
		}
		public bool chatPulsanteHomeAttivo
		{
		    get { return _VariableStorage.Internal_GetVariableValueBoolean(153); }
		    set { _VariableStorage.Internal_SetVariableValueBoolean(153, value); }
		}

		/// <summary>
		/// Saves aStorage before registering, since every accessor dereferences _VariableStorage.
		/// It then registers 38 names with the VariabiliAppTelefono. prefix: 8 strings, 27 booleans
		/// and 3 integers. Only the read-write string properties are registered, not their
		/// Unresolved_ twins, which read the same slots.
		/// </summary>
		public void RegisterVariables(BaseGlobalVariables aStorage)
		{
			_VariableStorage = aStorage;
			// Within each value type, the calls follow the accessor indices: strings 4, 5 and 6
			// here, then booleans from 127, with strings 7 to 9 placed after boolean 140 to match
			// where their properties are declared. Keep this list and the properties in step when
			// editing.
			aStorage.RegisterVariable("VariabiliAppTelefono.newsInterazioneAttuale", @"");
			aStorage.RegisterVariable("VariabiliAppTelefono.newsInterazionePrecedente", @"");
			aStorage.RegisterVariable("VariabiliAppTelefono.targetInterazioneAttuale", @"");
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaAppAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaSegreteriaAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.newsAppAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaNotificaAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.newsNotificaAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.instagramNotificaAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.chatNotificaAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.cynerexNotificaAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.instagramAppAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.chatAppAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.cynerexAppAttiva", false);
			// Starts true, as do mappaCorridoioAttiva and the four PulsanteHomeAttivo flags at the
			// end; every other boolean here starts false.
			aStorage.RegisterVariable("VariabiliAppTelefono.targetTastoChiudiAbilitato", true);
			aStorage.RegisterVariable("VariabiliAppTelefono.targetNotificaAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.targetTastoInizializzaAbilitato", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.targetInterazionePrecedente", @"");
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaInterazioneAttuale", @"");
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaInterazionePrecedente", @"");
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaPalestraAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaCaffetteriaAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaAulaScienzeAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaSpogliatoioAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaBagnoMAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaBagnoFAttiva", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaCorridoioAttiva", true);
			aStorage.RegisterVariable("VariabiliAppTelefono.cynerexInterazioneAttuale", @"");
			aStorage.RegisterVariable("VariabiliAppTelefono.cynerexInterazionePrecedente", @"");
			aStorage.RegisterVariable("VariabiliAppTelefono.cynerexSincronizzato", false);
			aStorage.RegisterVariable("VariabiliAppTelefono.cynerexShowSkilltree", false);
			// newsNumeroNotizie starts at 1 while the other two integers start at 0, so with the
			// defaults newsIndiceNotiziaAttuale (0) is below newsNumeroNotizie (1).
			aStorage.RegisterVariable("VariabiliAppTelefono.newsNumeroNotizie", 1);
			aStorage.RegisterVariable("VariabiliAppTelefono.newsNumeroNotizieLette", 0);
			aStorage.RegisterVariable("VariabiliAppTelefono.newsIndiceNotiziaAttuale", 0);
			aStorage.RegisterVariable("VariabiliAppTelefono.cynerexPulsanteHomeAttivo", true);
			aStorage.RegisterVariable("VariabiliAppTelefono.newsPulsanteHomeAttivo", true);
			aStorage.RegisterVariable("VariabiliAppTelefono.mappaPulsanteHomeAttivo", true);
			// This is the last entry; after it, every read-write property in this class has a
			// registered name and default.
			aStorage.RegisterVariable("VariabiliAppTelefono.chatPulsanteHomeAttivo", true);
		}
	}
}
