/*
 * At Start, seeds the sibling MouseLook with the object's current rotation; Update does nothing.
 */
using UnityEngine;

public class TrivialMouseLookBehaviour : MonoBehaviour
{
  MouseLook m_mouseLook;

  void Start()
  {
    m_mouseLook = GetComponent<MouseLook>();
    m_mouseLook.SetRotation(transform, transform.rotation);
  }

  void Update()
  {
  }

}
