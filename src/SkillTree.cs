/*
 * Reveals skill-tree nodes as Articy global variables under SkillUnlockName change. Awake hides
 * every node and subscribes to the variable group, and OnDestroy unsubscribes with the same
 * pattern. A change either unlocks a node and picks its ORO or NERA look, or, for longer names,
 * shows an already chosen skill in the matching slot. OpenCloseSkillUI keeps at most one node's
 * choice UI open.
 */
using Articy.LanveNor;
using Articy.LanveNor.GlobalVariables;
using Articy.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillTree : MonoBehaviour
{
    public PhoneApp app;
    [SerializeField] private string SkillUnlockName = "Skills";
    private class SkillData : IData
    {
        public Dictionary<string, bool> state;

        public SkillData()
        {
            state = new Dictionary<string, bool>();
        }
    }

    /// <summary>
    /// The node whose choice UI is open, or null.
    /// </summary>
    private SkillButton current;
    /// <summary>
    /// Keyed by the second segment of the variable name: the part between the group name and the
    /// first underscore.
    /// </summary>
    public SerializedDictionary<string, SkillButton> skillButtons;

    private void Awake()
    {
        foreach (var button in skillButtons.Values)
        {
            button.UI.SetActive(false);
            button.gameObject.SetActive(false);
        }

        // Uses the same pattern string as OnDestroy, so the same listener is removed there.
        ArticyGlobalVariables.Default.Notifications.AddListener($"{SkillUnlockName}.*", OnVarChanged);
    }

    private void OnDestroy()
    {
        ArticyGlobalVariables.Default.Notifications.RemoveListener($"{SkillUnlockName}.*", OnVarChanged);
    }

    /// <summary>
    /// Closes the previously open node before opening the new one. Passing null only closes.
    /// </summary>
    public void OpenCloseSkillUI(SkillButton input)
    {
        if (current != null)
        {
            current.UI.SetActive(false);
        }

        current = input;

        if (current != null)
        {
            current.UI.SetActive(true);
        }
    }

    public void Closing()
    {
        OpenCloseSkillUI(null);
    }

    private void OnVarChanged(string aVariable, object aValue)
    {
        // Splitting on dots and underscores turns Skills.V1_NERA into three parts (Skills, V1,
        // NERA), which takes the unlock path. Skills.V1_NERA_Skill01 gives four parts and takes
        // the skill path. This assumes neither the group name nor the node key contains a
        // separator.
        string[] ss = aVariable.Split(new char[] { '.', '_' });

        if (ss.Length>3)
        {
            // Only true values act. The skill is found by the full variable name, placed in slot 1
            // or 2 by its display name, and shown without being activated again.
            if ((bool)aValue && skillButtons.TryGetValue(ss[1], out var skillButton))
            {
                SkillTemplate skill = SkillsUtil.GetSkillTemplateBySkillName(aVariable);

                if (skill.DisplayName.Contains("Skill01"))
                {
                    skillButton.Skill1.gameObject.GetComponentInParent<ArticyReference>(true).SetObject(skill);
                    skillButton.Skill1Button.ActivateSkill(skill);
                }
                else if (skill.DisplayName.Contains("Skill02"))
                {
                    skillButton.Skill2.gameObject.GetComponentInParent<ArticyReference>(true).SetObject(skill);
                    skillButton.Skill2Button.ActivateSkill(skill);
                }
            }

            // Longer names never reach the unlock logic below.
            return;
        }

        if (skillButtons.TryGetValue(ss[1], out var sb))
        {
            bool value = (bool)aValue;

            // Each node unlocks once: a node that is already active ignores later changes, and
            // false values never hide it.
            if (value && !sb.gameObject.activeSelf)
            {
                switch (ss[2])
                {
                    case "ORO":
                        sb.oro.SetActive(true);
                        sb.nera.SetActive(false);
                        break;
                    case "NERA":
                        sb.oro.SetActive(false);
                        sb.nera.SetActive(true);
                        break;
                    default:
                        break;
                }
                

                sb.gameObject.SetActive(value);

                // If no skill of either variant is active yet, the choice UI opens so one can be
                // picked.
                if (!sb.HasActiveSkill())
                {
                    sb.ActivateSkillButton();
                }            

                // Marks the app's icon, which makes the phone recount notifications.
                app.Notifica(true);
            }
        }
    }
}
