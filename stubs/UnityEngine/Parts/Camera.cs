// Stand-in for Unity's Camera: Camera.main is the first active, enabled camera tagged "MainCamera". Renders nothing.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var camera in FindObjectsOfType<Camera>())
                    if (camera.isActiveAndEnabled && camera.tag == "MainCamera")
                        return camera;
                return null;
            }
        }
    }
}
