/*
 * Copies each vertex position of the skinned mesh into spare UV channels: x and y into uv2, and z
 * into uv3 with y set to zero. It writes to sharedMesh, so every renderer using that mesh sees the
 * change. It runs in Start, also in edit mode, or from the Test menu.
 */
using UnityEngine;

[ExecuteInEditMode]
public class VertToUV : MonoBehaviour
{
    [ContextMenu("Test")]
    void Start()
    {
        SkinnedMeshRenderer ren = gameObject.GetComponent<SkinnedMeshRenderer>();
        if (ren)
        {
            Mesh mesh = ren.sharedMesh;
            Vector3[] vertices = mesh.vertices;
            Vector2[] uv2 = new Vector2[vertices.Length];
            Vector2[] uv3 = new Vector2[vertices.Length];

            for (int i = 0; i < vertices.Length; i++)
            {
                uv2[i].x = vertices[i].x;
                uv2[i].y = vertices[i].y;

                uv3[i].x = vertices[i].z;
                uv3[i].y = 0;
            }
            mesh.uv2 = uv2;
            mesh.uv3 = uv3;
        }
    }
}
