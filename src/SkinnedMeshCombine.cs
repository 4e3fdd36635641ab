/*
 * Merges the skinned meshes found under several part transforms into one mesh on a child named
 * SkinnedAvatar, bound to bones found under a shared root. CombineParts first makes sure that
 * child and its renderer exist. It then copies each part mesh, optionally bakes one blend shape
 * into it, and swaps its bind poses for the main body's ones by bone name. For each submesh it
 * collects a combine instance and the part's bones, and it also gathers each renderer's materials.
 * ClearParts removes the helper components and the combined mesh. SkinnedAvatarRenderer exposes
 * the renderer used last.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class SkinnedMeshCombine : MonoBehaviour {
    private SkinnedMeshRenderer skinnedAvatarRenderer;

    void Start() {

    }

    public SkinnedMeshRenderer SkinnedAvatarRenderer {
        get { return skinnedAvatarRenderer; }
    }

    private SkinnedMeshRenderer EnsureAvatarRenderer() {
        // An existing child with this name is reused, so repeated calls keep one avatar object;
        // its layer is matched to this object on every call.
        Transform avatarTrans = transform.Find("SkinnedAvatar");
        if (avatarTrans == null) {
            GameObject go = new GameObject("SkinnedAvatar", typeof(SkinnedMeshRenderer));
            go.transform.SetParent(transform, false);
            avatarTrans = go.transform;
        }

        avatarTrans.gameObject.layer = transform.gameObject.layer;

        SkinnedMeshRenderer avatarRenderer = avatarTrans.GetComponent<SkinnedMeshRenderer>();
        if (avatarRenderer == null) {
            // Shadow casting and receiving are turned off only here, when the renderer is added to
            // a child that lacked one.
            avatarRenderer = avatarTrans.gameObject.AddComponent<SkinnedMeshRenderer>();
            avatarRenderer.shadowCastingMode = ShadowCastingMode.Off;
            avatarRenderer.receiveShadows = false;
        }

        skinnedAvatarRenderer = avatarRenderer;

        // Replacing SkinVert and VertToUV gives fresh components whose Start runs again; since
        // Destroy takes effect at the end of the frame, the old and new copies briefly coexist.
        SkinVert sv = avatarTrans.gameObject.GetComponent<SkinVert>();
        if (sv != null) {
            Destroy(sv);
        }
        avatarTrans.gameObject.AddComponent<SkinVert>();

        VertToUV vtu = avatarTrans.gameObject.GetComponent<VertToUV>();
        if (vtu != null) {
            Destroy(vtu);
        }
        avatarTrans.gameObject.AddComponent<VertToUV>();
        return avatarRenderer;
    }

    public void ClearParts() {
        Transform avatarTrans = transform.Find("SkinnedAvatar");
        if (avatarTrans != null) {
            SkinVert sv = avatarTrans.gameObject.GetComponent<SkinVert>();
            if (sv != null) {
                Destroy(sv);
            }

            VertToUV vtu = avatarTrans.gameObject.GetComponent<VertToUV>();
            if (vtu != null) {
                Destroy(vtu);
            }

            // Bones and materials are cleared and the mesh is detached before it is destroyed,
            // since CombineParts created that mesh and nothing else refers to it.
            SkinnedMeshRenderer avatarRenderer = avatarTrans.GetComponent<SkinnedMeshRenderer>();
            if (avatarRenderer != null) {
                if (avatarRenderer.bones != null) {
                    avatarRenderer.bones = null;
                }
                if (avatarRenderer.sharedMaterials != null) {
                    avatarRenderer.materials = new Material[0];
                }
                if (avatarRenderer.sharedMesh != null) {
                    var mesh = avatarRenderer.sharedMesh;
                    avatarRenderer.sharedMesh = null;
                    GameObject.Destroy(mesh);
                }
            }
        }
    }

    /// <summary>
    /// main must carry a SkinnedMeshRenderer with a mesh, and blendShapeIndex must not be null;
    /// blendShapeIndex[s] belongs to parts[s].
    /// </summary>
    public void CombineParts(Transform root, Transform main, Transform[] parts, int[] blendShapeIndex) {
        SkinnedMeshRenderer avatarRenderer = EnsureAvatarRenderer();
        var materials = new List<Material>(5);

        var mainRenderer = main.GetComponent<SkinnedMeshRenderer>();
        // GetComponentsInChildren skips inactive children by default, and when names repeat, the
        // last transform found wins the name.
        Transform[] transforms = root.GetComponentsInChildren<Transform>();
        var transCount = transforms.Length;

        var bindposes = mainRenderer.sharedMesh.bindposes;

        var transDict = new Dictionary<string, Transform>(transCount);
        for (int i = 0; i < transCount; ++i) {
            transDict[transforms[i].name] = transforms[i];
        }

        var bones = mainRenderer.bones;
        var boneCount = bones.Length;

        // Each main bone name maps to its index, which also indexes the main mesh's bindposes.
        var boneDict = new Dictionary<string, int>(boneCount);
        for (int i = 0; i < boneCount; ++i) {
            boneDict[bones[i].name] = i;
        }

        var combinedBones = new List<Transform>(128);
        var instances = new List<CombineInstance>(16);

        for (int s = 0; s < parts.Length; s++) {
            Transform item = parts[s];
            SkinnedMeshRenderer[] smrs = item.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer smr in smrs) {
                Mesh originalMesh = smr.sharedMesh;

                Mesh newMesh = new Mesh();

                int vcount = originalMesh.vertexCount;
                var newVertices = new Vector3[vcount];
                var newNormals = new Vector3[vcount];
                var newTan = new Vector3[vcount];
                var newTangents = new Vector4[vcount];

                var newUv = new Vector2[vcount];

                // Parts past the array's end, or given a negative or out-of-range index, get no
                // blend shape; the arrays then stay zero, so adding the base data below copies it
                // unchanged.
                int blendShapeId = (blendShapeIndex.Length > s) ? blendShapeIndex[s] : -1;
                if (blendShapeId >= 0 && blendShapeId < originalMesh.blendShapeCount) {
                    originalMesh.GetBlendShapeFrameVertices(blendShapeId, 0,
                        newVertices, newNormals, newTan);
                }

                Vector4 tangentDelta;
                var vertices = originalMesh.vertices;
                var normals = originalMesh.normals;
                var tangents = originalMesh.tangents;
                var uvs = originalMesh.uv;
                // Base data is added onto the frame 0 deltas: a base vertex (0, 1, 0) with delta
                // (0, 0.1, 0) becomes (0, 1.1, 0).
                for (int i = 0; i < vcount; i++) {
                    newVertices[i] += vertices[i];
                    newNormals[i] += normals[i];

                    // newTan is a Vector3 delta, and widening it to Vector4 gives w 0, so each
                    // tangent keeps its original w.
                    tangentDelta = newTan[i];
                    // A mesh without tangents or UVs gives zeros for them.
                    newTangents[i] = (i < tangents.Length ? tangents[i] : Vector4.zero) + tangentDelta;

                    newUv[i] = i < uvs.Length ? uvs[i] : Vector2.zero;
                }
                // 32-bit indices are set before the vertices, which may number more than 65535.
                newMesh.indexFormat = originalMesh.indexFormat;
                newMesh.vertices = newVertices;
                newMesh.normals = newNormals;
                newMesh.tangents = newTangents;

                newMesh.uv = newUv;

                newMesh.boneWeights = originalMesh.boneWeights;
                newMesh.colors = originalMesh.colors;

                var partbones = smr.bones;

                var bindLen = originalMesh.bindposes.Length;

                var newBindposes = new Matrix4x4[bindLen];
                for (int m = 0; m < bindLen; m++) {
                    // Each bind pose starts as the part's own and is replaced by the main body's
                    // pose for the bone of the same name. A bone missing from either lookup is
                    // logged and keeps the part's pose. partbones needs at least bindLen entries.
                    newBindposes[m] = originalMesh.bindposes[m];

                    string boneName = partbones[m].name;

                    if (!transDict.ContainsKey(boneName)) {
                        Debug.LogError(item.name + " bone not found， " + boneName + ", body = " + root.name);
                        continue;
                    }
                    if (!boneDict.ContainsKey(boneName)) {
                        Debug.LogError(item.name + " Skinned Bone not found， " + boneName + ", body = " + root.name);
                        continue;
                    }

                    int boneIdx = boneDict[boneName];
                    newBindposes[m] = bindposes[boneIdx];
                }
                newMesh.bindposes = newBindposes;
                newMesh.subMeshCount = originalMesh.subMeshCount;

                for (var index = 0; index < originalMesh.subMeshCount; index++) {
                    newMesh.SetTriangles(originalMesh.GetTriangles(index), index);

                    newMesh.SetIndices(originalMesh.GetIndices(index), originalMesh.GetTopology(index), index);

                    // Bones are appended once per submesh instance. A part with 2 submeshes and 20
                    // bones adds 40 entries and 2 instances; with another part of 1 submesh and 30
                    // bones, the totals are 70 bones and 3 instances.
                    for (int i = 0; i < partbones.Length; i++) {
                        string boneName = partbones[i].name;

                        if (transDict.ContainsKey(boneName)) {
                            combinedBones.Add(transDict[boneName]);
                        }
                        else {
                            // The part's own bone holds the place, so later bone indices stay in step.
                            Debug.LogError("Part Mesh Error, Bone Not Found:" + boneName);
                            combinedBones.Add(partbones[i]);
                        }
                    }

                    var instance = new CombineInstance();
                    instance.mesh = newMesh;
                    instance.subMeshIndex = index;
                    instances.Add(instance);
                }

                // With mergeSubMeshes false, every instance becomes its own submesh. Materials
                // must follow the same order as instances.
                materials.AddRange(smr.sharedMaterials);
            }
        }

        // The previous combined mesh is destroyed before a new one replaces it.
        if (avatarRenderer.sharedMesh != null) {
            GameObject.Destroy(avatarRenderer.sharedMesh);
        }

        avatarRenderer.bones = combinedBones.ToArray();

        avatarRenderer.sharedMesh = new Mesh();
        // mergeSubMeshes false keeps one submesh per instance, and useMatrices false ignores
        // instance transforms, so vertices stay in each part's mesh space.
        avatarRenderer.sharedMesh.CombineMeshes(instances.ToArray(), false, false);
        avatarRenderer.materials = materials.ToArray();

        // The per-part copies are no longer needed once combined; each appears once per submesh.
        foreach (CombineInstance instance in instances) {
            // A copy's instances use submesh indices from 0 up to its submesh count, so testing
            // for 0 selects each copy once.
            if (instance.subMeshIndex == 0) {
                GameObject.Destroy(instance.mesh);
            }
        }
    }
}
