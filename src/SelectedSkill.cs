/*
 * Shows the skill picked for a slot and a hover tooltip for it. SetSkillReference stores the skill
 * on the required ArticyReference and paints its image. The pointer handlers read the skill back
 * from that reference to fill or clear the tooltip widgets.
 */
using Articy.LanveNor;
using Articy.Unity;
using Articy.Unity.Interfaces;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(ArticyReference))]
public class SelectedSkill : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Image hoverIconTooltip;
    public TextMeshProUGUI hoverTitleTooltip;
    public TextMeshProUGUI hoverDescriptionTooltip;
    public Image hoverDescriptionContainer;

    public void SetSkillReference(SkillTemplate skill)
    {
        GetComponent<ArticyReference>().SetObject(skill);
        IAsset image = skill.GetFeatureSkillData().ImmagineSkill as IAsset;
        if (image != null)
        {
            GetComponent<Image>().sprite = image.LoadAssetAsSprite();
        }
        // Set to white even when no image exists, so the slot becomes fully visible either way.
        GetComponent<Image>().color = Color.white;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        SkillTemplate skill = GetComponent<ArticyReference>().GetObject<SkillTemplate>();
        // With no skill stored yet, hovering leaves the tooltip untouched.
        if (skill != null)
        {
            hoverDescriptionContainer.enabled = true;
            hoverTitleTooltip.SetText(skill.GetFeatureSkillData().NomeSkill);
            hoverDescriptionTooltip.SetText(skill.GetFeatureSkillData().DescrizioneSkill);

            IAsset image = skill.GetFeatureSkillData().ImmagineSkill as IAsset;
            // A skill without an image asset yields a null sprite.
            hoverIconTooltip.sprite = image?.LoadAssetAsSprite();
            hoverIconTooltip.color = Color.white;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        hoverDescriptionContainer.enabled = false;
        hoverTitleTooltip.SetText(string.Empty);
        hoverDescriptionTooltip.SetText(string.Empty);

        hoverIconTooltip.sprite = null;
        // Zero alpha hides the icon without disabling the Image.
        hoverIconTooltip.color = new Color(1f, 1f, 1f, 0f);
    }
}
