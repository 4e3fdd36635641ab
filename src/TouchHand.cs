/*
 * Moves a hand object over surfaces on dogLayer under the mouse while touchMode is On. Each frame
 * three rays are cast around the cursor. When all hit, the hand sits at the first hit point and
 * faces along a smoothed normal of the triangle the hits form. When none hit, it floats
 * defaultDistance in front of the camera at a fixed angle; when only some hit, it stays where it
 * was. SetTouchActive switches the mode and shows or hides the hand, and OnDrawGizmos draws the
 * rays and the normal.
 */
using UnityEngine;

public class TouchHand : MonoBehaviour
{
    public GameObject handPrefab;
    public TouchMode touchMode;
    public float defaultDistance;
    public float rayDeltaDistance;
    public float smoothTime;
    public Camera mainCamera;
    public LayerMask dogLayer;
   
	private Vector3 refFactor;
    private Vector3 handPosition;
    private Vector3 handNormal;
    private Ray ray1, ray2, ray3;

	public void SetTouchActive(TouchMode mode)	{
		touchMode = mode;
		// The hand is hidden for every mode other than On.
		if (handPrefab) handPrefab.SetActive(touchMode == TouchMode.On);
	}

    void Update()
    {
        if (touchMode == TouchMode.Off)
        {
            return; 
        }
        if (touchMode == TouchMode.On)
        {
            // Offsets are in screen pixels scaled by rayDeltaDistance: at 20 they are (11.54,
            // -10), (-11.54, -10) and (0, 20), two below the cursor and one above. These rays use
            // Camera.main, while the fallback below uses the mainCamera field.
            ray1 = Camera.main.ScreenPointToRay(Input.mousePosition + new Vector3( 0.577f * rayDeltaDistance, -0.5f * rayDeltaDistance, 0));
            ray2 = Camera.main.ScreenPointToRay(Input.mousePosition + new Vector3(-0.577f * rayDeltaDistance, -0.5f * rayDeltaDistance, 0));
            ray3 = Camera.main.ScreenPointToRay(Input.mousePosition + new Vector3( 0.000f * rayDeltaDistance, 1.0f * rayDeltaDistance, 0));

            RaycastHit hit1, hit2, hit3;
            // With &&, a miss skips the later casts, so all three are cast only when the earlier
            // ones hit.
            if (Physics.Raycast(ray1, out hit1, Mathf.Infinity, dogLayer) &&
                Physics.Raycast(ray2, out hit2, Mathf.Infinity, dogLayer) &&
                Physics.Raycast(ray3, out hit3, Mathf.Infinity, dogLayer))
            {
                handPosition = hit1.point;
                // The normal's sign follows the order of A and B in the cross product; swapping
                // them turns the hand to face the other way.
                Vector3 A = hit3.point - hit1.point;
                Vector3 B = hit3.point - hit2.point;
                float nx = Vector3.Normalize(Vector3.Cross(A, B)).x;
                float ny = Vector3.Normalize(Vector3.Cross(A, B)).y;
                float nz = Vector3.Normalize(Vector3.Cross(A, B)).z;

                // Each component eases toward the new normal over about smoothTime seconds, with
                // refFactor holding the velocities between frames; handNormal starts at zero and
                // is not renormalized.
                float xSmooth = Mathf.SmoothDamp(handNormal.x, nx, ref refFactor.x, smoothTime);
                float ySmooth = Mathf.SmoothDamp(handNormal.y, ny, ref refFactor.y, smoothTime);
                float zSmooth = Mathf.SmoothDamp(handNormal.z, nz, ref refFactor.z, smoothTime);

                handNormal = new Vector3(xSmooth, ySmooth, zSmooth);
                handPrefab.transform.position = hit1.point;
                handPrefab.transform.rotation = Quaternion.LookRotation(handNormal);
            }
            else if (!Physics.Raycast(ray1, out hit1, Mathf.Infinity, dogLayer) &&
                !Physics.Raycast(ray2, out hit2, Mathf.Infinity, dogLayer) &&
                !Physics.Raycast(ray3, out hit3, Mathf.Infinity, dogLayer))
            {
                // mousePosition has z 0, so adding defaultDistance puts the point that far from
                // the camera.
                handPrefab.transform.position = mainCamera.ScreenToWorldPoint(Input.mousePosition + new Vector3(0, 0, defaultDistance));
                handPrefab.transform.rotation = Quaternion.Euler(new Vector3(-30, 90, 0));
            }
        }
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawRay(Camera.main.ScreenPointToRay(Input.mousePosition + new Vector3( 0.577f * rayDeltaDistance, -0.5f * rayDeltaDistance, 0 )));
        Gizmos.DrawRay(Camera.main.ScreenPointToRay(Input.mousePosition + new Vector3(-0.577f * rayDeltaDistance, -0.5f * rayDeltaDistance, 0 )));
        Gizmos.DrawRay(Camera.main.ScreenPointToRay(Input.mousePosition + new Vector3( 0.000f * rayDeltaDistance,  1.0f * rayDeltaDistance, 0 )));
        Gizmos.color = Color.yellow;
        // handPosition and handNormal keep the last full hit, so the yellow ray stays there while
        // the rays miss.
        Gizmos.DrawRay(handPosition, handNormal);
    }
}
