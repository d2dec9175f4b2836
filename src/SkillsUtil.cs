/*
 * Queries and updates Articy skill templates through each skill's feature data. Filters compare
 * the raw script text of VariabileAla and VariabileSkill. Activation sets the global variable
 * named by VariabileSkill to true. GetSkillData packs the name, description and sprite into a
 * plain SkillData.
 */
using Articy.LanveNor;
using Articy.LanveNor.Features;
using Articy.Unity;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SkillData
{
    public string Name { get; set; }
    public string Description { get; set; }
    public Sprite Image { get; set; }
}

public static class SkillsUtil
{
    /// <summary>
    /// A null or empty ala returns every skill; otherwise only skills whose VariabileAla raw script
    /// exactly equals ala are returned.
    /// </summary>
    public static List<SkillTemplate> GetSkills(string ala = null)
    {
        if (string.IsNullOrEmpty(ala))
        {
            return ArticyDatabase.GetAllOfType<SkillTemplate>();
        }

        return ArticyDatabase.GetAllOfType<SkillTemplate>().Where(s => s.GetFeatureSkillData().VariabileAla.RawScript == ala).ToList();
    }

    /// <summary>
    /// Returns null when no skill matches; SingleOrDefault throws if two skills share the script.
    /// </summary>
    public static SkillTemplate GetSkillTemplateBySkillName(string skillName)
    {
        return ArticyDatabase.GetAllOfType<SkillTemplate>().Where(s => s.GetFeatureSkillData().VariabileSkill.RawScript == skillName).SingleOrDefault();
    }

    /// <summary>
    /// Evaluates VariabileSkill with CallScript(null), while IsSkillActive reads the variable by
    /// name.
    /// </summary>
    public static List<SkillTemplate> GetActiveSkills(string ala = null)
    {
        if (string.IsNullOrEmpty(ala))
        {
            return ArticyDatabase.GetAllOfType<SkillTemplate>().Where(s => s.GetFeatureSkillData().VariabileSkill.CallScript(null)).ToList();
        }

        return ArticyDatabase.GetAllOfType<SkillTemplate>().Where(s => s.GetFeatureSkillData().VariabileAla.RawScript == ala && s.GetFeatureSkillData().VariabileSkill.CallScript(null)).ToList();
    }

    public static void ActivateSkill(SkillTemplate skill)
    {
        ArticyDatabase.DefaultGlobalVariables.SetVariableByString(skill.GetFeatureSkillData().VariabileSkill.RawScript, true);
    }

    public static bool IsSkillActive(SkillTemplate skill)
    {
        return ArticyDatabase.DefaultGlobalVariables.GetVariableByString<bool>(skill.GetFeatureSkillData().VariabileSkill.RawScript);
    }

    public static SkillData GetSkillData(SkillTemplate skill)
    {
        var featureSkillData = skill.GetFeatureSkillData();
        // The image stays null when ImmagineSkill is not an IAsset.
        var articySprite = featureSkillData.ImmagineSkill as Articy.Unity.Interfaces.IAsset;

        return new SkillData
        {
            Name = featureSkillData.NomeSkill,
            Description = featureSkillData.DescrizioneSkill,
            Image = articySprite != null ? (Sprite)articySprite.LoadAssetAsSprite() : null,
        };
    }
}
