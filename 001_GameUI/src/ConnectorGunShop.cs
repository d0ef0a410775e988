/*
 * Gathers the gun shop screen's widgets and turns a weapon state into panel visibility. Setting
 * weaponState shows the panels that match it: lock panels, buy panel, upgrade panel or weapon
 * parts, with the name text centred only while locked. Drag events on the screen go to whatever
 * listener is stored in m_dragActionListener, tagged begin, continue or end and carrying the
 * pointer's screen position.
 */
using Gui;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ConnectorGunShop : ViewConnectorBase, IBeginDragHandler, IEndDragHandler, IDragHandler
{
	public GameObject header;
	public GameObject bgRegionName;
	public Text textRegionName;
	public HorizontalLayoutGroup panelRegions;
	public ConnectorPanelWeaponStats panelWeaponStats;
	public Text textWeaponName;
	public GameObject boxWeaponUpgrade;
	public Text textSubTitle;
	public Text textLockReason;
	public Text textLockReasonLevel;
	public Text textLockExp;
	public Button unlockButton;

	public Text textBuyForGoldText;
	public Text textBuyForGoldTextOld;
	public Text textBuyForSilverText;

	public InjectPrefab[] buttonsUpgrade;
	public Image[] imagesWeaponStars;
	public ConnectorBuyWeapon buttonBuySilver;
	public ConnectorBuyWeapon buttonBuyGold;
	public Button joinWeaponPartsBtn;

	public RectTransform panelLock;
	public RectTransform panelLockLevel;
	public RectTransform panelBuy;
	public RectTransform panelUpgrade;

	public Button buttonPrevious;
	public Button buttonNext;
	public Button buttonInfo;

	public Text textWeaponDescription;

	public InjectPrefab throbber;

	public Animator upgradesBarFlashAnimator;
	public Animator wholeScreenFlashAnimator;
	public Animator lensAnimator;
	public Animator lensOutAnimator;
	public Animator gunAnimator;

	public InjectPrefab perksList;
	public RectTransform perksEnterPanel;
	public InjectPrefab[] randomPerks;

	public GameObject weaponPanel;

	public Button allPerksButton;
	public InjectPrefab allPerks;
	public InjectPrefab weaponParts;

	public WeaponAnimationController weaponAnimationController;
	public WeaponBackgroundAnimationController weaponBackgroundAnimationController;
	public SimpleClickHandler animationStopHandler;

	public enum EDragAction
	{
		BEGIN = 0,
		CONTINUE = 1,
		END = 2,
	}

	/// <summary>
	/// Receives the drag phase and the pointer position in screen pixels.
	/// </summary>
	public delegate void OnDragAction(EDragAction action, Vector2 position);

	/// <summary>
	/// Shows the first n star images and hides the rest. For 5 images and n = 3, indices 0 to 2
	/// show; n of 0 or less hides all, and n above the count shows all.
	/// </summary>
	public void showStars(int n)
	{
		for (int i = 0; i < imagesWeaponStars.Length; i++) {
			imagesWeaponStars[i].gameObject.SetActive(i < n);
		}
	}

	public ConnectorPerksList getPerksList()
	{
		// The perks list prefab must already be injected, since the component is read from its
		// instance.
		return perksList.injectedInstance.GetComponent<ConnectorPerksList>();
	}

	public enum EWeaponState
	{
		LOCKED,
		LOCKED_EXP,
		PURCHASABLE,
		UPGRADABLE,
		INCOMPLETE,
		COMPLETE
	}

	public EWeaponState weaponState {
		get { return m_weaponState; }
		set {
			m_weaponState = value;

			// The two lock states each have their own panel, and both hide the upgrade box.
			panelLockLevel.gameObject.SetActive(m_weaponState == EWeaponState.LOCKED_EXP);
			panelLock.gameObject.SetActive(m_weaponState == EWeaponState.LOCKED);
			boxWeaponUpgrade.gameObject.SetActive(m_weaponState != EWeaponState.LOCKED && m_weaponState != EWeaponState.LOCKED_EXP);
			textWeaponName.alignment = (m_weaponState == EWeaponState.LOCKED || m_weaponState == EWeaponState.LOCKED_EXP ? TextAnchor.MiddleCenter : TextAnchor.MiddleLeft);
			panelBuy.gameObject.SetActive(m_weaponState == EWeaponState.PURCHASABLE);
			panelUpgrade.gameObject.SetActive(m_weaponState == EWeaponState.UPGRADABLE);
			weaponParts.gameObject.SetActive(m_weaponState == EWeaponState.INCOMPLETE || weaponState == EWeaponState.COMPLETE);

			// The info button is for INCOMPLETE only and the join-parts button for COMPLETE only,
			// so at most one of them shows.
			buttonInfo.gameObject.SetActive(m_weaponState == EWeaponState.INCOMPLETE);
			joinWeaponPartsBtn.gameObject.SetActive(weaponState == EWeaponState.COMPLETE);
		}
	}


	private EWeaponState m_weaponState;

	public OnDragAction m_dragActionListener;

	public void OnBeginDrag(PointerEventData eventData)
	{
		// Without a listener the drag is dropped; the same check guards continue and end.
		if (m_dragActionListener != null) {
			m_dragActionListener(EDragAction.BEGIN, eventData.position);
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (m_dragActionListener != null) {
			m_dragActionListener(EDragAction.CONTINUE, eventData.position);
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		if (m_dragActionListener != null) {
			m_dragActionListener(EDragAction.END, eventData.position);
		}
	}
}
