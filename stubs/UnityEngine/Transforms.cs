// Stand-in of the Unity engine: Transform, RectTransform and the cloning that Instantiate does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get => parentTransform; set => SetParent(value, true); }
        public void SetParent(Transform newParent) => SetParent(newParent, true);
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            // Only the world position is kept here; Unity's SetParent with worldPositionStays also
            // keeps the world rotation and scale.
            if (worldPositionStays) position = world;
        }
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        internal IEnumerable<Transform> SelfAndDescendants() => new[] { this }.Concat(children.ToList().SelectMany(c => c.SelfAndDescendants()));

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }
        // A point of this object's space goes through its scale, rotation and position, then its parent's.
        Vector3 TransformPoint(Vector3 p)
        {
            Vector3 inParent = localPosition + localRotation * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
            return parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
        }
        Vector3 InverseTransformPoint(Vector3 world)
        {
            Vector3 v = Quaternion.Inverse(localRotation) * ((parentTransform == null ? world : parentTransform.InverseTransformPoint(world)) - localPosition);
            return new Vector3(Unscale(v.x, localScale.x), Unscale(v.y, localScale.y), Unscale(v.z, localScale.z));
        }
        static float Unscale(float v, float scale) => scale == 0 ? 0 : v / scale;
        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 lossyScale
        {
            get
            {
                Vector3 p = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
                return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
            }
        }
        public void Rotate(Vector3 euler) => localRotation = localRotation * Quaternion.Euler(euler);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) => Find(path);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        /// <summary>The rectangle of the object's own size; anchors are not kept, so its size is sizeDelta.</summary>
        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
        /// <summary>
        /// Unity measures anchoredPosition from the anchors; here it simply reads and writes the x
        /// and y of localPosition.
        /// </summary>
        public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
    }

    /// <summary>What Instantiate does: copies a tree of objects, pointing references inside it at the copy.</summary>
    internal static class GameObjectCloner
    {
        public static GameObject Clone(GameObject source)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform))
                    CopyFields(c, (Component)pair.Value, map);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            // A root whose name already ends in (Clone) keeps that name in this stub, where
            // Unity's Instantiate appends another (Clone); children keep their names in both.
            GameObject copy = new GameObject(source.name.EndsWith("(Clone)") || parent != null ? source.name : source.name + "(Clone)");
            if (source.transform is RectTransform) copy.MakeRect();
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.layer = source.layer;
            copy.tag = source.tag;
            copy.activeSelfFlag = source.activeSelfFlag;
            if (source.transform is RectTransform r) ((RectTransform)copy.transform).sizeDelta = r.sizeDelta;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(n);
                map[c] = n;
            }
            foreach (Transform child in source.transform.children.ToList())
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // A script's copy gets what the scene file keeps: its public and [SerializeField] fields.
                    bool serialized = t.Assembly == typeof(Object).Assembly || f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    if (!serialized || f.DeclaringType == typeof(MonoBehaviour)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && !(o is null) && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Array a)
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Any other value, an instance of a plain class included, is shared with the source
            // here; Unity's Instantiate gives serializable class fields their own copies.
            return value;
        }
    }
}
