// Stand-in for UnityEngine's AnimationCurve and Keyframe (Unity engine, not available here).
using System;

namespace UnityEngine
{
    /// <summary>A key of an AnimationCurve.</summary>
    [Serializable]
    public struct Keyframe
    {
        /// <summary>Time, value and tangents of the key.</summary>
        public float time, value, inTangent, outTangent;

        /// <summary>Creates a key with flat tangents.</summary>
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        /// <summary>Creates a key with tangents.</summary>
        public Keyframe(float time, float value, float inTangent, float outTangent)
        { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    /// <summary>A curve evaluated by Hermite interpolation between keys (set in the Inspector, so by the harness here).</summary>
    [Serializable]
    public class AnimationCurve
    {
        /// <summary>The keys, sorted by time.</summary>
        public Keyframe[] keys = new Keyframe[0];

        /// <summary>Creates a curve from keys.</summary>
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; }

        /// <summary>A straight line between two points.</summary>
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1)
        {
            float s = t1 == t0 ? 0f : (v1 - v0) / (t1 - t0);
            return new AnimationCurve(new Keyframe(t0, v0, 0f, s), new Keyframe(t1, v1, s, 0f));
        }

        /// <summary>The curve's value at the time (clamped to the first and last key).</summary>
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            Keyframe last = keys[keys.Length - 1];
            if (time >= last.time) return last.value;
            for (int i = 0; i < keys.Length - 1; i++)
            {
                Keyframe a = keys[i], b = keys[i + 1];
                if (time > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
                return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * a.outTangent * dt
                     + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * b.inTangent * dt;
            }
            return last.value;
        }
    }
}
