// Stand-in for the articy:draft Unity runtime's property interfaces (articy runtime, not available here).
using System.Collections.Generic;
using UnityEngine;

namespace Articy.Unity.Interfaces
{
    /// <summary>Has a colour.</summary>
    public interface IObjectWithColor { /// <summary>The colour.</summary>
        Color Color { get; } }

    /// <summary>Has a display name.</summary>
    public interface IObjectWithDisplayName { /// <summary>The resolved display name.</summary>
        string DisplayName { get; } }

    /// <summary>Has a localizable display name.</summary>
    public interface IObjectWithLocalizableDisplayName { /// <summary>The display name's loca key.</summary>
        string LocaKey_DisplayName { get; } }

    /// <summary>Has an unresolved display name.</summary>
    public interface IObjectWithUnresolvedDisplayName { /// <summary>The display name before resolving.</summary>
        string Unresolved_DisplayName { get; } }

    /// <summary>Has a text.</summary>
    public interface IObjectWithText { /// <summary>The resolved text.</summary>
        string Text { get; } }

    /// <summary>Has a localizable text.</summary>
    public interface IObjectWithLocalizableText { /// <summary>The text's loca key.</summary>
        string LocaKey_Text { get; } }

    /// <summary>Has an unresolved text.</summary>
    public interface IObjectWithUnresolvedText { /// <summary>The text before resolving.</summary>
        string Unresolved_Text { get; } }

    /// <summary>Has a menu text.</summary>
    public interface IObjectWithMenuText { /// <summary>The menu text.</summary>
        string MenuText { get; } }

    /// <summary>Has a speaker.</summary>
    public interface IObjectWithSpeaker { /// <summary>The speaking entity.</summary>
        ArticyObject Speaker { get; } }

    /// <summary>Has a preview image.</summary>
    public interface IObjectWithPreviewImage { /// <summary>The preview image.</summary>
        PreviewImage PreviewImage { get; } }

    /// <summary>Has attachments.</summary>
    public interface IObjectWithAttachments { /// <summary>The attached objects.</summary>
        List<ArticyObject> Attachments { get; } }

    /// <summary>Has an external id.</summary>
    public interface IObjectWithExternalId { /// <summary>The external id.</summary>
        string ExternalId { get; } }

    /// <summary>Has a short id.</summary>
    public interface IObjectWithShortId { /// <summary>The short id.</summary>
        uint ShortId { get; } }

    /// <summary>Has a position.</summary>
    public interface IObjectWithPosition { /// <summary>The position.</summary>
        Vector2 Position { get; } }

    /// <summary>Has a z index.</summary>
    public interface IObjectWithZIndex { /// <summary>The z index.</summary>
        float ZIndex { get; } }

    /// <summary>Has a size.</summary>
    public interface IObjectWithSize { /// <summary>The size.</summary>
        Vector2 Size { get; } }

    /// <summary>Has a target object.</summary>
    public interface IObjectWithTarget { /// <summary>The target.</summary>
        ArticyObject Target { get; } }

    /// <summary>Has a transformation.</summary>
    public interface IObjectWithTransformation { /// <summary>The transformation.</summary>
        Transformation Transform { get; } }

    /// <summary>Has vertices.</summary>
    public interface IObjectWithVertices { /// <summary>The vertices.</summary>
        List<Vector2> Vertices { get; } }
}
