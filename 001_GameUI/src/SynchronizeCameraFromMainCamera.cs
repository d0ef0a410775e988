/*
 * Copies the main camera's view matrix onto this object's camera just before it renders, so both
 * cameras share one viewpoint each frame.
 */
using UnityEngine;
using Model;

public class SynchronizeCameraFromMainCamera : MonoBehaviour
{
    private Camera m_camera;

    private void Start()
    {
        m_camera = GetComponent<Camera>();
    }

    private void OnPreRender()
    {
        m_camera.worldToCameraMatrix = StartGame.Get.MainCamera.GetComponent<Camera>().worldToCameraMatrix;
    }
}
