/*
 * Toggles the visuals of one upgrade entry: topLevel swaps the buy button for the max image, and
 * selected and suggested switch their whole object groups on or off.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

public class ConnectorBuyUpgrade : ViewConnectorBase
{
	public SpriteFromBundleLoader spriteItem;
	public Text textLevel;
	public Button buttonBuy;
	public Image imageMax;

	public GameObject[] itemSelected;
	public GameObject[] itemSuggested;

	/// <summary>
	/// These false defaults reach the scene objects only once the matching setter runs.
	/// </summary>
	private bool m_topLevel = false;
	private bool m_selected = false;
	private bool m_suggested = false;

	public SimpleClickHandler click;

	public bool topLevel {
		get { return m_topLevel; }
		set {
			m_topLevel = value;
			buttonBuy.gameObject.SetActive(!topLevel);
			imageMax.gameObject.SetActive(topLevel);
		}
	}

	public bool selected {
		get { return m_selected; }
		set {
			m_selected = value;
			foreach (GameObject go in itemSelected) {
				go.SetActive(m_selected);
			}
		}
	}

	public bool suggested {
		get { return m_suggested; }
		set {
			m_suggested = value;
			foreach (GameObject go in itemSuggested) {
				go.SetActive(m_suggested);
			}
		}
	}
}
