/*
 * Drives a weapon panel's four primary-stat bars: damage, range, accuracy and magazine.
 * initializeStatProgresses must run first. It pulls each injected bar, gives it its icon, a BAD
 * state and a localized name, and keys it by stat type in the shared dictionary.
 * refreshPrimaryStats then walks the given stats and finds each bar by type. It fills the green,
 * orange and red layers, picks a state icon and text, and finally stretches the glow to the number
 * of bars shown.
 */
using Gui;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WeaponUpgrades;

public class ConnectorPanelWeaponStats : Gui.ViewConnectorBase
{ 
	public Text textTitle;
	public Text textDescriptionTitle;
	public Text textDescription;
	public InjectPrefab upgradeDamage;
	public InjectPrefab upgradeRange;
	public InjectPrefab upgradeAccuracy;
	public InjectPrefab upgradeMagazine;

	public RectTransform glowEffectParent;

	public Animator animator;

	/// <summary>
	/// Filled only by initializeStatProgresses; until then every refresh throws on its first stat.
	/// </summary>
	private Dictionary<ProgressDescription.EType, ConnectorUpgradeProgressBar> m_upgradeProgresses = new Dictionary<ProgressDescription.EType, ConnectorUpgradeProgressBar>();

	public Dictionary<ProgressDescription.EType, ConnectorUpgradeProgressBar> upgradeProgresses {
		get { 
			return m_upgradeProgresses; 
		}
	}

	public void initializeStatProgresses()
	{
		// clearing the dictionary
		m_upgradeProgresses.Clear();

		// Each bar comes from an already injected prefab instance. The four blocks differ only in
		// slot, icon, text key and stat type.
		var progressDamage = upgradeDamage.injectedInstance.GetComponent<ConnectorUpgradeProgressBar>();
		progressDamage.upgradeIcon = ConnectorUpgradeProgressBar.EUpgradeIcon.DAMAGE;
		progressDamage.stateIcon = ConnectorUpgradeProgressBar.EStateIcon.BAD;
		progressDamage.textName.text = Model.Common.GetText("weapon.upgrade.stats.progress.damage");
		m_upgradeProgresses.Add(ProgressDescription.EType.PRIMARY_DAMAGE, progressDamage);

		var progressRange = upgradeRange.injectedInstance.GetComponent<ConnectorUpgradeProgressBar>();
		progressRange.upgradeIcon = ConnectorUpgradeProgressBar.EUpgradeIcon.RANGE;
		progressRange.stateIcon = ConnectorUpgradeProgressBar.EStateIcon.BAD;
		progressRange.textName.text = Model.Common.GetText("weapon.upgrade.stats.progress.range");
		m_upgradeProgresses.Add(ProgressDescription.EType.PRIMARY_RANGE, progressRange);

		var progressAccuracy = upgradeAccuracy.injectedInstance.GetComponent<ConnectorUpgradeProgressBar>();
		progressAccuracy.upgradeIcon = ConnectorUpgradeProgressBar.EUpgradeIcon.ACCURACY;
		progressAccuracy.stateIcon = ConnectorUpgradeProgressBar.EStateIcon.BAD;
		progressAccuracy.textName.text = Model.Common.GetText("weapon.upgrade.stats.progress.accuracy");
		m_upgradeProgresses.Add(ProgressDescription.EType.PRIMARY_ACCURACY, progressAccuracy);

		var progressMagazine = upgradeMagazine.injectedInstance.GetComponent<ConnectorUpgradeProgressBar>();
		progressMagazine.upgradeIcon = ConnectorUpgradeProgressBar.EUpgradeIcon.MAGAZINE;
		progressMagazine.stateIcon = ConnectorUpgradeProgressBar.EStateIcon.BAD;
		progressMagazine.textName.text = Model.Common.GetText("weapon.upgrade.stats.progress.clip");
		m_upgradeProgresses.Add(ProgressDescription.EType.PRIMARY_CLIP, progressMagazine);
	}

