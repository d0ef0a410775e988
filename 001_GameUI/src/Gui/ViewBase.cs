/*
 * Wraps one GUI GameObject together with its typed connector component. It either instantiates a
 * prefab through the game's prefab manager from a resources path or an asset bundle path, or
 * adopts an instance or connector that already exists. Subclasses reach their widgets through
 * connector, show or hide the object through visible, and call dispose to destroy it. The dispose
 * overrides shown here release their own resources before calling this one.
 */
using UnityEngine;

namespace Gui
{
    public class ViewBase<T> : IViewBase where T: ViewConnectorBase
	{	
		#region members
		private GameObject m_view;
	    private T m_connector;
        #endregion

		#region Constructor
		public ViewBase(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null)
		{
            m_view = Model.GameContext.Get.guiPrefabsManager.instantiateGuiFromResources(prefabPath, parentTransform, sortLayer);
            m_connector = m_view.GetComponent<T>();

            // A prefab without a T component still yields a view, but connector stays null, so
            // subclass constructors that touch connector will fail.
            if (m_connector == null)
            {
                Log.Warning("Missing connector component for " + this.GetType().ToString());
            }
		}

	    public ViewBase(T readyConnector)
	    {
	        m_view = readyConnector.gameObject;
	        m_connector = readyConnector;
	    }

	    /// <summary>
	    /// Unlike the two prefab constructors, this one logs no warning when T is missing.
	    /// </summary>
	    public ViewBase(GameObject instance)
	    {
            m_view = instance;
            m_connector = instance.GetComponent<T>();

	    }

        public ViewBase(PathInAssetBundle prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null)
        {
            m_view = Model.GameContext.Get.guiPrefabsManager.instantiateGuiFromBundle(prefabPath, parentTransform, sortLayer);
            m_connector = m_view.GetComponent<T>();
            
            if (m_connector == null)
            {
                Log.Warning("Missing connector type for " + this.GetType().ToString());
            }
        }
        #endregion

        #region Accessors
        public GameObject view
		{
			get {
				return m_view;
			}
		}

        public T connector
		{
			get {
				return m_connector;
			}
		}

		public virtual void dispose()
		{
			Utils.destroySmart(ref m_view);
		}

		public virtual bool visible
		{
			get 
			{
				// Reports false once the view object is gone, without logging.
				return m_view != null && m_view.activeSelf;
			}

			set 
			{
				if (m_view != null)
				{
					m_view.SetActive(value);
				} 
				else
				{
                    Log.Warning("m_view is null!");
				}
			}
		}
        #endregion
    }
    
}
