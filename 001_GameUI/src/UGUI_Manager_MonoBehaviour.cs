/*
 * Forwards Unity's OnGUI and OnDestroy callbacks to an assigned UGUI_Manager, skipping drawing
 * when the screen-size check fails, and adds ImmortalBehaviour on Awake.
 */
using UnityEngine;

class UGUI_Manager_MonoBehaviour : MonoBehaviour
{
    public UGUI_Manager m_manager;

	public void Awake()
	{
        gameObject.AddComponent<ImmortalBehaviour>();
	}

    public void OnGUI()
    {
        if (!Utils.checkScreenSizeSensible())
        {
            return;
        }

        if (m_manager != null)
        {
            m_manager.OnGUI();
        }
    }

    public void OnDestroy()
    {
        if (m_manager != null)
        {
            m_manager.OnDestroy();
            // Clearing the reference makes a repeated OnDestroy skip the manager instead of
            // destroying it twice.
            m_manager = null;
        }
    }
}
