using Articy.Unity;
using Articy.Unity.Interfaces;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One choice button of a dialogue: it shows the text of a branch and follows that branch when
/// clicked.
/// </summary>
public class BranchChoice : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Where the branch's text is shown.
    /// </summary>
    public TextMeshProUGUI text;

    private ArticyFlowPlayer flowPlayer;
    private Branch branch;

    /// <summary>
    /// Shows the branch target's menu text, or its text when the menu text is empty, and keeps the
    /// flow player that the click continues.
    /// </summary>
    public void AssignBranch(ArticyFlowPlayer flowPlayer, Branch branch)
    {
        this.flowPlayer = flowPlayer;
        this.branch = branch;

        string label = string.Empty;
        if (branch.Target is IObjectWithMenuText withMenuText)
        {
            label = withMenuText.MenuText;
        }
        if (string.IsNullOrEmpty(label) && branch.Target is IObjectWithText withText)
        {
            label = withText.Text;
        }

        if (text != null)
        {
            text.SetText(label ?? string.Empty);
        }
    }

    /// <summary>
    /// Plays the assigned branch.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (flowPlayer != null && branch != null)
        {
            flowPlayer.Play(branch);
        }
    }
}
