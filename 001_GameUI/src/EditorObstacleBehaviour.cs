/*
 * In the Scene view, draws a red box around this object's collider bounds, solid or as a wire
 * frame, with its height padded by 50 units split evenly above and below. Nothing is drawn without
 * a collider.
 */
using UnityEngine;

public class EditorObstacleBehaviour : MonoBehaviour
{
    public bool wireFrame = false;

    private void OnDrawGizmos()
    {
        if (GetComponent<Collider>() != null)
        {
            Gizmos.color = Color.red;

            if (wireFrame)
            {
                Gizmos.DrawWireCube(GetComponent<Collider>().bounds.center, GetComponent<Collider>().bounds.size + new Vector3(0f, 50f));
            }
            else
            {
                Gizmos.DrawCube(GetComponent<Collider>().bounds.center, GetComponent<Collider>().bounds.size + new Vector3(0f, 50f));
            }
        }
    }
}
