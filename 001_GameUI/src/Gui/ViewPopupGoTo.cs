using UnityEngine.Events;

namespace Gui
{
	/// <summary>
	/// A popup with a title, a description and one button leading somewhere (the popup's green
	/// button); ViewPopupGoToSimple is its plain layout.
	/// </summary>
	public class ViewPopupGoTo : ViewBase<ViewConnectorPopup>, IViewPopupGoTo
	{
		public ViewPopupGoTo() : this("GUI/PopupGoTo/PopupGoTo")
		{
		}

		protected ViewPopupGoTo(string prefabPath) : base(prefabPath, GuiUtils.SortLayer.POPUP)
		{
		}

		public string title
		{
			get { return connector.textTitle.text; }
			set { connector.textTitle.text = value; }
		}

		public string description
		{
			get { return connector.textDescription.text; }
			set { connector.textDescription.text = value; }
		}

		public string textOnButton
		{
			get { return connector.textButtonGreen.text; }
			set { connector.textButtonGreen.text = value; }
		}

		public void addButtonListener(UnityAction listener)
		{
			connector.buttonGreen.onClick.AddListener(listener);
		}

		public void removeButtonListener(UnityAction listener)
		{
			connector.buttonGreen.onClick.RemoveListener(listener);
		}
	}

	public class ViewPopupGoToSimple : ViewPopupGoTo
	{
		public ViewPopupGoToSimple() : base("GUI/PopupGoTo/PopupGoToSimple")
		{
		}
	}
}
