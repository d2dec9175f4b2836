/*
 * Exposes typed properties over one shared BaseGlobalVariables store, with one class per variable
 * group. Each property reads or writes a slot at a fixed integer index, and Int32 and Boolean
 * slots are counted separately. Within each type, the indices continue from class to class in the
 * order Indicatori, Inventario, Interazioni, Quest, and they match the order of that type's
 * RegisterVariable calls. RegisterVariables must run before any property is used. It stores the
 * shared storage reference and registers each variable under a "Class.property" name with its
 * starting value.
 */
namespace Articy.LanveNor.GlobalVariables {
    //  Imports

    using System;
    using Articy.Unity;
    using Articy.Unity.Interfaces;
    using UnityEngine;
    using Object=UnityEngine.Object;
    using Articy.LanveNor;
    using Articy.LanveNor.GlobalVariables;

    //  Namespaces and Entities
    
    [Serializable]
    public class Indicatori : IArticyNamespace
    {
        /// <summary>
        /// Shared storage, set by RegisterVariables. It stays null until then, so any property
        /// access before registration throws NullReferenceException. SerializeField lets Unity
        /// serialize this private reference with the object.
        /// </summary>
        [SerializeField]
        BaseGlobalVariables _VariableStorage = null;

        #region Properties

        /// <summary>
        /// Int32 slot 0. The getter and setter pass straight through to the storage with no range
        /// check or clamping, so any int written is returned as stored.
        /// </summary>
        public int dispersionescolastica
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (0); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (0, value); }
        }
        /// <summary>
        /// Int32 slot 1. Each int property's index equals the number of int registrations that come
        /// before its own in RegisterVariables, counted across the groups in file order.
        /// </summary>
        public int bullismopassivo
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (1); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (1, value); }
        }
        public int influenzabilita
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (2); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (2, value); }
        }
        public int empatia
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (3); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (3, value); }
        }
        public int bullismoattivo
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (4); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (4, value); }
        }
        public int alcol
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (5); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (5, value); }
        }
        /// <summary>
        /// Int32 slot 6 is the last int before the first Boolean registration. The int counter does
        /// not advance for the bools that follow.
        /// </summary>
        public int AttacchiRabbia
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (6); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (6, value); }
        }
        /// <summary>
        /// Boolean slots are numbered on their own, so this first bool uses index 0 even though
        /// seven ints were registered before it.
        /// </summary>
        public bool droga
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (0); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (0, value); }
        }
        public bool fumo
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (1); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (1, value); }
        }
        /// <summary>
        /// Int32 slot 7. The int count resumes after droga and fumo, because those two bools take
        /// Boolean indices, not int ones.
        /// </summary>
        public int sessualitaScorretta
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (7); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (7, value); }
        }
        /// <summary>
        /// Boolean slot 2, the third and last bool of this class. The first bool in Inventario
        /// continues the count at 3.
        /// </summary>
        public bool violenzadomestica
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (2); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (2, value); }
        }
        /// <summary>
        /// Int32 slot 8. Slots 8 to 11 are the last four ints of this class, and Quest picks up the
        /// int count at 12.
        /// </summary>
        public int autolesionismo
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (8); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (8, value); }
        }
        public int problemiAlimentari
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (9); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (9, value); }
        }
        public int ansiasociale
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (10); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (10, value); }
        }
        public int problemiAutoritaEBorderline
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (11); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (11, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the storage reference, then registers fifteen variables: twelve with the int
        /// default 0 and three with false. The type of each default literal matches the property
        /// type above, so an int property is registered with 0 and a bool property with false.
        /// </summary>
        public void RegisterVariables(BaseGlobalVariables aStorage)
        {
            // Assigned before any registration. No property in this class can be read or written
            // until this line has run.
            _VariableStorage = aStorage;
// Each name is the class name and the property name joined by a dot, so equal property names in
// different classes register as distinct keys.
aStorage.RegisterVariable("Indicatori.dispersionescolastica", 0);
aStorage.RegisterVariable("Indicatori.bullismopassivo", 0);
aStorage.RegisterVariable("Indicatori.influenzabilita", 0);
aStorage.RegisterVariable("Indicatori.empatia", 0);
aStorage.RegisterVariable("Indicatori.bullismoattivo", 0);
aStorage.RegisterVariable("Indicatori.alcol", 0);
aStorage.RegisterVariable("Indicatori.AttacchiRabbia", 0);
// First bool registration in this class, matching Boolean index 0 used by droga.
aStorage.RegisterVariable("Indicatori.droga", false);
aStorage.RegisterVariable("Indicatori.fumo", false);
// The eighth int registration, matching index 7 in sessualitaScorretta, even though three ints and
// two bools lie between it and alcol.
aStorage.RegisterVariable("Indicatori.sessualitaScorretta", 0);
aStorage.RegisterVariable("Indicatori.violenzadomestica", false);
aStorage.RegisterVariable("Indicatori.autolesionismo", 0);
aStorage.RegisterVariable("Indicatori.problemiAlimentari", 0);
aStorage.RegisterVariable("Indicatori.ansiasociale", 0);
// Last registration of the class and its twelfth int, matching index 11 in
// problemiAutoritaEBorderline.
aStorage.RegisterVariable("Indicatori.problemiAutoritaEBorderline", 0);
        }
        #endregion
    }
    
    /// <summary>
    /// Boolean-only group. Every property reads a bool slot from 3 to 17, continuing after the
    /// three bools of Indicatori.
    /// </summary>
    [Serializable]
    public class Inventario : IArticyNamespace
    {
        /// <summary>
        /// Same role as in Indicatori: it is null until RegisterVariables runs, and Unity
        /// serializes it through SerializeField.
        /// </summary>
        [SerializeField]
        BaseGlobalVariables _VariableStorage = null;

        #region Properties

        /// <summary>
        /// Boolean slot 3. The name notebook also exists in Interazioni, where it maps to slot 18,
        /// so the two properties hold separate values.
        /// </summary>
        public bool notebook
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (3); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (3, value); }
        }
        /// <summary>
        /// poster is slot 4 and jeans is slot 5 here. Interazioni registers jeans before poster,
        /// which gives jeans 19 and poster 20 there.
        /// </summary>
        public bool poster
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (4); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (4, value); }
        }
        public bool jeans
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (5); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (5, value); }
        }
        public bool telefono
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (6); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (6, value); }
        }
        public bool xbox
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (7); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (7, value); }
        }
        public bool libri
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (8); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (8, value); }
        }
        public bool cuffie
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (9); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (9, value); }
        }
        /// <summary>
        /// Slot 10, the only variable in this class whose registered starting value is true.
        /// </summary>
        public bool zaino
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (10); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (10, value); }
        }
        public bool orariolezioni
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (11); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (11, value); }
        }
        public bool benda
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (12); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (12, value); }
        }
        public bool pennausb
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (13); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (13, value); }
        }
        public bool limetta
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (14); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (14, value); }
        }
        public bool scalpello
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (15); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (15, value); }
        }
        public bool cerotti
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (16); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (16, value); }
        }
        /// <summary>
        /// Slot 17, the last bool of this class. Interazioni continues the Boolean count at 18.
        /// </summary>
        public bool letteraGio
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (17); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (17, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Registers fifteen Boolean variables with the "Inventario." prefix, in the same order as
        /// their slot numbers 3 to 17.
        /// </summary>
        public void RegisterVariables(BaseGlobalVariables aStorage)
        {
            // As in the other groups, the reference is stored first so that the properties read
            // the same storage the names are registered in.
            _VariableStorage = aStorage;
aStorage.RegisterVariable("Inventario.notebook", false);
aStorage.RegisterVariable("Inventario.poster", false);
aStorage.RegisterVariable("Inventario.jeans", false);
aStorage.RegisterVariable("Inventario.telefono", false);
aStorage.RegisterVariable("Inventario.xbox", false);
aStorage.RegisterVariable("Inventario.libri", false);
aStorage.RegisterVariable("Inventario.cuffie", false);
// The one true default in this class. zaino starts out set, while every other variable here starts
// false.
aStorage.RegisterVariable("Inventario.zaino", true);
aStorage.RegisterVariable("Inventario.orariolezioni", false);
aStorage.RegisterVariable("Inventario.benda", false);
aStorage.RegisterVariable("Inventario.pennausb", false);
aStorage.RegisterVariable("Inventario.limetta", false);
aStorage.RegisterVariable("Inventario.scalpello", false);
aStorage.RegisterVariable("Inventario.cerotti", false);
// Fifteenth registration of the class, matching slot 17 in letteraGio.
aStorage.RegisterVariable("Inventario.letteraGio", false);
        }
        #endregion
    }
    
    /// <summary>
    /// Largest group: forty-five Boolean properties at slots 18 to 62 and no ints, so the int count
    /// is unaffected between Indicatori and Quest.
    /// </summary>
    [Serializable]
    public class Interazioni : IArticyNamespace
    {
        /// <summary>
        /// Null until RegisterVariables assigns it. Any property access before then throws
        /// NullReferenceException.
        /// </summary>
        [SerializeField]
        BaseGlobalVariables _VariableStorage = null;

        #region Properties

        /// <summary>
        /// Slot 18, distinct from notebook in Inventario at slot 3 despite the shared property
        /// name.
        /// </summary>
        public bool notebook
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (18); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (18, value); }
        }
        public bool jeans
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (19); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (19, value); }
        }
        /// <summary>
        /// poster comes after jeans here, at 20 against 19, because that is the registration order
        /// below.
        /// </summary>
        public bool poster
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (20); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (20, value); }
        }
        public bool telefono
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (21); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (21, value); }
        }
        public bool ceneriera
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (22); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (22, value); }
        }
        public bool finestra
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (23); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (23, value); }
        }
        public bool specchio
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (24); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (24, value); }
        }
        /// <summary>
        /// libri at slot 25 is another name shared with Inventario, whose libri uses slot 8. The
        /// two never affect each other.
        /// </summary>
        public bool libri
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (25); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (25, value); }
        }
        /// <summary>
        /// Slots 26 to 28 hold three numbered properties whose names differ in letter case. C#
        /// names are case-sensitive, so each must be written exactly as spelled.
        /// </summary>
        public bool studente1Noquest
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (26); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (26, value); }
        }
        public bool studente2NOquest
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (27); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (27, value); }
        }
        public bool studente3SIquest
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (28); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (28, value); }
        }
        /// <summary>
        /// Spelled the same way in the property and in the registered name
        /// "Interazioni.Bluetrooth", so any lookup by name must use that spelling.
        /// </summary>
        public bool Bluetrooth
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (29); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (29, value); }
        }
        public bool sangue
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (30); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (30, value); }
        }
        /// <summary>
        /// benda1 to benda5 occupy consecutive slots 31 to 35, one per number, in registration
        /// order.
        /// </summary>
        public bool benda1
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (31); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (31, value); }
        }
        public bool benda2
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (32); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (32, value); }
        }
        public bool benda3
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (33); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (33, value); }
        }
        public bool benda4
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (34); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (34, value); }
        }
        public bool benda5
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (35); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (35, value); }
        }
        public bool nasoMaiale
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (36); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (36, value); }
        }
        public bool portaBagnoFemmine
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (37); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (37, value); }
        }
        public bool scrittaMuroBagno
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (38); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (38, value); }
        }
        public bool termosifone
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (39); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (39, value); }
        }
        public bool letto
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (40); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (40, value); }
        }
        public bool sbloccaDialogo1Gio
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (41); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (41, value); }
        }
        public bool vomitoAterra
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (42); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (42, value); }
        }
        public bool petaliDiRosa
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (43); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (43, value); }
        }
        public bool boccetteRotte
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (44); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (44, value); }
        }
        public bool sedia1
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (45); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (45, value); }
        }
        public bool sedia2
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (46); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (46, value); }
        }
        public bool notadirettore
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (47); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (47, value); }
        }
        public bool ologramma
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (48); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (48, value); }
        }
        public bool monitorclassico
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (49); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (49, value); }
        }
        public bool motinothacker
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (50); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (50, value); }
        }
        public bool pchacker
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (51); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (51, value); }
        }
        public bool pcIreneClassico
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (52); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (52, value); }
        }
        public bool unicorno
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (53); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (53, value); }
        }
        public bool simboloblueufficio
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (54); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (54, value); }
        }
        /// <summary>
        /// pcultimanotteattivo at 55 and pcultimanottefinito at 61 are separate slots with five
        /// other registrations between them.
        /// </summary>
        public bool pcultimanotteattivo
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (55); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (55, value); }
        }
        public bool graffetta
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (56); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (56, value); }
        }
        public bool carne
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (57); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (57, value); }
        }
        public bool demente
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (58); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (58, value); }
        }
        public bool spicci
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (59); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (59, value); }
        }
        public bool fineintroconfessioni
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (60); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (60, value); }
        }
        public bool pcultimanottefinito
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (61); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (61, value); }
        }
        /// <summary>
        /// Slot 62, the highest Boolean index in the file. cuffie is also an Inventario property,
        /// there at slot 9.
        /// </summary>
        public bool cuffie
        {
            get { return _VariableStorage.Internal_GetVariableValueBoolean (62); }
            set { _VariableStorage.Internal_SetVariableValueBoolean (62, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Registers all forty-five variables with the starting value false, in the same order as
        /// slot numbers 18 to 62.
        /// </summary>
        public void RegisterVariables(BaseGlobalVariables aStorage)
        {
            _VariableStorage = aStorage;
// First registration of this class, matching slot 18. Each later line here lines up with the next
// bool index.
aStorage.RegisterVariable("Interazioni.notebook", false);
aStorage.RegisterVariable("Interazioni.jeans", false);
aStorage.RegisterVariable("Interazioni.poster", false);
aStorage.RegisterVariable("Interazioni.telefono", false);
aStorage.RegisterVariable("Interazioni.ceneriera", false);
aStorage.RegisterVariable("Interazioni.finestra", false);
aStorage.RegisterVariable("Interazioni.specchio", false);
aStorage.RegisterVariable("Interazioni.libri", false);
aStorage.RegisterVariable("Interazioni.studente1Noquest", false);
aStorage.RegisterVariable("Interazioni.studente2NOquest", false);
aStorage.RegisterVariable("Interazioni.studente3SIquest", false);
aStorage.RegisterVariable("Interazioni.Bluetrooth", false);
aStorage.RegisterVariable("Interazioni.sangue", false);
aStorage.RegisterVariable("Interazioni.benda1", false);
aStorage.RegisterVariable("Interazioni.benda2", false);
aStorage.RegisterVariable("Interazioni.benda3", false);
aStorage.RegisterVariable("Interazioni.benda4", false);
aStorage.RegisterVariable("Interazioni.benda5", false);
aStorage.RegisterVariable("Interazioni.nasoMaiale", false);
aStorage.RegisterVariable("Interazioni.portaBagnoFemmine", false);
aStorage.RegisterVariable("Interazioni.scrittaMuroBagno", false);
aStorage.RegisterVariable("Interazioni.termosifone", false);
aStorage.RegisterVariable("Interazioni.letto", false);
aStorage.RegisterVariable("Interazioni.sbloccaDialogo1Gio", false);
aStorage.RegisterVariable("Interazioni.vomitoAterra", false);
aStorage.RegisterVariable("Interazioni.petaliDiRosa", false);
aStorage.RegisterVariable("Interazioni.boccetteRotte", false);
aStorage.RegisterVariable("Interazioni.sedia1", false);
aStorage.RegisterVariable("Interazioni.sedia2", false);
aStorage.RegisterVariable("Interazioni.notadirettore", false);
aStorage.RegisterVariable("Interazioni.ologramma", false);
aStorage.RegisterVariable("Interazioni.monitorclassico", false);
aStorage.RegisterVariable("Interazioni.motinothacker", false);
aStorage.RegisterVariable("Interazioni.pchacker", false);
aStorage.RegisterVariable("Interazioni.pcIreneClassico", false);
aStorage.RegisterVariable("Interazioni.unicorno", false);
aStorage.RegisterVariable("Interazioni.simboloblueufficio", false);
aStorage.RegisterVariable("Interazioni.pcultimanotteattivo", false);
aStorage.RegisterVariable("Interazioni.graffetta", false);
aStorage.RegisterVariable("Interazioni.carne", false);
aStorage.RegisterVariable("Interazioni.demente", false);
aStorage.RegisterVariable("Interazioni.spicci", false);
aStorage.RegisterVariable("Interazioni.fineintroconfessioni", false);
aStorage.RegisterVariable("Interazioni.pcultimanottefinito", false);
// Last registration of the class, matching slot 62 in cuffie.
aStorage.RegisterVariable("Interazioni.cuffie", false);
        }
        #endregion
    }
    
    /// <summary>
    /// Int-only group: nineteen Int32 properties at slots 12 to 30, continuing the int count after
    /// the twelve ints of Indicatori.
    /// </summary>
    [Serializable]
    public class Quest : IArticyNamespace
    {
        /// <summary>
        /// Storage reference shared with the other groups. It is null until RegisterVariables runs.
        /// </summary>
        [SerializeField]
        BaseGlobalVariables _VariableStorage = null;

        #region Properties

        /// <summary>
        /// Int32 slot 12, the first int index after slots 0 to 11 in Indicatori. Values start at 0
        /// and are stored as plain ints, so any number can be written.
        /// </summary>
        public int QST_01_StanzaAndrea
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (12); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (12, value); }
        }
        /// <summary>
        /// QST_03 takes slot 13 and QST_02 takes slot 14, because the indices follow the
        /// registration order below, not the number in the name.
        /// </summary>
        public int QST_03_TrovaSegreteria
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (13); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (13, value); }
        }
        public int QST_02_EntraAScuola
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (14); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (14, value); }
        }
        public int QST_04_TornaDaIrene
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (15); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (15, value); }
        }
        public int QST_05_TrovaSgabuzzino
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (16); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (16, value); }
        }
        public int QST_06_TrovaLaBenda
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (17); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (17, value); }
        }
        public int QST_07_TrovaBagnoFemminile
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (18); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (18, value); }
        }
        /// <summary>
        /// Same pattern as above: QST_09 is at slot 19 and QST_08 at slot 20, matching the
        /// registration order.
        /// </summary>
        public int QST_09_MinigameDea
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (19); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (19, value); }
        }
        public int QST_08_CercaDea
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (20); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (20, value); }
        }
        public int QST_10_VaiALettoFineGiorno1
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (21); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (21, value); }
        }
        public int QST_11_TrovaAulaScienze
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (22); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (22, value); }
        }
        public int QST_12_BloccaAulaScienze
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (23); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (23, value); }
        }
        public int QST_13_MinigameGio
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (24); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (24, value); }
        }
        public int QST_14_TarocchiGame
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (25); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (25, value); }
        }
        public int QST_15_TrovaCaffetteria
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (26); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (26, value); }
        }
        public int QST_16_ParlaConBeatrice
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (27); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (27, value); }
        }
        public int QST_17_MinigameTavolinoBea
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (28); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (28, value); }
        }
        public int QST_18_Minigametatuagggi
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (29); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (29, value); }
        }
        /// <summary>
        /// Slot 30, the highest int index in the file. It is the only Quest name without a
        /// two-digit number.
        /// </summary>
        public int QST_MinigameMorgan
        {
            get { return _VariableStorage.Internal_GetVariableValueInt32 (30); }
            set { _VariableStorage.Internal_SetVariableValueInt32 (30, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Registers nineteen int variables with the "Quest." prefix, all starting at 0.
        /// </summary>
        public void RegisterVariables(BaseGlobalVariables aStorage)
        {
            // Set before registering, as in the other groups, so the properties become usable once
            // this method returns.
            _VariableStorage = aStorage;
aStorage.RegisterVariable("Quest.QST_01_StanzaAndrea", 0);
// Registered second, so QST_03_TrovaSegreteria holds int slot 13 ahead of QST_02_EntraAScuola.
// Keep this order in step with the property indices if either changes.
aStorage.RegisterVariable("Quest.QST_03_TrovaSegreteria", 0);
aStorage.RegisterVariable("Quest.QST_02_EntraAScuola", 0);
aStorage.RegisterVariable("Quest.QST_04_TornaDaIrene", 0);
aStorage.RegisterVariable("Quest.QST_05_TrovaSgabuzzino", 0);
aStorage.RegisterVariable("Quest.QST_06_TrovaLaBenda", 0);
aStorage.RegisterVariable("Quest.QST_07_TrovaBagnoFemminile", 0);
// Registered before QST_08_CercaDea, matching slot 19 against slot 20 above.
aStorage.RegisterVariable("Quest.QST_09_MinigameDea", 0);
aStorage.RegisterVariable("Quest.QST_08_CercaDea", 0);
aStorage.RegisterVariable("Quest.QST_10_VaiALettoFineGiorno1", 0);
aStorage.RegisterVariable("Quest.QST_11_TrovaAulaScienze", 0);
aStorage.RegisterVariable("Quest.QST_12_BloccaAulaScienze", 0);
aStorage.RegisterVariable("Quest.QST_13_MinigameGio", 0);
aStorage.RegisterVariable("Quest.QST_14_TarocchiGame", 0);
aStorage.RegisterVariable("Quest.QST_15_TrovaCaffetteria", 0);
aStorage.RegisterVariable("Quest.QST_16_ParlaConBeatrice", 0);
aStorage.RegisterVariable("Quest.QST_17_MinigameTavolinoBea", 0);
aStorage.RegisterVariable("Quest.QST_18_Minigametatuagggi", 0);
// Last registration, matching int slot 30 in QST_MinigameMorgan.
aStorage.RegisterVariable("Quest.QST_MinigameMorgan", 0);
        }
        #endregion
    }
    
}
