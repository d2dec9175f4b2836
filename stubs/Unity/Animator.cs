// Stand-in for UnityEngine's Animator and animator controllers (Unity engine, not available here): stored values.
namespace UnityEngine
{
    /// <summary>An animation state machine asset.</summary>
    public class RuntimeAnimatorController : Object { }

    /// <summary>A controller that overrides another's clips.</summary>
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        /// <summary>Creates an empty override controller.</summary>
        public AnimatorOverrideController() { }
        /// <summary>Creates an override of the controller.</summary>
        public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
        /// <summary>The controller overridden.</summary>
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
    }

    /// <summary>Plays animations from a controller.</summary>
    public class Animator : Behaviour
    {
        /// <summary>The controller in use.</summary>
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
    }
}
