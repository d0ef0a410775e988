/*
 * Holds the scene references for the ranking screen and runs two pieces of its UI: the four tab
 * toggles, and the collapsible panel of rank, country and time combo boxes. A toggle that becomes
 * selected reports its tab through the onTabChange delegate, which the owning view assigns and
 * which must be set before any toggle changes value. toggle and instantToggle set the opened flag,
 * and the combo boxes and dropdown background follow at once. Update then moves the panel's
 * minHeight toward the open or closed height each frame along the toggleAnim curve.
 */
using System.Linq;
using Rankings;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
	public class ConnectorRankingHeader : ViewConnectorBase
	{
	}

	public class ConnectorRanking : ViewConnectorBase
	{
		public Toggle animalsToggle;
		public Toggle mainToggle;
		public Toggle locationToggle;
		public Toggle duelsToggle;
		public ToggleGroup toggleGroup;
		public LayoutElement combosPanel;
		public Sprite dropdownBgActive;
		public Sprite dropdownBgNormal;
		public Image dropdownBg;
		public AnimationCurve toggleAnim;
		public float transitionTime;
		public InjectPrefab country;
		public InjectPrefab rank;
		public InjectPrefab time;
		public Button toggleBtn;
		public RectTransform content;

		public MainRankingTab mainTab;
		public EloRankingTab eloTab;
		public MainLocationRankingTab mainLocationTab;
		public MainAnimalRankingTab mainAnimalTab;
		public AnimalRankingTab animalsTab;
		public LocationRankingTab locationsTab;

		public RectTransform header;
		public RectTransform body;
		public OnTabChange onTabChange;
		public delegate void OnTabChange(ViewRanking.ETab filter);

		/// <summary>
		/// Animation position, 0 for closed and 1 for open; it is passed through toggleAnim before
		/// it becomes a height.
		/// </summary>
		private float comboPerc;
		private bool opened;

		private void Start()
		{
			toggleBtn.onClick.AddListener(onToggleComboPanel);

			// Listeners are wired only while the header is shown, so with a hidden header the tab
			// toggles report nothing; animalsToggle is forced on first so the group and its
			// animator start with it selected.
			if (header.gameObject.activeSelf)
			{
				animalsToggle.isOn = true;
				toggleGroup.NotifyToggleOn(animalsToggle);
				animalsToggle.animator.SetBool("Selected", true);

				animalsToggle.onValueChanged.AddListener(onAnimalsTab);
				mainToggle.onValueChanged.AddListener(onMainTab);
				locationToggle.onValueChanged.AddListener(onLocationTab);
				duelsToggle.onValueChanged.AddListener(onEloTab);
			}
		}

		private void onEloTab(bool selected)
		{
			// The delegate is called only on selection; the toggle that loses selection just
			// updates its animation.
			if (selected)
			{
				onTabChange(ViewRanking.ETab.ELO);
			}
			runToggleAnim(duelsToggle, selected);
		}

		private void onAnimalsTab(bool selected)
		{
			if (selected)
			{
				onTabChange(ViewRanking.ETab.MAIN_ANIMALS);
			}
			runToggleAnim(animalsToggle, selected);
		}

		private void onMainTab(bool selected)
		{
			if (selected)
			{
				onTabChange(ViewRanking.ETab.BEST_HUNTER);
			}
			runToggleAnim(mainToggle, selected);
		}

		private void onLocationTab(bool selected)
		{
			if (selected)
			{
				onTabChange(ViewRanking.ETab.MAIN_LOCATION);
			}
			runToggleAnim(locationToggle, selected);
		}

		private void runToggleAnim(Toggle toggle, bool selected)
		{
			toggle.animator.SetBool("Selected", selected);
		}

		private void OnEnable()
		{
			// Re-syncs each animator's Selected flag with its toggle, which may have changed while
			// the object was disabled, then snaps the panel closed.
			runToggleAnim(duelsToggle, duelsToggle.isOn);
			runToggleAnim(mainToggle, mainToggle.isOn);
			runToggleAnim(animalsToggle, animalsToggle.isOn);
			runToggleAnim(locationToggle, locationToggle.isOn);

			instantToggle(false);
		}

		private void OnDisable()
		{
		}

		public void instantToggle(bool isOpened)
		{
			opened = isOpened;
			comboPerc = isOpened ? 1 : 0;
			setCombosHeight(comboPerc);
			updateComboPanel(true);
		}

		private void Update()
		{
			float h = targetHeight() - combosPanel.minHeight;
			// Stops once the panel is within 0.1 of the target height, so a settled panel does no
			// work per frame.
			if (Mathf.Abs(h) < 0.1) return;

			// change animation position
			float delta = Time.unscaledDeltaTime / transitionTime * ((h > 0) ? 1.0f : -1.0f);
			comboPerc += delta;

			// set panel height
			float val = Mathf.Clamp(toggleAnim.Evaluate(comboPerc), 0, 1);
			setCombosHeight(val);
		}

		private void setCombosHeight(float perc)
		{
			float min = comboMinHeight();
			// Linear blend between the closed and open heights: with min 40, max 200 and perc 0.5
			// the panel gets 120.
			combosPanel.minHeight = (comboMaxHeight() - min) * perc + min;
		}

		/// <summary>
		/// Each access looks the component up again on the injected instance.
		/// </summary>
		public ComboBox countryComboBox => country.injectedInstance.GetComponent<ComboBox>();
		public ComboBox rankComboBox => rank.injectedInstance.GetComponent<ComboBox>();
		public ComboBox timeComboBox => time.injectedInstance.GetComponent<ComboBox>();

		private float targetHeight()
		{
			return opened ? comboMaxHeight() : comboMinHeight();
		}

		private float comboMaxHeight()
		{
			RectTransform t = rank.transform as RectTransform;
			// Tallest of the three combo boxes plus the rank holder's insets: max heights 180, 120
			// and 150 with offsetMax.y -10 and offsetMin.y 10 give 180 + 10 + 10 = 200.
			return Mathf.Max(countryComboBox.maxHeight(), Mathf.Max(rankComboBox.maxHeight(), timeComboBox.maxHeight())) - t.offsetMax.y + t.offsetMin.y;
		}

		private float comboMinHeight()
		{
			RectTransform t = rank.transform as RectTransform;
			return rankComboBox.minHeight() - t.offsetMax.y + t.offsetMin.y;
		}

		private void updateComboPanel(bool instant)
		{
			// With instant true the combo boxes skip their own transition.
			rankComboBox.toggle(opened, instant);
			countryComboBox.toggle(opened, instant);
			timeComboBox.toggle(opened, instant);

			dropdownBg.sprite = opened ? dropdownBgActive : dropdownBgNormal;
		}

		public void toggle(bool isOpened)
		{
			opened = isOpened;
			updateComboPanel(false);
		}

		public void onToggleComboPanel()
		{
			// Flips the state; the panel height follows over the next frames in Update.
			toggle(!opened);
		}
	}
}
