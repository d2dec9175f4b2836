// Stand-in for UnityEngine.UI's Slider (Unity engine, not available here): clamped value with onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>A value between 0 and maxValue.</summary>
    public class Slider : Selectable
    {
        /// <summary>The event type of onValueChanged.</summary>
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        private float max = 1f, current;

        /// <summary>Raised when the value changes.</summary>
        public SliderEvent onValueChanged = new SliderEvent();

        /// <summary>Highest value (re-clamps the value; the lowest is 0).</summary>
        public float maxValue
        {
            get => max;
            set { max = value; Set(current, true); }
        }

        /// <summary>The value, clamped; a change raises onValueChanged.</summary>
        public virtual float value
        {
            get => current;
            set => Set(value, true);
        }

        /// <summary>Sets the value without raising onValueChanged.</summary>
        public virtual void SetValueWithoutNotify(float input) => Set(input, false);

        private void Set(float input, bool notify)
        {
            float v = Mathf.Clamp(input, 0f, max);
            if (v == current) return;
            current = v;
            if (notify) onValueChanged.Invoke(v);
        }
    }
}
