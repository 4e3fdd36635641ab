/*
 * Moves an orthographic camera to the given coordinates divided by 100 and sets its size, scaled
 * by screen width, Zone and the camera's aspect.
 */
using UnityEngine;
using LuaInterface;

public class CameraZone : MonoBehaviour {
	public Vector3 Zone=new Vector3(2.2f,2.2f,0);//长宽比
	public Camera camera;
	public bool Enabled=true;
	public bool Reset=true;
	public void MoveCamera(float x,float y,float size)
	{
		var sz = 20.0f / Screen.width;
		sz *= Zone.x;
		float s2=camera.aspect/(Zone.x/ Zone.y );
		camera.transform.position = new Vector3(x / 100.0f, y / 100.0f, camera.transform.position.z);
		camera.orthographicSize = sz* size*s2;
	}
}
