// Stand-in for UnityEngine's ISerializationCallbackReceiver (Unity engine, not available here).
namespace UnityEngine
{
    /// <summary>Callbacks around serialization.</summary>
    public interface ISerializationCallbackReceiver
    {
        /// <summary>Called before the object is serialized.</summary>
        void OnBeforeSerialize();
        /// <summary>Called after the object is deserialized.</summary>
        void OnAfterDeserialize();
    }
}
