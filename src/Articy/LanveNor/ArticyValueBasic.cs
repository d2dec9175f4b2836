/*
 * Each class closes ArticyValue<T> over one type and adds no members, so all storage and access
 * behaviour comes from ArticyValue<T>. The [Serializable] non-generic names let a class declare a
 * private serialized field of a concrete wrapper type and expose the value through GetValue and
 * SetValue. Actor does this with its template field.
 */
using System;
using Articy.Unity;
using UnityEngine;
using Articy.LanveNor;
using Articy.LanveNor.Templates;
using Articy.LanveNor.Features;
using Articy.Unity.Utils;

namespace Articy.LanveNor
{
    /// <summary>
    /// Wrappers for flow connection types, used the same way as the template wrapper in Actor.
    /// </summary>
    [Serializable]
    public class ArticyValueOutgoingConnection : ArticyValue<OutgoingConnection>
    {
    }
    
    [Serializable]
    public class ArticyValueIncomingConnection : ArticyValue<IncomingConnection>
    {
    }
    
    /// <summary>
    /// Wrappers for output and input pin types.
    /// </summary>
    [Serializable]
    public class ArticyValueOutputPin : ArticyValue<OutputPin>
    {
    }
    
    [Serializable]
    public class ArticyValueInputPin : ArticyValue<InputPin>
    {
    }
    
    /// <summary>
    /// Wrappers for the value types brought in from the LanveNor namespaces. Each is named
    /// ArticyValue followed by the wrapped type name, with underscores kept as in Quest_State.
    /// </summary>
    [Serializable]
    public class ArticyValueLocationAnchor : ArticyValue<LocationAnchor>
    {
    }
    
    [Serializable]
    public class ArticyValueChatBubbleDirection : ArticyValue<ChatBubbleDirection>
    {
    }
    
    [Serializable]
    public class ArticyValueMouseCursor : ArticyValue<MouseCursor>
    {
    }
    
    [Serializable]
    public class ArticyValueGameUI : ArticyValue<GameUI>
    {
    }
    
    [Serializable]
    public class ArticyValueGameEventType : ArticyValue<GameEventType>
    {
    }
    
    [Serializable]
    public class ArticyValueItemType : ArticyValue<ItemType>
    {
    }
    
    [Serializable]
    public class ArticyValueQuest_State : ArticyValue<Quest_State>
    {
    }
    
    [Serializable]
    public class ArticyValueDialogChoiceType : ArticyValue<DialogChoiceType>
    {
    }
    
    [Serializable]
    public class ArticyValueEmotion : ArticyValue<Emotion>
    {
    }
    
    [Serializable]
    public class ArticyValueShapeType : ArticyValue<ShapeType>
    {
    }
    
    [Serializable]
    public class ArticyValueSelectabilityModes : ArticyValue<SelectabilityModes>
    {
    }
    
    [Serializable]
    public class ArticyValueVisibilityModes : ArticyValue<VisibilityModes>
    {
    }
    
    [Serializable]
    public class ArticyValueOutlineStyle : ArticyValue<OutlineStyle>
    {
    }
    
    [Serializable]
    public class ArticyValuePathCaps : ArticyValue<PathCaps>
    {
    }
    
    [Serializable]
    public class ArticyValueLocationAnchorSize : ArticyValue<LocationAnchorSize>
    {
    }
    
    /// <summary>
    /// Wrappers for flow objects, templates and features. A field declared with one of these holds
    /// a reference of that type through the generic wrapper.
    /// </summary>
    [Serializable]
    public class ArticyValueFlowFragment : ArticyValue<FlowFragment>
    {
    }
    
    [Serializable]
    public class ArticyValueChatConversationTemplate : ArticyValue<ChatConversationTemplate>
    {
    }
    
    [Serializable]
    public class ArticyValueVariableBindingFeature : ArticyValue<VariableBindingFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueChatConversationPropertiesFeature : ArticyValue<ChatConversationPropertiesFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueChatConversation : ArticyValue<ChatConversation>
    {
    }
    
    [Serializable]
    public class ArticyValueDialogue : ArticyValue<Dialogue>
    {
    }
    
    [Serializable]
    public class ArticyValueObjectInteractionTemplate : ArticyValue<ObjectInteractionTemplate>
    {
    }
    
    /// <summary>
    /// Same wrapper pattern as the rest, here for the actor feature that Actor exposes through
    /// GetFeatureActorData.
    /// </summary>
    [Serializable]
    public class ArticyValueActorDataFeature : ArticyValue<ActorDataFeature>
    {
    }
    
    [Serializable]
    public class ArticyValueObjectInteraction : ArticyValue<ObjectInteraction>
    {
    }
    

}
