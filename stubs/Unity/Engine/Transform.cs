// Stand-in for UnityEngine.Transform and RectTransform: the hierarchy (children in order) and placement held as values.
// World values simply add up the parents' (scale multiplies); no matrices.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        internal Transform() { }

        internal void CopyValues(Transform from)
        {
            localPosition = from.localPosition;
            localEulerAngles = from.localEulerAngles;
            localScale = from.localScale;
        }

        public Vector3 position
        {
            // Parents' rotation and scale don't move the child: with a parent at (10, 0, 0) scaled
            // by 2, a child at local (1, 0, 0) reads (11, 0, 0) here, where Unity gives (12, 0,
            // 0).
            get { return parentT == null ? localPosition : parentT.position + localPosition; }
            set { localPosition = parentT == null ? value : value - parentT.position; }
        }

        public Vector3 eulerAngles
        {
            // The sum is not wrapped into 0 to 360: a parent at y 270 and a child at y 180 read
            // 450 here, where Unity reports 90.
            get { return parentT == null ? localEulerAngles : parentT.eulerAngles + localEulerAngles; }
            set { localEulerAngles = parentT == null ? value : value - parentT.eulerAngles; }
        }

        public Quaternion rotation
        {
            get { return new Quaternion(eulerAngles); }
            set { eulerAngles = value.euler; }
        }

        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }

        public Vector3 forward
        {
            get
            {
                Vector3 e = eulerAngles * (MathF.PI / 180f);
                return new Vector3(MathF.Cos(e.x) * MathF.Sin(e.y), -MathF.Sin(e.x), MathF.Cos(e.x) * MathF.Cos(e.y));
            }
        }

        public Transform parent
        {
            get { return parentT; }
            set { SetParent(value); }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        // Keeps the world placement, as Unity's SetParent(parent) does; the child goes last.
        public void SetParent(Transform parent)
        {
            if (parent == parentT) return;
            Vector3 pos = position, euler = eulerAngles, scale = lossyScale;
            if (parentT != null) parentT.children.Remove(this);
            else EngineLoop.roots.Remove(owner);
            parentT = parent;
            if (parent != null) parent.children.Add(this);
            else EngineLoop.roots.Add(owner);
            position = pos;
            eulerAngles = euler;
            Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
            localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            owner.RefreshTree();
        }

        private static float Div(float a, float b) { return b == 0 ? a : a / b; }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray()) child.SetParent(null);
        }

        public void SetAsLastSibling()
        {
            if (parentT == null) return;
            parentT.children.Remove(this);
            parentT.children.Add(this);
        }

        // Children by path ("a/b"), inactive ones included.
        public Transform Find(string n) { return FindPath(n.Split('/'), 0, false); }

        internal Transform FindPath(string[] parts, int from, bool activeOnly)
        {
            if (from == parts.Length) return this;
            foreach (Transform child in children)
            {
                if (child.name != parts[from] || (activeOnly && !child.owner.activeSelf)) continue;
                Transform found = child.FindPath(parts, from + 1, activeOnly);
                if (found != null) return found;
            }
            return null;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public sealed class RectTransform : Transform
    {
        /// <summary>
        /// Anchors, offsets and sizeDelta are stored apart, so setting one leaves the others
        /// unchanged. In Unity they are tied, with sizeDelta equal to offsetMax minus offsetMin.
        /// </summary>
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public Vector2 sizeDelta { get; set; }

        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        /// <summary>
        /// The size comes from sizeDelta alone, which matches Unity only when both anchors meet at
        /// one point. With anchors 0 to 1 on a 400-wide parent and sizeDelta 0, Unity's rect is 400
        /// wide and this one is 0.
        /// </summary>
        public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
    }
}
