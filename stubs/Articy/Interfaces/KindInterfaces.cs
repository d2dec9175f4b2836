// Stand-in for the articy:draft Unity runtime's object kind interfaces (articy runtime, not available here).
namespace Articy.Unity.Interfaces
{
    /// <summary>A dialogue container.</summary>
    public interface IDialogue : IFlowObject, IObjectWithAttachments, IObjectWithDisplayName, IObjectWithLocalizableDisplayName,
        IObjectWithUnresolvedDisplayName, IObjectWithPreviewImage, IObjectWithColor, IObjectWithText, IObjectWithLocalizableText,
        IObjectWithUnresolvedText, IObjectWithExternalId, IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize,
        IInputPinsOwner, IOutputPinsOwner, IPropertyProvider
    {
    }

    /// <summary>A spoken line.</summary>
    public interface IDialogueFragment : IFlowObject, IObjectWithColor, IObjectWithText, IObjectWithLocalizableText,
        IObjectWithUnresolvedText, IObjectWithExternalId, IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize,
        IInputPinsOwner, IOutputPinsOwner, IPropertyProvider, IObjectWithMenuText, IObjectWithSpeaker
    {
    }

    /// <summary>A flow fragment container.</summary>
    public interface IFlowFragment : IFlowObject, IInputPinsOwner, IOutputPinsOwner
    {
    }

    /// <summary>A hub: the flow passes through.</summary>
    public interface IHub : IFlowObject, IObjectWithDisplayName, IObjectWithLocalizableDisplayName, IObjectWithUnresolvedDisplayName,
        IObjectWithColor, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText, IObjectWithExternalId,
        IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize, IInputPinsOwner, IOutputPinsOwner, IPropertyProvider
    {
    }

    /// <summary>A jump to another node's pin.</summary>
    public interface IJump : IFlowObject, IObjectWithColor, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText,
        IObjectWithExternalId, IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize, IObjectWithTarget,
        IInputPinsOwner, IOutputPinsOwner
    {
        /// <summary>The id of the pin on Target the flow jumps to.</summary>
        ulong TargetPin { get; }
    }

    /// <summary>An instruction node.</summary>
    public interface IInstruction : IFlowObject, IObjectWithDisplayName, IObjectWithLocalizableDisplayName, IObjectWithUnresolvedDisplayName,
        IObjectWithColor, IObjectWithText, IObjectWithLocalizableText, IObjectWithUnresolvedText, IObjectWithExternalId,
        IObjectWithShortId, IObjectWithPosition, IObjectWithZIndex, IObjectWithSize, IInputPinsOwner, IOutputPinsOwner, IPropertyProvider
    {
    }

    /// <summary>A condition node: output pin 0 is taken when true, 1 when false.</summary>
    public interface ICondition : IFlowObject
    {
    }

    /// <summary>An entity.</summary>
    public interface IEntity
    {
    }

    /// <summary>A document.</summary>
    public interface IDocument
    {
    }

    /// <summary>A location.</summary>
    public interface ILocation
    {
    }

    /// <summary>An image placed on a location.</summary>
    public interface ILocationImage
    {
    }

    /// <summary>A link on a location.</summary>
    public interface ILink
    {
    }

    /// <summary>A spot on a location.</summary>
    public interface ISpot
    {
    }

    /// <summary>A zone on a location.</summary>
    public interface IZone
    {
    }

    /// <summary>A text object on a location.</summary>
    public interface ITextObject
    {
    }

    /// <summary>A user folder.</summary>
    public interface IUserFolder
    {
    }

    /// <summary>An asset.</summary>
    public interface IAsset
    {
        /// <summary>Loads the asset's file as a sprite.</summary>
        UnityEngine.Sprite LoadAssetAsSprite();
    }
}
