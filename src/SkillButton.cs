/*
 * One skill-tree node tied to the Vertebra name. Its nera and oro objects mark which variant is
 * unlocked, and that choice selects the variable group Skills.{Vertebra}_NERA or
 * Skills.{Vertebra}_ORO. ActivateSkillButton opens the choice UI and loads that group's skills
 * into the two slots, matching on display names. HasActiveSkill checks both groups.
 */
using Articy.LanveNor;
using Articy.Unity;
using Articy.Unity.Interfaces;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkillButton : MonoBehaviour
{
    public GameObject UI;
    public GameObject nera;
    public GameObject oro;
    public SkillChoiceButton Skill1Button;
    public SkillChoiceButton Skill2Button;
    public GameObject Skill1;
    public GameObject Skill2;
    public string Vertebra;

    public void ActivateSkillButton()
    {
        UI.SetActive(true);

        List<SkillTemplate> attribute = new List<SkillTemplate>();

        // nera is tested first, so if both are active only the NERA skills load. If neither is
        // active, the list stays empty and the slots keep their previous content.
        if (nera.activeSelf)
        {
            attribute.AddRange(SkillsUtil.GetSkills($"Skills.{Vertebra}_NERA"));
        }
        else if (oro.activeSelf)
        {
            attribute.AddRange(SkillsUtil.GetSkills($"Skills.{Vertebra}_ORO"));
        }

        GameObject skillUI = null;
        foreach (var skill in attribute)
        {
            // A display name containing Skill01 goes to the first slot and one containing Skill02
            // to the second.
            if (skill.DisplayName.Contains("Skill01"))
            {
                skillUI = Skill1;
            }
            else if (skill.DisplayName.Contains("Skill02"))
            {
                skillUI = Skill2;
            }

            if (skillUI != null)
            {
                // Searches the slot and its ancestors, so the skill is stored on the nearest
                // ArticyReference at or above the slot.
                skillUI.GetComponentInParent<ArticyReference>().SetObject(skill);

                IAsset image = skill.GetFeatureSkillData().ImmagineSkill as IAsset;
                if (image != null)
                {
                    skillUI.GetComponent<Image>().sprite = image.LoadAssetAsSprite();
                }
            }
        }
    }

    public bool HasActiveSkill()
    {
        List<SkillTemplate> attribute = new List<SkillTemplate>();

        // Both variants are checked, whichever one is currently shown.
        attribute.AddRange(SkillsUtil.GetSkills($"Skills.{Vertebra}_NERA"));
        attribute.AddRange(SkillsUtil.GetSkills($"Skills.{Vertebra}_ORO"));

        bool result = false;
        foreach (var attr in attribute)
        {
            if (SkillsUtil.IsSkillActive(attr))
            {
                result = true;
                break;
            }
        }

        return result;
    }

    
    private void OnEnable()
    {
    }
    private void OnDisable()
    {
        // Hiding the node also hides its choice UI.
        UI.SetActive(false);
    }
}
