/*
 * Exposes articy global story variables as typed C# properties, grouped into three classes, all
 * backed by one shared BaseGlobalVariables store. Each class receives that store through
 * RegisterVariables, which keeps the reference in a serialized field and registers every
 * variable's qualified name with a start value. After that, each getter and setter forwards to the
 * store using a fixed integer slot and an accessor for its type. Booleans use slots 63 to 126
 * across Gates, GameState and Skills, and GameState also holds an int at slot 31 and strings at
 * slots 0 to 3. The classes keep no values of their own, so all state lives in the store.
 */
using Articy.LanveNor.GlobalVariables;
using Articy.Unity;
using Articy.Unity.Interfaces;
using System;
using UnityEngine;

namespace Articy.LanveNor.GlobalVariables
{
    /// <summary>
    /// Holds fourteen boolean flags in slots 63 to 76 and no state besides the storage reference.
    /// Reads and writes go straight through to the store, so a value set here is what any other
    /// reader of that slot sees.
    /// </summary>
    [Serializable]
    public class Gates: IArticyNamespace
    {
        /// <summary>
        /// Only RegisterVariables assigns this field in the code shown. The accessors use it
        /// without a null check, so RegisterVariables has to supply the storage before any flag is
        /// read or written.
        /// </summary>
        [UnityEngine.SerializeField]
        private BaseGlobalVariables _VariableStorage    ;
		
		/// <summary>
		/// Each Gates property pairs a getter and a setter on the same slot, here 63. The slot
		/// number, not the property name, picks the stored value, so a copied property block with
		/// an unchanged number would make two properties share one value.
		/// </summary>
		public bool andrea_room_door
        {
            get
            {
                // Nothing is cached, so a value changed in the store by other code shows up on the
                // next read.
                return _VariableStorage.Internal_GetVariableValueBoolean(63);
            }
            set
            {
                // Writes straight into the store, with no change check or event raised in this
                // class.
                _VariableStorage.Internal_SetVariableValueBoolean(63, value);
            }
        }

