/*
 * Displays one stat bar: three ImageProgress layers, a name, points and max text, and icons. Its
 * setters keep exactly one stat icon and at most one state icon visible.
 */
using Gui;
using UnityEngine;
using UnityEngine.UI;

public class ConnectorUpgradeProgressBar : ViewConnectorBase
{
	public Text textName;
	public Text textPoints;
	public Text textMax;
	public Image iconDamage;
	public Image iconRange;
	public Image iconAccuracy;
	public Image iconMagazine;

	public ImageProgress progressGreen;
	public ImageProgress progressRed;
	public ImageProgress progressOrange;

	public Image iconSelected;

	public Animator greenFlashAnimator;

	public enum EUpgradeIcon
	{
		DAMAGE,
		RANGE,
		ACCURACY,
		MAGAZINE
	}

	private EUpgradeIcon m_upgradeIcon;

	public EUpgradeIcon upgradeIcon {
		get { return m_upgradeIcon; }
		set { 
			m_upgradeIcon = value; 

			// Each setter switches every icon it owns, so one assignment fully replaces the
			// previous choice.
			iconDamage.gameObject.SetActive(m_upgradeIcon == EUpgradeIcon.DAMAGE);
			iconRange.gameObject.SetActive(m_upgradeIcon == EUpgradeIcon.RANGE);
			iconAccuracy.gameObject.SetActive(m_upgradeIcon == EUpgradeIcon.ACCURACY);
			iconMagazine.gameObject.SetActive(m_upgradeIcon == EUpgradeIcon.MAGAZINE);
		}
	}

	public enum EStateIcon
	{
		BAD,
		OK,
		MAX,
		EMPTY
	}

	public Image iconOK;
	public Image iconBAD;
	public Image iconMAX;

	private EStateIcon m_stateIcon;

	public EStateIcon stateIcon {
		get { return m_stateIcon; }
		set { 
			m_stateIcon = value; 

			// EMPTY has no icon of its own, so it hides OK, BAD and MAX.
			iconOK.gameObject.SetActive(m_stateIcon == EStateIcon.OK);
			iconBAD.gameObject.SetActive(m_stateIcon == EStateIcon.BAD);
			iconMAX.gameObject.SetActive(m_stateIcon == EStateIcon.MAX);
		}
	}

	private bool m_selected;

	public bool selected {
		get { return m_selected; }
		set { 
			m_selected = value;

			// The selection marker follows the flag directly.
			iconSelected.gameObject.SetActive(value);
		}
	}
}
