/*
 * Copies each vertex position of the MeshFilter's shared mesh into extra UV sets when the
 * component starts, in edit mode as well as play mode: x and y go to uv2, and z goes to the x of
 * uv3 with y set to zero. The shared mesh is written, so every renderer using that mesh sees the
 * change. Without a MeshFilter, Start does nothing.
 */
using UnityEngine;
using UnityEngine.Rendering;

[ExecuteInEditMode] //非运行状态也有效果
public class SkinVert : MonoBehaviour {

    void Start() {
		MeshFilter meshfilter = gameObject.GetComponent<MeshFilter>();

        if (meshfilter) {
            Mesh mesh = meshfilter.sharedMesh;

            Vector3[] vertices = mesh.vertices;

            Vector2[] uv2 = new Vector2[vertices.Length];
            Vector2[] uv3 = new Vector2[vertices.Length];

            // Index k of uv2 and uv3 belongs to vertex k, and running again overwrites both sets.
            for (int k = 0; k < vertices.Length; k++) {
                uv2[k].x = vertices[k].x;
                uv2[k].y = vertices[k].y;

                uv3[k].x = vertices[k].z;
                uv3[k].y = 0.0f;
            }

            mesh.uv2 = uv2;
            mesh.uv3 = uv3;
        }
    }

	void Start1() {
		SkinnedMeshRenderer skinnerender = gameObject.GetComponent<SkinnedMeshRenderer>();

		if (skinnerender) {
			Mesh mesh = skinnerender.sharedMesh;

			Vector3[] vertices = mesh.vertices;

			Vector2[] uv2 = new Vector2[vertices.Length];
			Vector2[] uv3 = new Vector2[vertices.Length];

			for (int k = 0; k < mesh.vertices.Length; k++) {
				uv2[k].x = vertices[k].x;
				uv2[k].y = vertices[k].y;

				uv3[k].x = vertices[k].z;
				uv3[k].y = 0.0f;
			}

			mesh.uv2 = uv2;
			mesh.uv3 = uv3;
		}
	}

    void Update() {

    }
}