		/// <summary>
		/// Its registered name, Gates.outside_school_door, gets the start value true in
		/// RegisterVariables, while this getter and setter reach the value by slot 64 rather than
		/// by that name.
		/// </summary>
		public bool outside_school_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(64);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(64, value);
            }
        }

		public bool bagnofemmine_porta_aperta
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(65);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(65, value);
            }
        }

		public bool sgabuzzino_exitdoor
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(66);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(66, value);
            }
        }

		public bool aula_scienze_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(67);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(67, value);
            }
        }

		public bool segreteria_exitdoor
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(68);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(68, value);
            }
        }

		public bool bagnofemminile_enter_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(69);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(69, value);
            }
        }

		public bool segreteria_enter_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(70);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(70, value);
            }
        }

		public bool aulascienze_enter_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(71);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(71, value);
            }
        }

		public bool caffetteria_enter_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(72);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(72, value);
            }
        }

		public bool palestra_enter_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(73);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(73, value);
            }
        }

		public bool caffetteria_exit_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(74);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(74, value);
            }
        }

		public bool palestra_exit_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(75);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(75, value);
            }
        }

		public bool segreteriahacker_exit_door
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(76);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(76, value);
            }
        }
        /// <summary>
        /// Has to run before any property is used. It stores the storage reference, then registers
        /// each variable by its Namespace.name string with a start value whose C# type matches the
        /// accessor the property uses. Calling it again replaces the stored reference with the new
        /// storage.
        /// </summary>
        public void RegisterVariables(Articy.Unity.BaseGlobalVariables aStorage)
        {
            // Keeping the reference in the field means every accessor in this class works against
            // the storage object passed in here.
            _VariableStorage = aStorage;
            // Each name is the class name, a dot and the property name, for example
            // Gates.andrea_room_door. This string is the only link between a registration and its
            // property, because the accessors use slot numbers instead.
            aStorage.RegisterVariable("Gates.andrea_room_door",false );
            // Six of the fourteen Gates entries start true: outside_school_door,
            // segreteria_exitdoor, caffetteria_enter_door, palestra_enter_door,
            // caffetteria_exit_door and segreteriahacker_exit_door. The other eight start false.
            aStorage.RegisterVariable("Gates.outside_school_door",true );
            aStorage.RegisterVariable("Gates.bagnofemmine_porta_aperta",false );
            aStorage.RegisterVariable("Gates.sgabuzzino_exitdoor",false );
            aStorage.RegisterVariable("Gates.aula_scienze_door",false );
            // Start values can differ within a pair of similar names. segreteria_exitdoor is
            // registered true, but segreteria_enter_door below is registered false.
            aStorage.RegisterVariable("Gates.segreteria_exitdoor",true );
            aStorage.RegisterVariable("Gates.bagnofemminile_enter_door",false );
            aStorage.RegisterVariable("Gates.segreteria_enter_door",false );
            aStorage.RegisterVariable("Gates.aulascienze_enter_door",false );
            // Both caffetteria entries start true, while the palestra pair splits:
            // palestra_enter_door is true and palestra_exit_door is false.
            aStorage.RegisterVariable("Gates.caffetteria_enter_door",true );
            aStorage.RegisterVariable("Gates.palestra_enter_door",true );
            aStorage.RegisterVariable("Gates.caffetteria_exit_door",true );
            aStorage.RegisterVariable("Gates.palestra_exit_door",false );
            aStorage.RegisterVariable("Gates.segreteriahacker_exit_door",true );
        }
    } 

    /// <summary>
    /// Mixes three value kinds in one class: an int at slot 31, strings at slots 0 to 3 and
    /// booleans at slots 77 to 90. Each kind goes through its own Internal_Get and Internal_Set
    /// pair, so changing a property's type means changing both accessor calls and the type of its
    /// start value in RegisterVariables.
    /// </summary>
    [Serializable]
    public class GameState: IArticyNamespace
    {
        /// <summary>
        /// Plays the same role as in Gates: it stays unassigned until RegisterVariables runs, and
        /// every GameState property dereferences it.
        /// </summary>
        [UnityEngine.SerializeField]
        private BaseGlobalVariables _VariableStorage    ;
		
		/// <summary>
		/// The only Int32 property in these classes. It is registered with start value 0, and the
		/// setter passes on whatever int it is given, with no range check here.
		/// </summary>
		public int randomDialogPavel
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueInt32(31);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueInt32(31, value);
            }
        }

		/// <summary>
		/// The booleans here continue the numbering that Gates ended at 76, starting at 77.
		/// </summary>
		public bool simboloPauraScelto
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(77);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(77, value);
            }
        }

		public bool simboloDesiderioScelto
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(78);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(78, value);
            }
        }

		/// <summary>
		/// The getter passes true for the resolved form. Unresolved_orologio reads the same slot 0
		/// with false, so both views start from whatever the setter last wrote.
		/// </summary>
		public string orologio
        {
			get 
            {
                // Resolve the value directly
                return _VariableStorage.Internal_GetVariableValueString(0, true);
            }

			// The only writer of slot 0 in this class; the unresolved view has no setter, so any
			// difference between the two reads comes from the store's resolution step.
			set
            {
                _VariableStorage.Internal_SetVariableValueString(0, value);
            }

		}
		/// <summary>
		/// A read-only companion of orologio on the same slot 0. Writes go through orologio.
		/// </summary>
		public string Unresolved_orologio
		{
			get
            {
                // Return the value as stored in the articy:draft database (unresolved)
                return _VariableStorage.Internal_GetVariableValueString(0, false);
            }

		}
		/// <summary>
		/// currentLocation and prevLocation live in separate slots, 1 and 2. Nothing here copies
		/// one into the other, so code that moves a location into prevLocation has to set both
		/// properties itself.
		/// </summary>
		public string currentLocation
        {
			get 
            {
                // Resolve the value directly
                return _VariableStorage.Internal_GetVariableValueString(1, true);
            }

			set
            {
                _VariableStorage.Internal_SetVariableValueString(1, value);
            }

		}
		/// <summary>
		/// Follows the same pattern as Unresolved_orologio, on slot 1, and is read-only.
		/// </summary>
		public string Unresolved_currentLocation
		{
			get
            {
                // Return the value as stored in the articy:draft database (unresolved)
                return _VariableStorage.Internal_GetVariableValueString(1, false);
            }

		}
		/// <summary>
		/// Registered with an empty start string, unlike currentLocation, which starts as
		/// Loc_StartScreen.
		/// </summary>
		public string prevLocation
        {
			get 
            {
                // Resolve the value directly
                return _VariableStorage.Internal_GetVariableValueString(2, true);
            }

			set
            {
                _VariableStorage.Internal_SetVariableValueString(2, value);
            }

		}
		/// <summary>
		/// Gives a read-only unresolved view of slot 2; its only writer is the prevLocation setter.
		/// </summary>
		public string Unresolved_prevLocation
		{
			get
            {
                // Return the value as stored in the articy:draft database (unresolved)
                return _VariableStorage.Internal_GetVariableValueString(2, false);
            }

		}
		/// <summary>
		/// The booleans from 79 to 90 follow the same forward-by-slot pattern. Every one is
		/// registered false except primaVoltaStanzaAndreaNotte, which starts true.
		/// </summary>
		public bool showCharacter
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(79);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(79, value);
            }
        }

		public bool cuffieNotifica
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(80);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(80, value);
            }
        }

		/// <summary>
		/// Uses string slot 3 and is registered with an empty start value. Like the other strings,
		/// it has a resolved getter and a separate unresolved reader.
		/// </summary>
		public string mappaGoTo
        {
			get 
            {
                // Resolve the value directly
                return _VariableStorage.Internal_GetVariableValueString(3, true);
            }

			set
            {
                _VariableStorage.Internal_SetVariableValueString(3, value);
            }

		}
		/// <summary>
		/// Gives a read-only unresolved view of slot 3, shared with mappaGoTo.
		/// </summary>
		public string Unresolved_mappaGoTo
		{
			get
            {
                // Return the value as stored in the articy:draft database (unresolved)
                return _VariableStorage.Internal_GetVariableValueString(3, false);
            }

		}
		public bool enableInteraction
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(81);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(81, value);
            }
        }

		public bool cuffieInteragibili
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(82);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(82, value);
            }
        }

		public bool cuffieIndossate
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(83);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(83, value);
            }
        }

		public bool andreaSuLettoVisibile
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(84);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(84, value);
            }
        }

		public bool primaVoltaStanzaAndreaNotte
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(85);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(85, value);
            }
        }

		/// <summary>
		/// EndGame and EndGameShowCredits use separate slots, 86 and 87, so setting one does not
		/// change the other.
		/// </summary>
		public bool EndGame
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(86);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(86, value);
            }
        }

		public bool EndGameShowCredits
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(87);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(87, value);
            }
        }

		public bool simboloTargetFoglioOrarioLezioniTrovato
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(88);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(88, value);
            }
        }

		/// <summary>
		/// A plain stored flag in slot 89. This class only stores the value and runs no save logic
		/// when it changes.
		/// </summary>
		public bool SaveGame
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(89);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(89, value);
            }
        }

		public bool disequipaggiaCuffie
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(90);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(90, value);
            }
        }
        /// <summary>
        /// Registers nineteen variables in the same order the properties are declared: one int,
        /// four strings and fourteen booleans. Each start value has the C# type that its property's
        /// accessor reads.
        /// </summary>
        public void RegisterVariables(Articy.Unity.BaseGlobalVariables aStorage)
        {
            _VariableStorage = aStorage;
            // The literal 0 is an int, matching the Int32 accessors used by randomDialogPavel. The
            // string entries below pass string literals for the same reason.
            aStorage.RegisterVariable("GameState.randomDialogPavel",0 );
            aStorage.RegisterVariable("GameState.simboloPauraScelto",false );
            aStorage.RegisterVariable("GameState.simboloDesiderioScelto",false );
            aStorage.RegisterVariable("GameState.orologio","mattina" );
            // currentLocation starts as Loc_StartScreen. Until a setter writes slot 1, its
            // resolved and unresolved reads both come from that stored text.
            aStorage.RegisterVariable("GameState.currentLocation","Loc_StartScreen" );
            aStorage.RegisterVariable("GameState.prevLocation","" );
            aStorage.RegisterVariable("GameState.showCharacter",false );
            aStorage.RegisterVariable("GameState.cuffieNotifica",false );
            aStorage.RegisterVariable("GameState.mappaGoTo","" );
            aStorage.RegisterVariable("GameState.enableInteraction",false );
            aStorage.RegisterVariable("GameState.cuffieInteragibili",false );
            aStorage.RegisterVariable("GameState.cuffieIndossate",false );
            aStorage.RegisterVariable("GameState.andreaSuLettoVisibile",false );
            // This is the only GameState boolean registered true; the other thirteen booleans
            // start false.
            aStorage.RegisterVariable("GameState.primaVoltaStanzaAndreaNotte",true );
            aStorage.RegisterVariable("GameState.EndGame",false );
            aStorage.RegisterVariable("GameState.EndGameShowCredits",false );
            aStorage.RegisterVariable("GameState.simboloTargetFoglioOrarioLezioniTrovato",false );
            aStorage.RegisterVariable("GameState.SaveGame",false );
            aStorage.RegisterVariable("GameState.disequipaggiaCuffie",false );
        }
    } 

    /// <summary>
    /// Holds thirty-six boolean flags in slots 91 to 126, all registered false. Their names combine
    /// a vertebra number from 01 to 06 with an ORO or NERA tag. Each flag is its own slot, so
    /// nothing here links, for example, Vertebra01_ORO to Vertebra01_ORO_LeCicatrici, or stops an
    /// ORO flag and a NERA flag from both being true.
    /// </summary>
    [Serializable]
    public class Skills: IArticyNamespace
    {
        /// <summary>
        /// Same role as the storage fields in Gates and GameState: it is assigned by
        /// RegisterVariables and used unchecked by every accessor below.
        /// </summary>
        [UnityEngine.SerializeField]
        private BaseGlobalVariables _VariableStorage    ;
		
		/// <summary>
		/// Slots are not grouped by vertebra. The Vertebra01 flags sit at 91, 92, 103, 104, 115 and
		/// 116, so each number has to be read from its property rather than worked out from the
		/// name.
		/// </summary>
		public bool Vertebra01_ORO_LeCicatrici
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(91);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(91, value);
            }
        }

		public bool Vertebra01_NERA_Skill_VelenodiPaura
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(92);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(92, value);
            }
        }

		public bool Vertebra02_ORO_Skill_LacrimeMarmo
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(93);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(93, value);
            }
        }

		public bool Vertebra02_NERA_Skill_LaParanoiaChiama
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(94);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(94, value);
            }
        }

		public bool Vertebra03_ORO_Skill_casamia
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(95);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(95, value);
            }
        }

		public bool Vertebra03_NERA_Skill_isola
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(96);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(96, value);
            }
        }

		public bool Vertebra04_ORO_Skill_croce
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(97);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(97, value);
            }
        }

		public bool Vertebra04_NERA_Skill_guscio
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(98);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(98, value);
            }
        }

		public bool Vertebra05_ORO_Skill_libellula
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(99);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(99, value);
            }
        }

		public bool Vertebra05_NERA_Skill_sabbia
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(100);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(100, value);
            }
        }

		/// <summary>
		/// The Vertebra06 flags carry numeric suffixes instead of word names: the _01 pair uses
		/// slots 101 and 102, and the _02 pair uses 125 and 126.
		/// </summary>
		public bool Vertebra06_ORO_Skill_01
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(101);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(101, value);
            }
        }

		public bool Vertebra06_NERA_Skill_01
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(102);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(102, value);
            }
        }

		/// <summary>
		/// Slots 103 to 114 hold the bare Vertebra flags, two per vertebra from 01 to 06, with NERA
		/// before ORO each time: 103 is Vertebra01_NERA, 104 is Vertebra01_ORO, and so on up to 114
		/// for Vertebra06_ORO.
		/// </summary>
		public bool Vertebra01_NERA
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(103);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(103, value);
            }
        }

		public bool Vertebra01_ORO
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(104);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(104, value);
            }
        }

		public bool Vertebra02_NERA
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(105);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(105, value);
            }
        }

		public bool Vertebra02_ORO
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(106);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(106, value);
            }
        }

		public bool Vertebra03_NERA
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(107);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(107, value);
            }
        }

		public bool Vertebra03_ORO
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(108);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(108, value);
            }
        }

		public bool Vertebra04_NERA
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(109);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(109, value);
            }
        }

		public bool Vertebra04_ORO
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(110);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(110, value);
            }
        }

		public bool Vertebra05_NERA
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(111);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(111, value);
            }
        }

		public bool Vertebra05_ORO
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(112);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(112, value);
            }
        }

		public bool Vertebra06_NERA
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(113);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(113, value);
            }
        }

		public bool Vertebra06_ORO
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(114);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(114, value);
            }
        }

		/// <summary>
		/// Slots 115 to 126 add a second named flag per tag for each vertebra. For 01, ORO (115)
		/// comes before NERA (116); from 02 on, NERA comes first, as with 117 before 118.
		/// </summary>
		public bool Vertebra01_ORO_Skill_Specchiati
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(115);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(115, value);
            }
        }

		public bool Vertebra01_NERA_Skill_CarezzaPugno
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(116);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(116, value);
            }
        }

		public bool Vertebra02_NERA_Skill_Mostro
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(117);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(117, value);
            }
        }

		public bool Vertebra02_ORO_Skill_Ilselfiechenonscatto
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(118);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(118, value);
            }
        }

		public bool Vertebra03_NERA_Skill_finemondo
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(119);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(119, value);
            }
        }

		public bool Vertebra03_ORO_Skill_scudo
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(120);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(120, value);
            }
        }

		public bool Vertebra04_NERA_Skill_maschera
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(121);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(121, value);
            }
        }

		public bool Vertebra04_ORO_Skill_mascara
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(122);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(122, value);
            }
        }

		public bool Vertebra05_NERA_Skill_proiettile
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(123);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(123, value);
            }
        }

		public bool Vertebra05_ORO_Skill_nuvole
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(124);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(124, value);
            }
        }

		public bool Vertebra06_NERA_Skill_02
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(125);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(125, value);
            }
        }

		public bool Vertebra06_ORO_Skill_02
        {
            get
            {
                return _VariableStorage.Internal_GetVariableValueBoolean(126);
            }
            set
            {
                _VariableStorage.Internal_SetVariableValueBoolean(126, value);
            }
        }
        /// <summary>
        /// Registers all thirty-six names with false, in declaration order. With every start value
        /// false, a Skills flag reads true only after some setter has written true to its slot.
        /// </summary>
        public void RegisterVariables(Articy.Unity.BaseGlobalVariables aStorage)
        {
            // Assigned first, as in the other two classes, so the accessors use the same storage
            // that receives these registrations.
            _VariableStorage = aStorage;
            aStorage.RegisterVariable("Skills.Vertebra01_ORO_LeCicatrici",false );
            aStorage.RegisterVariable("Skills.Vertebra01_NERA_Skill_VelenodiPaura",false );
            aStorage.RegisterVariable("Skills.Vertebra02_ORO_Skill_LacrimeMarmo",false );
            aStorage.RegisterVariable("Skills.Vertebra02_NERA_Skill_LaParanoiaChiama",false );
            aStorage.RegisterVariable("Skills.Vertebra03_ORO_Skill_casamia",false );
            aStorage.RegisterVariable("Skills.Vertebra03_NERA_Skill_isola",false );
            aStorage.RegisterVariable("Skills.Vertebra04_ORO_Skill_croce",false );
            aStorage.RegisterVariable("Skills.Vertebra04_NERA_Skill_guscio",false );
            aStorage.RegisterVariable("Skills.Vertebra05_ORO_Skill_libellula",false );
            aStorage.RegisterVariable("Skills.Vertebra05_NERA_Skill_sabbia",false );
            aStorage.RegisterVariable("Skills.Vertebra06_ORO_Skill_01",false );
            aStorage.RegisterVariable("Skills.Vertebra06_NERA_Skill_01",false );
            // These twelve registrations, for the bare Vertebra names, list NERA before ORO for
            // each number, matching the order of the property declarations above.
            aStorage.RegisterVariable("Skills.Vertebra01_NERA",false );
            aStorage.RegisterVariable("Skills.Vertebra01_ORO",false );
            aStorage.RegisterVariable("Skills.Vertebra02_NERA",false );
            aStorage.RegisterVariable("Skills.Vertebra02_ORO",false );
            aStorage.RegisterVariable("Skills.Vertebra03_NERA",false );
            aStorage.RegisterVariable("Skills.Vertebra03_ORO",false );
            aStorage.RegisterVariable("Skills.Vertebra04_NERA",false );
            aStorage.RegisterVariable("Skills.Vertebra04_ORO",false );
            aStorage.RegisterVariable("Skills.Vertebra05_NERA",false );
            aStorage.RegisterVariable("Skills.Vertebra05_ORO",false );
            aStorage.RegisterVariable("Skills.Vertebra06_NERA",false );
            aStorage.RegisterVariable("Skills.Vertebra06_ORO",false );
            // The last twelve registrations cover the second named flag for each vertebra and tag,
            // again all starting false.
            aStorage.RegisterVariable("Skills.Vertebra01_ORO_Skill_Specchiati",false );
            aStorage.RegisterVariable("Skills.Vertebra01_NERA_Skill_CarezzaPugno",false );
            aStorage.RegisterVariable("Skills.Vertebra02_NERA_Skill_Mostro",false );
            aStorage.RegisterVariable("Skills.Vertebra02_ORO_Skill_Ilselfiechenonscatto",false );
            aStorage.RegisterVariable("Skills.Vertebra03_NERA_Skill_finemondo",false );
            aStorage.RegisterVariable("Skills.Vertebra03_ORO_Skill_scudo",false );
            aStorage.RegisterVariable("Skills.Vertebra04_NERA_Skill_maschera",false );
            aStorage.RegisterVariable("Skills.Vertebra04_ORO_Skill_mascara",false );
            aStorage.RegisterVariable("Skills.Vertebra05_NERA_Skill_proiettile",false );
            aStorage.RegisterVariable("Skills.Vertebra05_ORO_Skill_nuvole",false );
            aStorage.RegisterVariable("Skills.Vertebra06_NERA_Skill_02",false );
            aStorage.RegisterVariable("Skills.Vertebra06_ORO_Skill_02",false );
        }
    } 
}

#pragma warning restore
