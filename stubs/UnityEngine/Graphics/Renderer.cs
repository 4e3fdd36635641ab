// Stand-in for the Unity engine (Renderer, MeshRenderer, SkinnedMeshRenderer, MeshFilter): plain, nothing is drawn.
using System;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        bool m_Instanced;

        public int sortingOrder { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { sharedMaterials = new[] { value }; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = (Material[])(value ?? new Material[0]).Clone(); m_Instanced = false; }
        }

        // The first read gives this renderer its own copies of its materials, as the engine does.
        public Material material
        {
            // Unity's Renderer.material can also be set; this stub has only the getter.
            get { Instance(); return sharedMaterial; }
        }

        public Material[] materials
        {
            get { Instance(); return sharedMaterials; }
            set { m_Materials = (Material[])(value ?? new Material[0]).Clone(); m_Instanced = true; }
        }

        void Instance()
        {
            if (m_Instanced) return;
            m_Instanced = true;
            for (int i = 0; i < m_Materials.Length; i++)
                if (m_Materials[i] != null)
                    m_Materials[i] = new Material(m_Materials[i]) { name = m_Materials[i].name + " (Instance)" };
        }

        internal override void OnCloned()
        {
            m_Materials = (Material[])m_Materials.Clone();
            m_Instanced = false;
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        Transform[] m_Bones = new Transform[0];

        public Mesh sharedMesh { get; set; }

        public Transform[] bones
        {
            get { return (Transform[])m_Bones.Clone(); }
            set { m_Bones = (Transform[])(value ?? new Transform[0]).Clone(); }
        }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
