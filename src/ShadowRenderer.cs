/*
 * Builds the 4x4 matrix that flattens geometry onto a plane for planar shadows, cast either from a
 * light direction or from a light point. The second overload uses the static vector set through
 * LightDir, which every caller shares and which is the zero vector until it is set.
 */
using UnityEngine;

public class ShadowRenderer : MonoBehaviour {
	private static Vector3 _globalLightDir;
	public static Vector3 LightDir {
		set { _globalLightDir = value;}
	}

	/// <summary>
    /// 创建投射矩阵用于shader输入
    /// </summary>
    /// <param name="planeNormal">投射物法线</param>
    /// <param name="D">投射点到坐标的高度</param>
    /// <param name="lightDir">光方向</param>
    /// <param name="pointFlag">计算点还是方向，0为方向，1为点</param>
    public static Matrix4x4 UpdateShadowMatrix(Vector3 planeNormal, float D, Vector3 lightDir ,float pointFlag) {
        // The plane holds the points p with dot(planeNormal, p) + D = 0. With pointFlag 0 the
        // matrix projects along lightDir and the result's w is dist; with 1, lightDir acts as the
        // light's position and w varies per point, so results need dividing by w. Example: normal
        // (0,1,0), D 0, lightDir (0,1,0), flag 0 maps (x,y,z,1) to (x,0,z,1). If lightDir lies
        // parallel to the plane, dist is 0.
        Matrix4x4 shadowMatrix = Matrix4x4.identity;
        float dist = Vector3.Dot(planeNormal, lightDir);
        shadowMatrix[0, 0] = dist + D* pointFlag - planeNormal.x * lightDir.x;
        shadowMatrix[0, 1] =  -planeNormal.y * lightDir.x;
        shadowMatrix[0, 2] =  -planeNormal.z * lightDir.x;
        shadowMatrix[0, 3] =  - D * lightDir.x;

        shadowMatrix[1, 0] =  - planeNormal.x * lightDir.y;
        shadowMatrix[1, 1] = dist + D * pointFlag - planeNormal.y * lightDir.y;
        shadowMatrix[1, 2] =  -planeNormal.z * lightDir.y;
        shadowMatrix[1, 3] =  - D * lightDir.y;

        shadowMatrix[2, 0] =  -planeNormal.x * lightDir.z;
        shadowMatrix[2, 1] =  -planeNormal.y * lightDir.z;
        shadowMatrix[2, 2] = dist + D * pointFlag - planeNormal.z * lightDir.z;
        shadowMatrix[2, 3] =  -D * lightDir.z;

        shadowMatrix[3, 0] =  - planeNormal.x * pointFlag;
        shadowMatrix[3, 1] =  -planeNormal.y * pointFlag;
        shadowMatrix[3, 2] =  -planeNormal.z * pointFlag;
        shadowMatrix[3, 3] = dist ;
        return shadowMatrix;
    }

    public static Matrix4x4 UpdateShadowMatrix(Vector3 planeNormal, float D, float pointFlag) {
        return  UpdateShadowMatrix(planeNormal, D, _globalLightDir, pointFlag);
    }
}
