// Stand-in for UnityEngine's Transform (Unity engine, not available here): hierarchy and TRS chain.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Position, rotation, scale and place in the hierarchy.</summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>Position relative to the parent.</summary>
        public Vector3 localPosition { get; set; }

        /// <summary>Rotation relative to the parent.</summary>
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        /// <summary>Scale relative to the parent.</summary>
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>World position.</summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        /// <summary>World rotation.</summary>
        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        /// <summary>Approximate world scale.</summary>
        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = localScale;
                if (parentTransform == null) return s;
                Vector3 p = parentTransform.lossyScale;
                return new Vector3(s.x * p.x, s.y * p.y, s.z * p.z);
            }
        }

        /// <summary>The parent (null at the root); setting it keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value, true);
        }

        /// <summary>Number of direct children.</summary>
        public int childCount => children.Count;

        /// <summary>The direct child at the index.</summary>
        public Transform GetChild(int index) => children[index];

        /// <summary>Re-parents, keeping the world position.</summary>
        public void SetParent(Transform parent) => SetParent(parent, true);

        /// <summary>Re-parents; with worldPositionStays false the local values are kept.</summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentTransform) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            bool wasActive = owner.activeInHierarchy;
            parentTransform?.children.Remove(this);
            parentTransform = parent;
            if (parent != null)
            {
                parent.children.Add(this);
                owner.sceneData = parent.owner.Root.sceneData;
            }
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            bool nowActive = owner.activeInHierarchy;
            if (wasActive != nowActive)
            {
                if (nowActive) Engine.ActivateTree(owner); else Engine.DeactivateTree(owner);
            }
        }

        private static float Div(float a, float b) => b == 0f ? a : a / b;

        /// <summary>Maps a local point to world space through the parent chain.</summary>
        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 s = localScale;
            Vector3 p = localRotation * new Vector3(point.x * s.x, point.y * s.y, point.z * s.z) + localPosition;
            return parentTransform == null ? p : parentTransform.TransformPoint(p);
        }

        /// <summary>Maps a world point to this transform's local space.</summary>
        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
            p = Quaternion.Inverse(localRotation) * (p - localPosition);
            Vector3 s = localScale;
            return new Vector3(Div(p.x, s.x), Div(p.y, s.y), Div(p.z, s.z));
        }

        /// <summary>Turns the forward axis toward the world point.</summary>
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
            => rotation = Quaternion.LookRotation(worldPosition - position, worldUp);

        /// <summary>Finds a direct child by name (inactive ones too); "a/b" follows a path.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        /// <summary>Enumerates the direct children (a snapshot, so the loop may re-parent them).</summary>
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        internal static RectTransform ReplaceWithRect(Transform old)
        {
            var rt = new RectTransform { owner = old.owner, localPosition = old.localPosition, localRotation = old.localRotation, localScale = old.localScale };
            rt.parentTransform = old.parentTransform;
            if (old.parentTransform != null) old.parentTransform.children[old.parentTransform.children.IndexOf(old)] = rt;
            rt.children.AddRange(old.children);
            foreach (Transform c in rt.children) c.parentTransform = rt;
            old.owner.components[old.owner.components.IndexOf(old)] = rt;
            old.isDestroyed = true;
            return rt;
        }
    }
}
