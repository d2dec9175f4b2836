/*
 * Builds the choice UI for a ShowDialogChoices message and first clears any earlier choices. With
 * more than one branch, it picks one of two layouts. If any branch is a default-type DialogChoice,
 * it fills a layout panel with one prefab button per branch. Otherwise it uses three fixed slots
 * for soft, strong and special choices. Each button shown gets the flow player and its branch
 * through BranchChoice.AssignBranch.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Articy.Unity;
using PubSubSystem;
using Articy.LanveNor;

public class ShowChoicesUIController : MonoBehaviour
{
    [Header("UI")]
    public GameObject choiceWidgetSoftStrong;
    public GameObject choiceWidgetMultiple;
    public BranchChoice softBranchChoice, specialBranchChoice, strongBranchChoice;
    public RectTransform branchLayoutPanel;
    public GameObject branchPrefab;

    [Header("Debug")]
    public bool showFalseBranches = false;

    private IList<Branch> branchesToShow = new List<Branch>();
    private ArticyFlowPlayer flowPlayerRef;

    public void ShowBranchesChoice(IMessage message)
    {
        if(message is ShowDialogChoices showMessage)
        {
            flowPlayerRef = showMessage.flowPlayer;
            branchesToShow = showMessage.branchesToShow;

            // Both layouts are hidden first, so a message with zero or one branch leaves no
            // choices showing. Destroy takes effect at the end of the frame, so old buttons stay
            // in the panel until then.
            choiceWidgetSoftStrong.SetActive(false);
            branchLayoutPanel.gameObject.SetActive(false);
            foreach (Transform child in branchLayoutPanel)
            {
                Destroy(child.gameObject);
            }

            // A single branch draws no choice UI here.
            if (branchesToShow.Count > 1)
            {
                // One default-typed branch is enough to switch the whole set to the list layout; a
                // branch whose target is not a DialogChoice yields null through ?. and does not
                // count as default.
                if (branchesToShow.Any(b => ((b.Target as DialogChoice)?.Template.DialogChoice.DialogChoiceType == DialogChoiceType.Choice_Default)))
                {
                    //show default dialog branch
                    branchLayoutPanel.gameObject.SetActive(true);
                    foreach (var branch in branchesToShow)
                    {
                        // showFalseBranches also lets through branches whose IsValid is false;
                        // otherwise only valid branches get a button.
                        if (branch.IsValid || showFalseBranches)
                        {
                            var newBranch = (GameObject)Instantiate(branchPrefab);

                            // Passing false keeps the prefab's local layout values instead of its
                            // world position.
                            newBranch.GetComponent<RectTransform>().SetParent(branchLayoutPanel, false);

                            newBranch.GetComponent<BranchChoice>().AssignBranch(flowPlayerRef, branch);

                        }
                    }
                } else
                {
                    choiceWidgetSoftStrong.SetActive(true);
                    // Each slot is hidden up front and shown only if a branch of its type
                    // is present.
                    specialBranchChoice.gameObject.SetActive(false);
                    softBranchChoice.gameObject.SetActive(false);
                    strongBranchChoice.gameObject.SetActive(false);

                    foreach (var branch in branchesToShow)
                    {
                        if (branch.IsValid || showFalseBranches)
                        {
                            // A branch that is not a DialogChoice, or has another type, gets no
                            // slot. Two branches of the same type fill the same slot, so with
                            // soft, strong, soft the second soft branch is the one shown.
                            if ((branch.Target as DialogChoice) is DialogChoice dlg)
                            {
                                if (dlg.Template.DialogChoice.DialogChoiceType == DialogChoiceType.Choice_Soft)
                                {
                                    softBranchChoice.gameObject.SetActive(true);
                                    softBranchChoice.AssignBranch(flowPlayerRef, branch);
                                }
                                else if (dlg.Template.DialogChoice.DialogChoiceType == DialogChoiceType.Choice_Strong)
                                {
                                    strongBranchChoice.gameObject.SetActive(true);
                                    strongBranchChoice.AssignBranch(flowPlayerRef, branch);
                                }
                                else if(dlg.Template.DialogChoice.DialogChoiceType == DialogChoiceType.Special_choice)
                                {
                                    specialBranchChoice.gameObject.SetActive(true);
                                    specialBranchChoice.AssignBranch(flowPlayerRef, branch);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    
}
