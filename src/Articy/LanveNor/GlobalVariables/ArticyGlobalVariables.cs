/*
 * Defines the project's global-variable asset for the Articy Unity runtime. A static constructor
 * records the full "Group.variable" name of every variable, one serialized object per group holds
 * that group's values, and read-only properties expose each group. Init hands this instance to
 * every group's RegisterVariables so the groups can attach their variables to it. Default and
 * CreateGlobalVariablesClone give typed access to the database's default instance and to a new
 * instance made by the base class's generic helper. The groups appear in the same order in the
 * name list, the fields, the properties and Init.
 */
using System;
using Articy.Unity;
using Articy.LanveNor.GlobalVariables;
using Articy.Unity.Interfaces;
using UnityEngine;
using IObject = Articy.Unity.Interfaces.IObject;

namespace Articy.LanveNor.GlobalVariables
{
	/// <summary>
	/// CreateAssetMenu adds a "Create GlobalVariables" entry to Unity's asset creation menu and
	/// gives new assets the default file name ArticyGlobalVariables; order 620 sets where that
	/// entry sits among the other menu items. Serializable marks the type for serialization,
	/// together with the SerializeField attributes on the group fields below.
	/// </summary>
	[CreateAssetMenu(fileName = "ArticyGlobalVariables", menuName = "Create GlobalVariables", order = 620)]
	[Serializable]
	public class ArticyGlobalVariables : BaseGlobalVariables
	{
		/// <summary>
		/// C# runs a static constructor once per application domain, before the first instance is
		/// created or any static member of this class is used. So these names are already in
		/// variableNames when Default, CreateGlobalVariablesClone or any instance first touches the
		/// type. variableNames is not declared in this class, so it comes from the base type chain.
		/// The Add calls run in the order written.
		/// </summary>
		static ArticyGlobalVariables()
		{
			// Each entry is the group name, a single dot, then the variable name. For example,
			// Indicatori.empatia pairs the prefix Indicatori, which is spelled exactly like the
			// Indicatori field type and property below, with the variable empatia. The Indicatori
			// run comes first, and each later group follows in the same order as the fields,
			// properties and Init calls, so a new name fits in its group's run.
			variableNames.Add("Indicatori.dispersionescolastica");
			variableNames.Add("Indicatori.bullismopassivo");
			variableNames.Add("Indicatori.influenzabilita");
			variableNames.Add("Indicatori.empatia");
			variableNames.Add("Indicatori.bullismoattivo");
			variableNames.Add("Indicatori.alcol");
			variableNames.Add("Indicatori.AttacchiRabbia");
			variableNames.Add("Indicatori.droga");
			variableNames.Add("Indicatori.fumo");
			variableNames.Add("Indicatori.sessualitaScorretta");
			variableNames.Add("Indicatori.violenzadomestica");
			variableNames.Add("Indicatori.autolesionismo");
			variableNames.Add("Indicatori.problemiAlimentari");
			variableNames.Add("Indicatori.ansiasociale");
			variableNames.Add("Indicatori.problemiAutoritaEBorderline");
			// Inventario and the Interazioni group below share several short names: notebook,
			// jeans, poster, telefono, libri and cuffie. These entries stay distinct only through
			// their group prefix, so text that searches by short name alone matches two entries.
			variableNames.Add("Inventario.notebook");
			variableNames.Add("Inventario.poster");
			variableNames.Add("Inventario.jeans");
			variableNames.Add("Inventario.telefono");
			variableNames.Add("Inventario.xbox");
			variableNames.Add("Inventario.libri");
			variableNames.Add("Inventario.cuffie");
			variableNames.Add("Inventario.zaino");
			variableNames.Add("Inventario.orariolezioni");
			variableNames.Add("Inventario.benda");
			variableNames.Add("Inventario.pennausb");
			variableNames.Add("Inventario.limetta");
			variableNames.Add("Inventario.scalpello");
			variableNames.Add("Inventario.cerotti");
			variableNames.Add("Inventario.letteraGio");
			// The Interazioni run is the longest group in this list. Its entries include numbered
			// series such as benda1 to benda5 and sedia1 and sedia2, where each number is a
			// separate variable name rather than an index into one variable.
			variableNames.Add("Interazioni.notebook");
			variableNames.Add("Interazioni.jeans");
			variableNames.Add("Interazioni.poster");
			variableNames.Add("Interazioni.telefono");
			variableNames.Add("Interazioni.ceneriera");
			variableNames.Add("Interazioni.finestra");
			variableNames.Add("Interazioni.specchio");
			variableNames.Add("Interazioni.libri");
			variableNames.Add("Interazioni.studente1Noquest");
			variableNames.Add("Interazioni.studente2NOquest");
			variableNames.Add("Interazioni.studente3SIquest");
			variableNames.Add("Interazioni.Bluetrooth");
			variableNames.Add("Interazioni.sangue");
			variableNames.Add("Interazioni.benda1");
			variableNames.Add("Interazioni.benda2");
			variableNames.Add("Interazioni.benda3");
			variableNames.Add("Interazioni.benda4");
			variableNames.Add("Interazioni.benda5");
			variableNames.Add("Interazioni.nasoMaiale");
			variableNames.Add("Interazioni.portaBagnoFemmine");
			variableNames.Add("Interazioni.scrittaMuroBagno");
			variableNames.Add("Interazioni.termosifone");
			variableNames.Add("Interazioni.letto");
			variableNames.Add("Interazioni.sbloccaDialogo1Gio");
			variableNames.Add("Interazioni.vomitoAterra");
			variableNames.Add("Interazioni.petaliDiRosa");
			variableNames.Add("Interazioni.boccetteRotte");
			variableNames.Add("Interazioni.sedia1");
			variableNames.Add("Interazioni.sedia2");
			variableNames.Add("Interazioni.notadirettore");
			variableNames.Add("Interazioni.ologramma");
			variableNames.Add("Interazioni.monitorclassico");
			variableNames.Add("Interazioni.motinothacker");
			variableNames.Add("Interazioni.pchacker");
			variableNames.Add("Interazioni.pcIreneClassico");
			variableNames.Add("Interazioni.unicorno");
			variableNames.Add("Interazioni.simboloblueufficio");
			variableNames.Add("Interazioni.pcultimanotteattivo");
			variableNames.Add("Interazioni.graffetta");
			variableNames.Add("Interazioni.carne");
			variableNames.Add("Interazioni.demente");
			variableNames.Add("Interazioni.spicci");
			variableNames.Add("Interazioni.fineintroconfessioni");
			variableNames.Add("Interazioni.pcultimanottefinito");
			variableNames.Add("Interazioni.cuffie");
			// Quest names are added in the order written, not sorted by their numeric part. QST_03
			// comes before QST_02, QST_09 before QST_08, and QST_MinigameMorgan carries no number.
			// Any code that walks this collection gets that written order, not the numbering.
			variableNames.Add("Quest.QST_01_StanzaAndrea");
			variableNames.Add("Quest.QST_03_TrovaSegreteria");
			variableNames.Add("Quest.QST_02_EntraAScuola");
			variableNames.Add("Quest.QST_04_TornaDaIrene");
			variableNames.Add("Quest.QST_05_TrovaSgabuzzino");
			variableNames.Add("Quest.QST_06_TrovaLaBenda");
			variableNames.Add("Quest.QST_07_TrovaBagnoFemminile");
			variableNames.Add("Quest.QST_09_MinigameDea");
			variableNames.Add("Quest.QST_08_CercaDea");
			variableNames.Add("Quest.QST_10_VaiALettoFineGiorno1");
			variableNames.Add("Quest.QST_11_TrovaAulaScienze");
			variableNames.Add("Quest.QST_12_BloccaAulaScienze");
			variableNames.Add("Quest.QST_13_MinigameGio");
			variableNames.Add("Quest.QST_14_TarocchiGame");
			variableNames.Add("Quest.QST_15_TrovaCaffetteria");
			variableNames.Add("Quest.QST_16_ParlaConBeatrice");
			variableNames.Add("Quest.QST_17_MinigameTavolinoBea");
			variableNames.Add("Quest.QST_18_Minigametatuagggi");
			variableNames.Add("Quest.QST_MinigameMorgan");
			// Gates entries use lower-case, underscore-separated names. The prefix Gates is still
			// capitalised, because the prefix is spelled exactly like the Gates property and field
			// type.
			variableNames.Add("Gates.andrea_room_door");
			variableNames.Add("Gates.outside_school_door");
			variableNames.Add("Gates.bagnofemmine_porta_aperta");
			variableNames.Add("Gates.sgabuzzino_exitdoor");
			variableNames.Add("Gates.aula_scienze_door");
			variableNames.Add("Gates.segreteria_exitdoor");
			variableNames.Add("Gates.bagnofemminile_enter_door");
			variableNames.Add("Gates.segreteria_enter_door");
			variableNames.Add("Gates.aulascienze_enter_door");
			variableNames.Add("Gates.caffetteria_enter_door");
			variableNames.Add("Gates.palestra_enter_door");
			variableNames.Add("Gates.caffetteria_exit_door");
			variableNames.Add("Gates.palestra_exit_door");
			variableNames.Add("Gates.segreteriahacker_exit_door");
			// The GameState run mixes many kinds of entries under one prefix, such as
			// currentLocation and prevLocation, EndGame and EndGameShowCredits, and SaveGame.
			// Nothing here records a variable's type; only its full name is stored.
			variableNames.Add("GameState.randomDialogPavel");
			variableNames.Add("GameState.simboloPauraScelto");
			variableNames.Add("GameState.simboloDesiderioScelto");
			variableNames.Add("GameState.orologio");
			variableNames.Add("GameState.currentLocation");
			variableNames.Add("GameState.prevLocation");
			variableNames.Add("GameState.showCharacter");
			variableNames.Add("GameState.cuffieNotifica");
			variableNames.Add("GameState.mappaGoTo");
			variableNames.Add("GameState.enableInteraction");
			variableNames.Add("GameState.cuffieInteragibili");
			variableNames.Add("GameState.cuffieIndossate");
			variableNames.Add("GameState.andreaSuLettoVisibile");
			variableNames.Add("GameState.primaVoltaStanzaAndreaNotte");
			variableNames.Add("GameState.EndGame");
			variableNames.Add("GameState.EndGameShowCredits");
			variableNames.Add("GameState.simboloTargetFoglioOrarioLezioniTrovato");
			variableNames.Add("GameState.SaveGame");
			variableNames.Add("GameState.disequipaggiaCuffie");
			// Skills entries come in three runs over the vertebra numbers 01 to 06. First comes
			// one skill name per ORO and NERA pair, then the plain VertebraNN_NERA and
			// VertebraNN_ORO names, then a second skill name per pair. One vertebra's entries are
			// therefore spread over three places in the list rather than kept together. In the
			// first run ORO comes before NERA, while the second and third runs put NERA first.
			variableNames.Add("Skills.Vertebra01_ORO_LeCicatrici");
			variableNames.Add("Skills.Vertebra01_NERA_Skill_VelenodiPaura");
			variableNames.Add("Skills.Vertebra02_ORO_Skill_LacrimeMarmo");
			variableNames.Add("Skills.Vertebra02_NERA_Skill_LaParanoiaChiama");
			variableNames.Add("Skills.Vertebra03_ORO_Skill_casamia");
			variableNames.Add("Skills.Vertebra03_NERA_Skill_isola");
			variableNames.Add("Skills.Vertebra04_ORO_Skill_croce");
			variableNames.Add("Skills.Vertebra04_NERA_Skill_guscio");
			variableNames.Add("Skills.Vertebra05_ORO_Skill_libellula");
			variableNames.Add("Skills.Vertebra05_NERA_Skill_sabbia");
			variableNames.Add("Skills.Vertebra06_ORO_Skill_01");
			variableNames.Add("Skills.Vertebra06_NERA_Skill_01");
			variableNames.Add("Skills.Vertebra01_NERA");
			variableNames.Add("Skills.Vertebra01_ORO");
			variableNames.Add("Skills.Vertebra02_NERA");
			variableNames.Add("Skills.Vertebra02_ORO");
			variableNames.Add("Skills.Vertebra03_NERA");
			variableNames.Add("Skills.Vertebra03_ORO");
			variableNames.Add("Skills.Vertebra04_NERA");
			variableNames.Add("Skills.Vertebra04_ORO");
			variableNames.Add("Skills.Vertebra05_NERA");
			variableNames.Add("Skills.Vertebra05_ORO");
			variableNames.Add("Skills.Vertebra06_NERA");
			variableNames.Add("Skills.Vertebra06_ORO");
			variableNames.Add("Skills.Vertebra01_ORO_Skill_Specchiati");
			variableNames.Add("Skills.Vertebra01_NERA_Skill_CarezzaPugno");
			variableNames.Add("Skills.Vertebra02_NERA_Skill_Mostro");
			variableNames.Add("Skills.Vertebra02_ORO_Skill_Ilselfiechenonscatto");
			variableNames.Add("Skills.Vertebra03_NERA_Skill_finemondo");
			variableNames.Add("Skills.Vertebra03_ORO_Skill_scudo");
			variableNames.Add("Skills.Vertebra04_NERA_Skill_maschera");
			variableNames.Add("Skills.Vertebra04_ORO_Skill_mascara");
			variableNames.Add("Skills.Vertebra05_NERA_Skill_proiettile");
			variableNames.Add("Skills.Vertebra05_ORO_Skill_nuvole");
			variableNames.Add("Skills.Vertebra06_NERA_Skill_02");
			variableNames.Add("Skills.Vertebra06_ORO_Skill_02");
			// Every entry in this group repeats the full prefix VariabiliAppTelefono, the same
			// spelling as the property. Entries come in families that share a leading word, such
			// as mappa, news, cynerex, chat, instagram and target, followed by a role like
			// AppAttiva, NotificaAttiva or PulsanteHomeAttivo.
			variableNames.Add("VariabiliAppTelefono.newsInterazioneAttuale");
			variableNames.Add("VariabiliAppTelefono.newsInterazionePrecedente");
			variableNames.Add("VariabiliAppTelefono.targetInterazioneAttuale");
			variableNames.Add("VariabiliAppTelefono.mappaAppAttiva");
			variableNames.Add("VariabiliAppTelefono.mappaSegreteriaAttiva");
			variableNames.Add("VariabiliAppTelefono.newsAppAttiva");
			variableNames.Add("VariabiliAppTelefono.mappaNotificaAttiva");
			variableNames.Add("VariabiliAppTelefono.newsNotificaAttiva");
			variableNames.Add("VariabiliAppTelefono.instagramNotificaAttiva");
			variableNames.Add("VariabiliAppTelefono.chatNotificaAttiva");
			variableNames.Add("VariabiliAppTelefono.cynerexNotificaAttiva");
			variableNames.Add("VariabiliAppTelefono.instagramAppAttiva");
			variableNames.Add("VariabiliAppTelefono.chatAppAttiva");
			variableNames.Add("VariabiliAppTelefono.cynerexAppAttiva");
			variableNames.Add("VariabiliAppTelefono.targetTastoChiudiAbilitato");
			variableNames.Add("VariabiliAppTelefono.targetNotificaAttiva");
			variableNames.Add("VariabiliAppTelefono.targetTastoInizializzaAbilitato");
			variableNames.Add("VariabiliAppTelefono.targetInterazionePrecedente");
			variableNames.Add("VariabiliAppTelefono.mappaInterazioneAttuale");
			variableNames.Add("VariabiliAppTelefono.mappaInterazionePrecedente");
			variableNames.Add("VariabiliAppTelefono.mappaPalestraAttiva");
			variableNames.Add("VariabiliAppTelefono.mappaCaffetteriaAttiva");
			variableNames.Add("VariabiliAppTelefono.mappaAulaScienzeAttiva");
			variableNames.Add("VariabiliAppTelefono.mappaSpogliatoioAttiva");
			variableNames.Add("VariabiliAppTelefono.mappaBagnoMAttiva");
			variableNames.Add("VariabiliAppTelefono.mappaBagnoFAttiva");
			variableNames.Add("VariabiliAppTelefono.mappaCorridoioAttiva");
			variableNames.Add("VariabiliAppTelefono.cynerexInterazioneAttuale");
			variableNames.Add("VariabiliAppTelefono.cynerexInterazionePrecedente");
			variableNames.Add("VariabiliAppTelefono.cynerexSincronizzato");
			variableNames.Add("VariabiliAppTelefono.cynerexShowSkilltree");
			variableNames.Add("VariabiliAppTelefono.newsNumeroNotizie");
			variableNames.Add("VariabiliAppTelefono.newsNumeroNotizieLette");
			variableNames.Add("VariabiliAppTelefono.newsIndiceNotiziaAttuale");
			variableNames.Add("VariabiliAppTelefono.cynerexPulsanteHomeAttivo");
			variableNames.Add("VariabiliAppTelefono.newsPulsanteHomeAttivo");
			variableNames.Add("VariabiliAppTelefono.mappaPulsanteHomeAttivo");
			variableNames.Add("VariabiliAppTelefono.chatPulsanteHomeAttivo");
			// SaluteMentale has four entries: Attuale, Massima, SogliaStress and Visibile. The
			// prefix ties them together as one group object, reached through the SaluteMentale
			// property.
			variableNames.Add("SaluteMentale.Attuale");
			variableNames.Add("SaluteMentale.Massima");
			variableNames.Add("SaluteMentale.SogliaStress");
			variableNames.Add("SaluteMentale.Visibile");
			// Tutorial entries are listed under their own prefix. They are separate from
			// GameState, even where the names suggest related behaviour such as utilizzoCuffie
			// next to GameState.cuffieIndossate.
			variableNames.Add("Tutorial.clickToMove");
			variableNames.Add("Tutorial.openPhoneApp");
			variableNames.Add("Tutorial.openPhoneAppMappa");
			variableNames.Add("Tutorial.selectFirstSkill");
			variableNames.Add("Tutorial.utilizzoCuffie");
			variableNames.Add("Tutorial.tutorialMinigamePortaBagno");
			// In Minigame and Chat, the text after the dot often starts with a name and an
			// underscore, as in gio_lei or morgan_raccoglisciarpa. The dot is the only separator
			// between group and variable in every entry here; the underscore part is simply
			// written into the variable name.
			variableNames.Add("Minigame.paolo_FraseVera");
			variableNames.Add("Minigame.paolo_AndreaRispostaCredo");
			variableNames.Add("Minigame.dea_CredeAdAndrea");
			variableNames.Add("Minigame.dea_limettaPassata");
			variableNames.Add("Minigame.dea_CadePezzoMaschera");
			variableNames.Add("Minigame.paolo_sifabendare");
			variableNames.Add("Minigame.gio_fingiti");
			variableNames.Add("Minigame.gio_essereuomo");
			variableNames.Add("Minigame.gio_mammapapa");
			variableNames.Add("Minigame.gio_lei");
			variableNames.Add("Minigame.gio_milleparanoie");
			variableNames.Add("Minigame.gio_affrontaremondo");
			variableNames.Add("Minigame.gio_alcol");
			variableNames.Add("Minigame.gio_estraneo");
			variableNames.Add("Minigame.gio_angolibui");
			variableNames.Add("Minigame.gio_nonsentiredolore");
			variableNames.Add("Minigame.gio_rifugi");
			variableNames.Add("Minigame.gio_novogliaalzarmi");
			variableNames.Add("Minigame.gio_taroccoCorretto");
			variableNames.Add("Minigame.gio_TentativiPosizionamentoTarocco");
			variableNames.Add("Minigame.bea_andreaCapisceBea");
			variableNames.Add("Minigame.bea_raccoglilacrima");
			variableNames.Add("Minigame.morgan_andreaCapisceMorgan");
			variableNames.Add("Minigame.morgan_raccoglisciarpa");
			variableNames.Add("Minigame.morgan_raccogliparrucca");
			variableNames.Add("Minigame.morgan_toglitruccobocca");
			variableNames.Add("Minigame.morgan_toglitruccoocchi");
			// Chat entries repeat a pattern per participant, such as ConversazioneAttiva,
			// ChatAttiva, ChatLetta and UltimoMessaggio. The entries are not grouped by
			// participant throughout: morgan_ConversazioneAttiva, for example, appears well after
			// morgan_ChatAttiva and morgan_ChatLetta.
			variableNames.Add("Chat.paolo_ConversazioneAttiva");
			variableNames.Add("Chat.paolo_ChatAttiva");
			variableNames.Add("Chat.paolo_ChatLetta");
			variableNames.Add("Chat.sam_ConversazioneAttiva");
			variableNames.Add("Chat.sam_ChatAttiva");
			variableNames.Add("Chat.sam_ChatLetta");
			variableNames.Add("Chat.sam_Chat01Scelta02");
			variableNames.Add("Chat.sam_Chat02Scelta01");
			variableNames.Add("Chat.paolo_UltimoMessaggio");
			variableNames.Add("Chat.sam_UltimoMessaggio");
			variableNames.Add("Chat.sam_Chat01Scelta01");
			variableNames.Add("Chat.sam_Chat01Scelta04");
			variableNames.Add("Chat.sam_Chat01Scelta03");
			variableNames.Add("Chat.morgan_ChatAttiva");
			variableNames.Add("Chat.morgan_ChatLetta");
			variableNames.Add("Chat.tizio01_ConversazioneAttiva");
			variableNames.Add("Chat.tizio01_ChatAttiva");
			variableNames.Add("Chat.tizio01_ChatLetta");
			variableNames.Add("Chat.tizio01_UltimoMessaggio");
			variableNames.Add("Chat.tizio02_ConversazioneAttiva");
			variableNames.Add("Chat.tizio02_ChatAttiva");
			variableNames.Add("Chat.tizio02_ChatLetta");
			variableNames.Add("Chat.tizio02_UltimoMessaggio");
			variableNames.Add("Chat.tizia03_ConversazioneAttiva");
			variableNames.Add("Chat.tizia03_ChatAttiva");
			variableNames.Add("Chat.tizia03_ChatLetta");
			variableNames.Add("Chat.tizia03_UltimoMessaggio");
			variableNames.Add("Chat.mattia_ConversazioneAttiva");
			variableNames.Add("Chat.riccardo_ConversazioneAttiva");
			variableNames.Add("Chat.she_ConversazioneAttiva");
			variableNames.Add("Chat.morgan_ConversazioneAttiva");
			variableNames.Add("Chat.riccardo_ChatAttiva");
			variableNames.Add("Chat.riccardo_ChatLetta");
			variableNames.Add("Chat.riccardo_UltimoMessaggio");
			variableNames.Add("Chat.mattia_ChatAttiva");
			variableNames.Add("Chat.mattia_ChatLetta");
			variableNames.Add("Chat.mattia_UltimoMessaggio");
			variableNames.Add("Chat.she_ChatAttiva");
			variableNames.Add("Chat.she_ChatLetta");
			variableNames.Add("Chat.she_UltimoMessaggio");
			// Cutscenes is the last group in the name list, matching its place as the last field,
			// last property and last RegisterVariables call.
			variableNames.Add("Cutscenes.cutAndreaInClasse");
			variableNames.Add("Cutscenes.CutConsulenteIncontro1");
			variableNames.Add("Cutscenes.CutIncontroCons2");
			variableNames.Add("Cutscenes.cutCuffieAttivatePrimavolta");
		}

