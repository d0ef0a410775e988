using System.Collections.Generic;
using UnityEngine;
using ClientConnection.EnumTypes;
using Model;

namespace Items
{
	/// <summary>
	/// A weapon: its statistics, its ammunition and its place in a region's gun shop.
	/// </summary>
	public class Weapon : Item
	{
		public class AimingInfo
		{
			public MinMax accuracy;
			public float incOnMove;
			public float max2minTime;
		}

		public class AimingShakeInfo
		{
			public float speed;
			public float deviation;
		}

		public class RangeInfo
		{
			public MinMax range;
			public float rangeMaxFactor;
		}

		public int stars = 1;
		public int buttonStyle;

		public Dictionary<ShootingTarget, MinMax> damages = new Dictionary<ShootingTarget, MinMax>();
		public float Loudness;
		public uint AmmoCapacity;
		public float ReloadTimeExtra;
		public float spreadAngle;

		public float ShotShakeTime;
		public float ShotShakeBackFactor;
		public float ShotShakeHeight;

		public AimingInfo aimingInfo = new AimingInfo();
		public AimingShakeInfo aimingShakeInfo = new AimingShakeInfo();
		public RangeInfo rangeInfo = new RangeInfo();

		/// <summary>
		/// Fields of view when aiming, smallest first.
		/// </summary>
		public List<float> aimingFieldsOfView = new List<float>();

		/// <summary>
		/// The built-in scope of a sniper weapon; null for others.
		/// </summary>
		public Scope sniper;

		public Locations.Region region;

		/// <summary>
		/// Null when the weapon may hunt every species.
		/// </summary>
		public List<Animals.Species> AllowedSpecies;

		public List<Ammo> allowedAmmo = new List<Ammo>();

		/// <summary>
		/// The ammunition the weapon never runs out of.
		/// </summary>
		public Ammo infiniteAmmo;

		/// <summary>
		/// The parts collected to get the weapon, by type; null when it has none.
		/// </summary>
		public Dictionary<string, WeaponPart> weaponParts;

		public BulletTimeSoundOptional bulletTimeSound = new BulletTimeSoundOptional();

		/// <summary>
		/// The weapon as the gun shop shows it: the same bundle, loaded on its own.
		/// </summary>
		public Item shopRepresentation;

		private Sprite m_zoomSprite;

		/// <summary>
		/// Seconds the kick takes to come back down.
		/// </summary>
		public float ShotShakeTimeBack
		{
			get { return ShotShakeTime * ShotShakeBackFactor; }
		}

		/// <summary>
		/// Seconds of the whole kick, up and down.
		/// </summary>
		public float ShotShakeTimeWhole
		{
			get { return ShotShakeTime + ShotShakeTimeBack; }
		}

		/// <summary>
		/// The smallest field of view when aiming (the list is sorted).
		/// </summary>
		public float bestFov
		{
			get { return aimingFieldsOfView[0]; }
		}

		/// <summary>
		/// A weapon whose ammunition fires several shots at once (a shotgun).
		/// </summary>
		public bool isMultiShotWeapon()
		{
			return infiniteAmmo != null && infiniteAmmo.shots > 1;
		}

		public bool isAmmoAllowed(Ammo ammo)
		{
			return ammo == infiniteAmmo || allowedAmmo.Contains(ammo);
		}

		/// <summary>
		/// The infinite ammo first, then the allowed ammo that the player owns.
		/// </summary>
		public List<Ammo> allowedFilteredAmmo()
		{
			var result = new List<Ammo>();
			if (infiniteAmmo != null)
			{
				result.Add(infiniteAmmo);
			}
			foreach (var ammo in allowedAmmo)
			{
				if (ammo != infiniteAmmo && ammo.owned)
				{
					result.Add(ammo);
				}
			}
			return result;
		}

		/// <summary>
		/// Sum of the modifiers of the upgrades of this weapon that the storehouse holds.
		/// </summary>
		public Modifiers getOwnedModifiers(Storehouse storehouse)
		{
			return WeaponUpgrades.WeaponUpgradeUtils.getOwnedModifiers(this, storehouse);
		}

		/// <summary>
		/// Colour of the weapon's name: by its stars.
		/// </summary>
		public Color weaponNameColor
		{
			get
			{
				switch (stars)
				{
				case 0:
				case 1:
					return Color.white;
				case 2:
					return Color.green;
				case 3:
					return Color.cyan;
				default:
					return Color.yellow;
				}
			}
		}

		public Sprite getZoomSprite()
		{
			return m_zoomSprite;
		}

		public override void LoadBundle(GameObject template, AssetBundle assetBundle)
		{
			m_zoomSprite = hasBundle ? Load<Sprite>(assetBundle, "Zoom", true) : null;
			base.LoadBundle(template, assetBundle);
		}

		/// <summary>
		/// Loads the gun shop's copy of the weapon; the callback runs once it is loaded.
		/// </summary>
		public void loadShopRepresentation(CommonBundle.OnLoaded callback)
		{
			if (shopRepresentation == null)
			{
				shopRepresentation = new Item
				{
					Id = Id,
					Xmlid = Xmlid,
					Category = Category,
					bundleName = bundleName,
					iconBundleName = iconBundleName,
					localPath = localPath,
					localExtraIconSubdir = localExtraIconSubdir
				};
			}
			shopRepresentation.load(callback);
		}

		/// <summary>
		/// Gives each region that has no statistics ranges yet (all zero) the ranges of its
		/// weapons: damage, range, accuracy and ammo capacity.
		/// </summary>
		public static void InitializeRanges()
		{
			foreach (var region in Locations.Region.Dictionary.Values)
			{
				if (!isEmpty(region.rangeDamage) || !isEmpty(region.rangeRange) || !isEmpty(region.rangeAccuracy) || !isEmpty(region.rangeAmmoCapacity))
				{
					continue;
				}
				var damages = new List<float>();
				var ranges = new List<float>();
				var accuracies = new List<float>();
				var capacities = new List<float>();
				foreach (var weapon in region.Weapons.Values)
				{
					foreach (var damage in weapon.damages.Values)
					{
						damages.Add(damage.Min);
						damages.Add(damage.Max);
					}
					ranges.Add(weapon.rangeInfo.range.Min);
					ranges.Add(weapon.rangeInfo.range.Max);
					accuracies.Add(weapon.aimingInfo.accuracy.Min);
					accuracies.Add(weapon.aimingInfo.accuracy.Max);
					capacities.Add(weapon.AmmoCapacity);
				}
				region.rangeDamage = rangeOf(damages);
				region.rangeRange = rangeOf(ranges);
				region.rangeAccuracy = rangeOf(accuracies);
				region.rangeAmmoCapacity = rangeOf(capacities);
			}
		}

		static bool isEmpty(MinMax minMax)
		{
			return minMax.Min == 0f && minMax.Max == 0f;
		}

		static MinMax rangeOf(List<float> values)
		{
			if (values.Count == 0)
			{
				return new MinMax();
			}
			var result = new MinMax(values[0], values[0]);
			foreach (var value in values)
			{
				result.Include(value);
			}
			return result;
		}
	}
}
