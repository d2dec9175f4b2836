using System.Collections.Generic;
using Articy.Unity;
using PubSubSystem;

/// <summary>
/// Shows the choices of a dialogue. The list is the sender's own, not a copy.
/// </summary>
public class ShowDialogChoices : IMessage
{
    public ArticyFlowPlayer flowPlayer;
    public IList<Branch> branchesToShow;

    /// <summary>
    /// The branches of <paramref name="flowPlayer"/> to offer.
    /// </summary>
    public static ShowDialogChoices Create(ArticyFlowPlayer flowPlayer, IList<Branch> branchesToShow)
    {
        return new ShowDialogChoices() { flowPlayer = flowPlayer, branchesToShow = branchesToShow };
    }
}