	/// <summary>
	/// Refreshs the primary stats. 
	/// </summary>
	/// <param name="primaryStats">Weapon stats - a list of values that refreshes this window.</param>
	/// <param name="requirementToMeet">Requirement to meet - there you can set wanted value and color progress in red.</param>
	/// <param name="showOnlyChanges">If set to <c>true</c> show only changes.</param>
	public void refreshPrimaryStats(List<ProgressDescription> primaryStats, StartNewQuest.ReqItem requirementToMeet, Locations.Region m_region, bool showOnlyChanges = false)
	{
		// Clearing every highlight first means bars absent from primaryStats stay unhighlighted.
		foreach (var primaryProgress in m_upgradeProgresses) {
			primaryProgress.Value.selected = false;
		}

		uint activeIconsCount = 0;
		for (int i = 0; i < primaryStats.Count; i++) {
			ConnectorUpgradeProgressBar progress;
			if (m_upgradeProgresses.TryGetValue(primaryStats[i].type, out progress)) {
				// A stat counts as changed when its available value exceeds its current progress;
				// the orange layer shows that available value.
				var hasChange = primaryStats[i].available > primaryStats[i].progress;
				// In changes-only mode unchanged bars hide their parent; any other bar shows it
				// again, so a later full refresh shows every bar.
				if (showOnlyChanges && !hasChange) {
					(progress.transform.parent).gameObject.SetActive(false);
				} else {
					(progress.transform.parent).gameObject.SetActive(true);
					activeIconsCount++;

					progress.progressGreen.progress = primaryStats[i].progress / primaryStats[i].regionMax;
					progress.progressRed.progress = 0;

					if (hasChange) {
						progress.progressOrange.progress = primaryStats[i].available / primaryStats[i].regionMax;
						// Highlighting applies only to full refreshes; in changes-only mode the
						// changed bars show but are not marked selected.
						progress.selected = !showOnlyChanges;
						Debug.Log("upgrade progress has been selected!");
					} else {
						progress.progressOrange.progress = 0;
						progress.selected = false;
					}

					progress.textMax.text = Model.Common.GetText("upgrade.max.level.btn") + " " + primaryStats[i].regionMax.ToString();

					// MAX wins when available has reached max. Otherwise the icon is OK only when
					// there is a requirement to meet, else EMPTY, which hides all state icons.
					if (primaryStats[i].available == primaryStats[i].max) {
						progress.stateIcon = ConnectorUpgradeProgressBar.EStateIcon.MAX;
					} else if (requirementToMeet != null) {
						progress.stateIcon = ConnectorUpgradeProgressBar.EStateIcon.OK;
					} else {
						progress.stateIcon = ConnectorUpgradeProgressBar.EStateIcon.EMPTY;
					}

					string richTextProgress = primaryStats[i].richTextProgress;
					if (requirementToMeet != null) {
						// With a requirement, the text comes from StatsHelper with its flag true;
						// the block below switches the flag to false when the stat falls short.
						richTextProgress = StatsHelper.createStringRequirementProgress(primaryStats[i].progress, primaryStats[i].max, true, primaryStats[i].available, "0");

						// changing percentaged statistics
						if (requirementToMeet.weaponRequirements.Count > 0) {
							// Only the first weapon requirement is checked, and only when it sets
							// Min or Max and targets this bar's stat type.
							if (requirementToMeet.weaponRequirements[0].cond.Min != null || requirementToMeet.weaponRequirements[0].cond.Max != null) {
								var weaponRequirement = requirementToMeet.weaponRequirements[0];

								if (primaryStats[i].type == weaponRequirement.getStatisticType()) {
									float minValue;

									// Min is used as is. A Max-only condition is turned into a
									// minimum through StatsHelper.normalizeAccuracy for the given
									// region, which is the only use of m_region here.
									if (weaponRequirement.cond.Min != null) {
										minValue = (float)weaponRequirement.cond.Min;
									} else {
										// it means that Max has value, no need to check it again
										minValue = StatsHelper.normalizeAccuracy((float)weaponRequirement.cond.Max, m_region);
									}

									// take that minValue and display it in UI, no need to check other properties from the weaponRequirement
									if (primaryStats[i].progress < minValue) {
										// The red layer marks the required minimum; with minValue
										// 40 and regionMax 80 it fills to 0.5.
										progress.progressRed.progress = minValue / primaryStats[i].regionMax;
										// oh, and change icon
										progress.stateIcon = ConnectorUpgradeProgressBar.EStateIcon.BAD;
										// let's change the text as well
										richTextProgress = StatsHelper.createStringRequirementProgress(primaryStats[i].progress, primaryStats[i].max, false, primaryStats[i].available, "0");
									}
								}
							}
						}
					}

					progress.textPoints.text = richTextProgress;
				}
			} else {
				// Any stat type not registered by initializeStatProgresses aborts the refresh with
				// an exception, and bars handled earlier keep their updates.
				throw new System.Exception("incorrect progress type for primary: " + primaryStats[i].type);
			}
		}

		if (glowEffectParent != null) {
			Vector3 scale = glowEffectParent.localScale;
			// Glow height tracks the shown bars at 0.15 plus 0.15 each, so 4 bars give 0.75 and
			// none give 0.15; x and z keep their scale.
			glowEffectParent.localScale = new Vector3(scale.x, 0.15f + 0.15f * activeIconsCount, scale.z);
		}
	}
}
