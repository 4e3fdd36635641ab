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
            // sharedMesh is the mesh asset, so every renderer using it sees these channels.
            Mesh data = ren.sharedMesh;
            Vector3[] v = data.vertices;
            Vector2[] hack = new Vector2[v.Length];
            Vector2[] hack2 = new Vector2[v.Length];

            for (int i = 0; i < v.Length; i++)
            {
                hack[i].x = v[i].x;
                hack[i].y = v[i].y;

                hack2[i].x = v[i].z;
                hack2[i].y = 0;
            }
            // Object-space x and y go into uv2, and z goes into uv3.x with uv3.y left at zero.
            data.uv2 = hack;
            data.uv3 = hack2;
        }
    }
}
