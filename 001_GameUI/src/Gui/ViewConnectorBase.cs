/*
 * Empty base component that marks a view's connector, with only one allowed per GameObject.
 */
using UnityEngine;

namespace Gui
{
    [DisallowMultipleComponent]
	public class ViewConnectorBase : MonoBehaviour
    {
      
    }
    
}