		// instance for the Variables
		
		[SerializeField, HideInInspector]
		private Indicatori mIndicatori = new Indicatori();
		
		/// <summary>
		/// Like mIndicatori above, each group field pairs SerializeField, which makes Unity store
		/// the private field with the asset, with HideInInspector, which keeps it out of the
		/// default Inspector view. The field initializer means a newly constructed instance starts
		/// with a group object rather than a null reference.
		/// </summary>
		[SerializeField, HideInInspector]
		private Inventario mInventario = new Inventario();
		
		[SerializeField, HideInInspector]
		private Interazioni mInterazioni = new Interazioni();
		
		[SerializeField, HideInInspector]
		private Quest mQuest = new Quest();
		
		[SerializeField, HideInInspector]
		private Gates mGates = new Gates();
		
		[SerializeField, HideInInspector]
		private GameState mGameState = new GameState();
		
		[SerializeField, HideInInspector]
		private Skills mSkills = new Skills();
		
		[SerializeField, HideInInspector]
		private VariabiliAppTelefono mVariabiliAppTelefono = new VariabiliAppTelefono();
		
		[SerializeField, HideInInspector]
		private SaluteMentale mSaluteMentale = new SaluteMentale();
		
		[SerializeField, HideInInspector]
		private Tutorial mTutorial = new Tutorial();
		
