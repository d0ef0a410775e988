namespace Gui
{
	/// <summary>
	/// An on/off switch of two buttons: buttonOn shows while it is on, buttonOff while it is off.
	/// A click on the shown button flips it and hands the new value to the toggle listener.
	/// </summary>
	public class ViewSliderCheckbox : ViewBase<ViewConnectorSliderCheckbox>
	{
		public delegate void OnToggle(bool isOn);

		private bool m_isOn;
		private OnToggle m_onToggle;

		public ViewSliderCheckbox(ViewConnectorSliderCheckbox readyConnector, bool isOn, OnToggle onToggle)
			: base(readyConnector)
		{
			m_onToggle = onToggle;
			connector.buttonOn.onClick.AddListener(() => setOn(false));
			connector.buttonOff.onClick.AddListener(() => setOn(true));
			show(isOn);
		}

		public bool isOn
		{
			get { return m_isOn; }
		}

		private void setOn(bool isOn)
		{
			show(isOn);
			if (m_onToggle != null)
			{
				m_onToggle(isOn);
			}
		}

		private void show(bool isOn)
		{
			m_isOn = isOn;
			connector.buttonOn.gameObject.SetActive(isOn);
			connector.buttonOff.gameObject.SetActive(!isOn);
		}
	}
}
