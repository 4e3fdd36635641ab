// Stand-in for the Unity engine (Camera): plain, nothing is drawn; the projection math is real.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;

        // The first enabled camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (var cam in FindObjectsOfType<Camera>())
                    if (cam.isActiveAndEnabled && cam.CompareTag("MainCamera")) return cam;
                return null;
            }
        }

        public float aspect { get { return Screen.width / (float)Screen.height; } }

        // View space looks down -z, as in the engine.
        public Matrix4x4 worldToCameraMatrix
        {
            get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse; }
        }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
                float h = orthographicSize, w = h * aspect;
                return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
            }
        }

        // Screen pixels (bottom-left origin) and z, the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var view = worldToCameraMatrix.MultiplyPoint3x4(position);
            var clip = projectionMatrix * new Vector4(view.x, view.y, view.z, 1f);
            return new Vector3((clip.x / clip.w + 1f) * 0.5f * Screen.width, (clip.y / clip.w + 1f) * 0.5f * Screen.height, -view.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float nx = position.x / Screen.width * 2f - 1f, ny = position.y / Screen.height * 2f - 1f;
            float halfH = orthographic ? orthographicSize : position.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            var local = new Vector3(nx * halfH * aspect, ny * halfH, position.z);
            return transform.position + transform.rotation * local;
        }

        // From the near plane through the screen point.
        public Ray ScreenPointToRay(Vector3 position)
        {
            var origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            var direction = orthographic ? transform.forward : origin - transform.position;
            return new Ray(origin, direction);
        }
    }
}