		[SerializeField, HideInInspector]
		private Minigame mMinigame = new Minigame();
		
		[SerializeField, HideInInspector]
		private Chat mChat = new Chat();
		
		/// <summary>
		/// mCutscenes closes the set of group fields. Each field's type is the group class named by
		/// the same prefix used in the name list, for example Cutscenes for the Cutscenes entries.
		/// </summary>
		[SerializeField, HideInInspector]
		private Cutscenes mCutscenes = new Cutscenes();

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Indicatori'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Indicatori Indicatori
		{
			// This property, and each group property after it, is get-only and returns the backing
			// field as stored. Callers can reach the group's members, but the group object held by
			// this asset cannot be swapped out through the property.
			get { return this.mIndicatori; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Inventario'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Inventario Inventario
		{
			get { return this.mInventario; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Interazioni'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Interazioni Interazioni
		{
			get { return this.mInterazioni; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Quest'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Quest Quest
		{
			get { return this.mQuest; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Gates'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Gates Gates
		{
			get { return this.mGates; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'GameState'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.GameState GameState
		{
			get { return this.mGameState; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Skills'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Skills Skills
		{
			get { return this.mSkills; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'VariabiliAppTelefono'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.VariabiliAppTelefono VariabiliAppTelefono
		{
			get { return this.mVariabiliAppTelefono; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'SaluteMentale'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.SaluteMentale SaluteMentale
		{
			get { return this.mSaluteMentale; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Tutorial'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Tutorial Tutorial
		{
			get { return this.mTutorial; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Minigame'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Minigame Minigame
		{
			get { return this.mMinigame; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Chat'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Chat Chat
		{
			get { return this.mChat; }
		}

		/// <summary>
		/// This property gives access to the GlobalVariable class 'Cutscenes'.
		/// </summary>
		public Articy.LanveNor.GlobalVariables.Cutscenes Cutscenes
		{
			get { return this.mCutscenes; }
		}

		/// <summary>
		/// Returns the reference that is set as Articy.Unity.ArticyDatabase.DefaultGlobalVariables.
		/// </summary>
		public static Articy.LanveNor.GlobalVariables.ArticyGlobalVariables Default
		{
			// This casts the database's DefaultGlobalVariables to this project's type, so callers
			// get the typed group properties directly. An explicit reference cast passes null
			// through as null, and throws InvalidCastException if the stored default is some other
			// global-variables type.
			get { return (Articy.LanveNor.GlobalVariables.ArticyGlobalVariables)Articy.Unity.ArticyDatabase.DefaultGlobalVariables; }
		}

		/// <summary>
		/// Overrides the base Init. It calls each group's RegisterVariables, passing this same
		/// instance, so every group registers against the asset that holds it. The calls reach the
		/// groups through their properties, which return the serialized fields, so whatever group
		/// objects the fields hold at that moment are the ones registered.
		/// </summary>
		public override void Init()
		{
			// The argument is this asset, not Default or a clone. Calling Init on a cloned
			// instance therefore registers that clone's own group objects with the clone.
			this.Indicatori.RegisterVariables(this);
			this.Inventario.RegisterVariables(this);
			this.Interazioni.RegisterVariables(this);
			this.Quest.RegisterVariables(this);
			this.Gates.RegisterVariables(this);
			this.GameState.RegisterVariables(this);
			this.Skills.RegisterVariables(this);
			this.VariabiliAppTelefono.RegisterVariables(this);
			this.SaluteMentale.RegisterVariables(this);
			this.Tutorial.RegisterVariables(this);
			this.Minigame.RegisterVariables(this);
			this.Chat.RegisterVariables(this);
			// Cutscenes is registered last, in the same position it holds in the name list and
			// among the fields. A new group would need its own line here to take part in
			// registration, next to its field, property and names.
			this.Cutscenes.RegisterVariables(this);
		}

		/// <summary>
		/// Creates an instance of ArticyGlobalVariables and initializes it with the values of Articy.Unity.ArticyDatabase.DefaultGlobalVariables.
		/// </summary>
		/// <returns>The new instance of the clone.</returns>
		public static ArticyGlobalVariables CreateGlobalVariablesClone()
		{
			// This delegates to the base class's generic CreateGlobalVariablesClone with
			// ArticyGlobalVariables as the type argument. The result comes back typed as this
			// class, so callers can use properties like Quest or Chat on it without casting.
			return CreateGlobalVariablesClone<ArticyGlobalVariables>();
		}
	}
}
