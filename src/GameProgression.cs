/*
 * Watches every articy global variable under Indicatori, copies each change onto a local
 * IndicatoriData object by reflection, and after each change looks the whole object up in a table
 * of indicator combinations. When the current combination is a key, the matching Skills variable
 * in articy is set to true and the static OnSkillUnlocked event is raised with the skill name
 * minus its Skills. prefix. Awake builds the table and registers the listener, so it must run
 * before any indicator change is expected to count.
 */
using Articy.Unity;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;

public class GameProgression : MonoBehaviour
{
    /// <summary>
    /// Static, so a listener hears unlocks from every instance; the argument is the skill variable
    /// name without its Skills. prefix, e.g. Vertebra01_ORO_Skill_01.
    /// </summary>
    public static UnityAction<string> OnSkillUnlocked;

    /// <summary>
    /// Local copy of the articy Indicatori variables; it starts from IndicatoriData defaults and
    /// changes only through OnIndicatoriChanged, one property per notification.
    /// </summary>
    IndicatoriData indicatori;
    /// <summary>
    /// Maps a complete indicator combination to the full name of the articy skill variable it
    /// unlocks.
    /// </summary>
    Dictionary<IndicatoriData, string> skillsToUnlok;
    /// <summary>
    /// Non-generic copy of skillsToUnlok, holding the same entries, which CheckSkillToUnlock
    /// queries.
    /// </summary>
    Hashtable skillsTable;

    private void Awake()
    {
        indicatori = new IndicatoriData();

        // The wildcard routes every Indicatori.* variable here; values already set before this
        // call are not read into the local copy.
        ArticyDatabase.DefaultGlobalVariables.Notifications.AddListener("Indicatori.*", OnIndicatoriChanged);

        CreateSkillsToUnlockData();

        // The Hashtable takes its entries at construction, so the dictionary must be filled first.
        skillsTable = new Hashtable(skillsToUnlok);

        OnSkillUnlocked += DebugSkillUnlocked;
    }

    private void OnDestroy()
    {
        ArticyDatabase.DefaultGlobalVariables.Notifications.RemoveListener("Indicatori.*", OnIndicatoriChanged);
    }

    void DebugSkillUnlocked(string skillName)
    {
        Debug.Log(string.Format("Skill Unloked! [{0}]", skillName));
    }

    void OnIndicatoriChanged(string aVariable, object aValue)
    {
        // Stripping the prefix turns Indicatori.alcol into alcol; GetProperty is case-sensitive
        // and finds public properties only, so the remaining name must match one exactly.
        PropertyInfo prop = typeof(IndicatoriData).GetProperty(aVariable.Replace("Indicatori.", string.Empty));
        // Names with no matching property are ignored, but the skill check below still runs.
        if (prop != null)
        {
            // aValue must be assignable to the property's type, otherwise SetValue throws an
            // ArgumentException.
            prop.SetValue(indicatori, aValue);
        }

        CheckSkillToUnlock();
    }

    void CheckSkillToUnlock()
    {
        // The whole local copy is the lookup key, so a match depends on IndicatoriData's Equals
        // and GetHashCode; with value equality, alcol 2 and bullismopassivo 4 with every other
        // indicator zero or false unlocks Vertebra01_ORO_Skill_01, while alcol 3 unlocks nothing.
        if (skillsTable.ContainsKey(indicatori))
        {
            // Writes true into the articy variable named by the full value, e.g.
            // Skills.Vertebra01_ORO_Skill_01.
            ArticyDatabase.DefaultGlobalVariables.SetVariableByString(skillsTable[indicatori].ToString(), true);
            // Subscribers are called after the articy write, so the skill variable is already true
            // when they run.
            OnSkillUnlocked?.Invoke(skillsTable[indicatori].ToString().Replace("Skills.", string.Empty));
        }
    }

    void CreateSkillsToUnlockData()
    {
        skillsToUnlok = new Dictionary<IndicatoriData, string>();
        // Every row sets all thirteen indicators so the key is complete; Add throws
        // ArgumentException if two rows are equal keys, so each combination can unlock only one
        // skill.
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 2,
            bullismoattivo = 0,
            bullismopassivo = 4,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 0,
            isolamento = false,
            noabusosostanze = 0,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra01_ORO_Skill_01");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 4,
            bullismoattivo = 0,
            bullismopassivo = 5,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = true,
            influenzabilita = 0,
            isolamento = false,
            noabusosostanze = 0,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra01_NERA_Skill_02");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 1,
            bullismoattivo = 1,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 0,
            isolamento = false,
            noabusosostanze = 0,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra02_ORO_Skill_03");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 1,
            diffusione = 1,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 0,
            isolamento = false,
            noabusosostanze = 0,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra02_NERA_Skill_04");
        // From here on each row pairs influenzabilita and noabusosostanze at the same value,
        // rising 1, 3, 6, 7, 8, 9, 10, 11, with everything else zero or false.
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 1,
            isolamento = false,
            noabusosostanze = 1,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra03_ORO_Skill_05");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 3,
            isolamento = false,
            noabusosostanze = 3,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra03_NERA_Skill_06");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 6,
            isolamento = false,
            noabusosostanze = 6,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra04_ORO_Skill_07");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 7,
            isolamento = false,
            noabusosostanze = 7,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra04_NERA_Skill_08");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 8,
            isolamento = false,
            noabusosostanze = 8,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra05_ORO_Skill_09");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 9,
            isolamento = false,
            noabusosostanze = 9,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra05_NERA_Skill_10");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 10,
            isolamento = false,
            noabusosostanze = 10,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra06_ORO_Skill_11");
        skillsToUnlok.Add(new IndicatoriData
        {
            alcol = 0,
            bullismoattivo = 0,
            bullismopassivo = 0,
            diffusione = 0,
            droga = false,
            empatia = 0,
            fumo = false,
            influenzabilita = 11,
            isolamento = false,
            noabusosostanze = 11,
            sensibilita = false,
            sessualita = false,
            violenzadomestica = false
        },
        "Skills.Vertebra06_NERA_Skill_12");
    }
}
