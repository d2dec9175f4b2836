// Stand-in for UnityEngine's MonoBehaviour (Unity engine, not available here): coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Base of every script; runs coroutines.</summary>
    public class MonoBehaviour : Behaviour
    {
        /// <summary>Starts a coroutine: runs it to its first yield now, then each frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);

        /// <summary>Starts a coroutine by method name (any visibility, base classes included).</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError($"Coroutine '{methodName}' couldn't be started!");
                return null;
            }
            if (!Engine.CanStartCoroutine(this)) return null;
            return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }

        /// <summary>Stops the given coroutine.</summary>
        public void StopCoroutine(Coroutine routine) => routine?.Stop();

        /// <summary>Stops every coroutine of this behaviour started under the method name.</summary>
        public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, methodName);

        /// <summary>Stops every coroutine of this behaviour.</summary>
        public void StopAllCoroutines() => Engine.StopCoroutines(this, null);
    }
}
