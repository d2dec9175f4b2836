/*
 * One clickable skill option. A click activates the skill stored on this object's ArticyReference,
 * hides the choice container, copies the skill into the linked SelectedSkill slot and clears the
 * tooltip. Hovering fills the tooltip from the same reference. SkillTree also calls ActivateSkill
 * with an explicit skill to show one that is already active.
 */
using Articy.LanveNor;
using Articy.Unity;
using Articy.Unity.Interfaces;
using PubSubSystem;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(ArticyReference))]
public class SkillChoiceButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public GameObject skillChoiceContainer;
    public SelectedSkill selectedSkill;
    public Image hoverIconTooltip;
    public TextMeshProUGUI hoverTitleTooltip;
    public TextMeshProUGUI hoverDescriptionTooltip;
    public Image hoverDescriptionContainer;


    public bool isTutorial;

    public PubSubMessage selectSkillTutorial;
    public BoolVariableSetter tastoChiudiSetter;

    /// <summary>
    /// With no argument, the skill comes from this object's reference and is activated through
    /// SkillsUtil. A passed skill is only displayed and is not activated again.
    /// </summary>
    public void ActivateSkill(SkillTemplate skillTemplate = null)
    {
        skillChoiceContainer.SetActive(false);

        SkillTemplate skill = skillTemplate;

        if (skillTemplate == null)
        {
            skill = GetComponent<ArticyReference>().GetObject<SkillTemplate>();

            SkillsUtil.ActivateSkill(skill);
        }

        selectedSkill.SetSkillReference(skill);

        // Clears the hover tooltip left over from the click.
        ResetTooltip();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        ActivateSkill();

        // The tutorial message is sent only after the skill is activated and shown.
        if (isTutorial)
        {
            selectSkillTutorial.Send();
        }

        // Runs on every click, tutorial or not.
        tastoChiudiSetter.SetVariable(true);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // No null check here, so the reference must already hold a skill when the pointer enters.
        SkillTemplate skill = GetComponent<ArticyReference>().GetObject<SkillTemplate>();

        hoverDescriptionContainer.enabled = true;
        hoverTitleTooltip.SetText(skill.GetFeatureSkillData().NomeSkill);
        hoverDescriptionTooltip.SetText(skill.GetFeatureSkillData().DescrizioneSkill);

        IAsset image = skill.GetFeatureSkillData().ImmagineSkill as IAsset;
        hoverIconTooltip.sprite = image?.LoadAssetAsSprite();
        hoverIconTooltip.color = Color.white;

        // Searches from the icon's parent upward, so the Image found may be that parent itself. It
        // is made opaque here and transparent again in ResetTooltip.
        hoverIconTooltip.transform.parent.GetComponentInParent<Image>().color = Color.white;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        ResetTooltip();
    }

    public void ResetTooltip()
    {
        hoverDescriptionContainer.enabled = false;
        hoverTitleTooltip.SetText(string.Empty);
        hoverDescriptionTooltip.SetText(string.Empty);

        hoverIconTooltip.sprite = null;
        hoverIconTooltip.color = new Color(1f, 1f, 1f, 0f);

        hoverIconTooltip.transform.parent.GetComponentInParent<Image>().color = new Color(1f, 1f, 1f, 0f);
    }
}
