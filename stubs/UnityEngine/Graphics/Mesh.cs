// Stand-in for the Unity engine (Mesh, CombineInstance, BoneWeight, MeshTopology): plain, nothing is drawn; the data is real.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum MeshTopology
    {
        Triangles = 0,
        Quads = 2,
        Lines = 3,
        LineStrip = 4,
        Points = 5,
    }

    public struct BoneWeight
    {
        public float weight0 { get; set; }
        public int boneIndex0 { get; set; }
        public int boneIndex1 { get; set; }
        public int boneIndex2 { get; set; }
        public int boneIndex3 { get; set; }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
    }

    // Arrays go in and out as copies, as in the engine.
    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0], m_Normals = new Vector3[0];
        Vector4[] m_Tangents = new Vector4[0];
        Vector2[] m_Uv = new Vector2[0], m_Uv2 = new Vector2[0], m_Uv3 = new Vector2[0];
        Color[] m_Colors = new Color[0];
        BoneWeight[] m_BoneWeights = new BoneWeight[0];
        Matrix4x4[] m_Bindposes = new Matrix4x4[0];
        List<(int[] indices, MeshTopology topology)> m_SubMeshes = new List<(int[], MeshTopology)> { (new int[0], MeshTopology.Triangles) };
        List<(string name, Vector3[] vertices, Vector3[] normals, Vector3[] tangents)> m_BlendShapes = new List<(string, Vector3[], Vector3[], Vector3[])>();

        public Mesh() { name = ""; }

        static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }

        public Vector3[] vertices { get { return Copy(m_Vertices); } set { m_Vertices = Copy(value); } }
        public Vector3[] normals { get { return Copy(m_Normals); } set { m_Normals = Copy(value); } }
        public Vector4[] tangents { get { return Copy(m_Tangents); } set { m_Tangents = Copy(value); } }
        public Vector2[] uv { get { return Copy(m_Uv); } set { m_Uv = Copy(value); } }
        public Vector2[] uv2 { get { return Copy(m_Uv2); } set { m_Uv2 = Copy(value); } }
        public Vector2[] uv3 { get { return Copy(m_Uv3); } set { m_Uv3 = Copy(value); } }
        public Color[] colors { get { return Copy(m_Colors); } set { m_Colors = Copy(value); } }
        public BoneWeight[] boneWeights { get { return Copy(m_BoneWeights); } set { m_BoneWeights = Copy(value); } }
        public Matrix4x4[] bindposes { get { return Copy(m_Bindposes); } set { m_Bindposes = Copy(value); } }
        public IndexFormat indexFormat { get; set; }
        public int vertexCount { get { return m_Vertices.Length; } }
        public int blendShapeCount { get { return m_BlendShapes.Count; } }

        public int subMeshCount
        {
            get { return m_SubMeshes.Count; }
            set
            {
                while (m_SubMeshes.Count > value) m_SubMeshes.RemoveAt(m_SubMeshes.Count - 1);
                while (m_SubMeshes.Count < value) m_SubMeshes.Add((new int[0], MeshTopology.Triangles));
            }
        }

        public void SetTriangles(int[] triangles, int submesh) { SetIndices(triangles, MeshTopology.Triangles, submesh); }

        public int[] GetTriangles(int submesh)
        {
            var s = m_SubMeshes[submesh];
            return s.topology == MeshTopology.Triangles ? Copy(s.indices) : new int[0];
        }

        public void SetIndices(int[] indices, MeshTopology topology, int submesh)
        {
            if (submesh < 0 || submesh >= m_SubMeshes.Count) throw new IndexOutOfRangeException("Failed setting triangles. Submesh index is out of bounds.");
            if (indices.Any(i => i < 0 || i >= m_Vertices.Length)) throw new ArgumentException("Failed setting triangles. Some indices are referencing out of bounds vertices.");
            m_SubMeshes[submesh] = (Copy(indices), topology);
        }

        public int[] GetIndices(int submesh) { return Copy(m_SubMeshes[submesh].indices); }
        public MeshTopology GetTopology(int submesh) { return m_SubMeshes[submesh].topology; }

        /// <summary>
        /// The frameWeight argument is ignored, and a name given twice makes a second shape. Unity
        /// adds such a call as a further frame of the existing shape of that name.
        /// </summary>
        public void AddBlendShapeFrame(string shapeName, float frameWeight, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            m_BlendShapes.Add((shapeName, Copy(deltaVertices), Copy(deltaNormals), Copy(deltaTangents)));
        }

        // One frame a shape is all the stand-in keeps; frameIndex must be 0.
        public void GetBlendShapeFrameVertices(int shapeIndex, int frameIndex, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            if (frameIndex != 0) throw new ArgumentOutOfRangeException(nameof(frameIndex));
            var s = m_BlendShapes[shapeIndex];
            Array.Copy(s.vertices, deltaVertices, s.vertices.Length);
            if (deltaNormals != null) Array.Copy(s.normals, deltaNormals, s.normals.Length);
            if (deltaTangents != null) Array.Copy(s.tangents, deltaTangents, s.tangents.Length);
        }

        // Each instance adds all of its mesh's vertices and the indices of its submesh as a submesh of its own; a channel
        // some meshes lack is filled with zeros. Bone weights are shifted past the bindposes of the meshes before.
        // The project merges no submeshes and applies no matrices.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            // The mergeSubMeshes and useMatrices arguments are ignored, and every call acts as if
            // both were false. In Unity, a true mergeSubMeshes puts all instances into one
            // submesh, and a true useMatrices applies each instance's transform.
            var vertices = new List<Vector3>(); var normals = new List<Vector3>(); var tangents = new List<Vector4>();
            var uv = new List<Vector2>(); var uv2 = new List<Vector2>(); var uv3 = new List<Vector2>();
            var colors = new List<Color>(); var weights = new List<BoneWeight>(); var bindposes = new List<Matrix4x4>();
            var subMeshes = new List<(int[], MeshTopology)>();
            foreach (var ci in combine)
            {
                var m = ci.mesh;
                int n = m.vertexCount, offset = vertices.Count, bones = bindposes.Count;
                vertices.AddRange(m.m_Vertices);
                Append(normals, m.m_Normals, offset, n, v => v.normalized);
                Append(tangents, m.m_Tangents, offset, n, t => { var d = new Vector3(t.x, t.y, t.z).normalized; return new Vector4(d.x, d.y, d.z, t.w); });
                Append(uv, m.m_Uv, offset, n, v => v);
                Append(uv2, m.m_Uv2, offset, n, v => v);
                Append(uv3, m.m_Uv3, offset, n, v => v);
                Append(colors, m.m_Colors, offset, n, c => c);
                Append(weights, m.m_BoneWeights, offset, n, w =>
                {
                    w.boneIndex0 += bones; w.boneIndex1 += bones; w.boneIndex2 += bones; w.boneIndex3 += bones;
                    return w;
                });
                bindposes.AddRange(m.m_Bindposes);
                var sub = m.m_SubMeshes[ci.subMeshIndex];
                subMeshes.Add((sub.indices.Select(i => i + offset).ToArray(), sub.topology));
            }
            m_Vertices = vertices.ToArray();
            m_Normals = normals.ToArray(); m_Tangents = tangents.ToArray();
            m_Uv = uv.ToArray(); m_Uv2 = uv2.ToArray(); m_Uv3 = uv3.ToArray();
            m_Colors = colors.ToArray(); m_BoneWeights = weights.ToArray(); m_Bindposes = bindposes.ToArray();
            m_SubMeshes = subMeshes.Count > 0 ? subMeshes : new List<(int[], MeshTopology)> { (new int[0], MeshTopology.Triangles) };
        }

        static void Append<T>(List<T> list, T[] source, int offset, int count, Func<T, T> map)
        {
            if (source.Length == 0 && list.Count == 0) return;
            while (list.Count < offset) list.Add(default(T));
            for (int i = 0; i < count; i++) list.Add(i < source.Length ? map(source[i]) : default(T));
        }
    }
}
