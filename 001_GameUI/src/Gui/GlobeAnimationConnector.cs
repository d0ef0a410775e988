/*
 * Exposes a single globe GameObject reference assigned in the Inspector.
 */
using UnityEngine;

namespace Gui
{
    public class GlobeAnimationConnector : MonoBehaviour
    {
        public GameObject globe;
    }
}
