// Stand-in of the Unity engine: the UI components (UnityEngine.UI, UnityEngine.EventSystems) keeping colour, text, fill and flags.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        Material ownMaterial;
        /// <summary>
        /// Left unset, each graphic gets a new material of its own here, where Unity's Graphic
        /// returns the shared default material.
        /// </summary>
        public Material material { get => ownMaterial ??= new Material(); set => ownMaterial = value; }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Slider : EventSystems.UIBehaviour
    {
        /// <summary>
        /// A plain field: nothing clamps it or raises onValueChanged, as Unity's Slider does.
        /// </summary>
        public float value;
    }

    public class Toggle : EventSystems.UIBehaviour
    {
        public bool isOn = true;
    }

    public class ScrollRect : EventSystems.UIBehaviour { }
}

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
    }
}

namespace UnityEngine.UI
{
    /// <summary>A mesh of quads as the UI renderer builds it: four stored vertices and six stream indices a quad.</summary>
    public class VertexHelper
    {
        readonly List<UIVertex> vertices = new List<UIVertex>();
        readonly List<int> indices = new List<int>();
        public int currentVertCount => vertices.Count;
        public int currentIndexCount => indices.Count;

        public void AddUIVertexQuad(UIVertex[] quad)
        {
            int start = vertices.Count;
            vertices.AddRange(quad);
            indices.AddRange(new[] { start, start + 1, start + 2, start + 2, start + 3, start });
        }
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in indices) stream.Add(vertices[i]);
        }
        public void PopulateUIVertex(ref UIVertex vertex, int i) => vertex = vertices[i];
        public void SetUIVertex(UIVertex vertex, int i) => vertices[i] = vertex;
    }

    public abstract class BaseMeshEffect : EventSystems.UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }
}
