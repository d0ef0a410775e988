/*
 * Holds the UI references of the hunted-animal summary screen, including four injected label/value
 * rows for weapon, weight, distance and damage. ViewDisplayHuntedAnimal fills these fields.
 * setupInjectedConnectors must be called once the prefabs are injected, so that the four row
 * connectors point at the injected instances and not at whatever the inspector held.
 */
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorDisplayHuntedAnimal : ViewConnectorBase
	{
		public Image[] imageStars;
		public Image starsBG;
		public Text textAnimal;
		public Text textGender;
		public Image imageMars;
		public Image imageVenus;
        public Text textPoints;
        public Text textRecord;
        public Image imageRecord;
		public Text basePoints;
		public Text damageFactor;
		public Text distanceFactor;

		public SpriteFromBundleLoader spriteAnimal;
        public SpriteFromBundleLoader spriteAnimalBG;
        public SpriteFromBundleLoader spriteAnimalFG;

		public Text textHitTarget;

        public Button buttonShare;
        public Button buttonInfo;
        public Text textShare;
        public Image panelShare;

        public InjectPrefab usedWeapon;
        public InjectPrefab animalWeight;
        public InjectPrefab shotDistance;
        public InjectPrefab damage;

        public ViewConnectorHuntedAnimalParameterDescription connectorUsedWeapon;
        public ViewConnectorHuntedAnimalParameterDescription connectorAnimalWeight;
        public ViewConnectorHuntedAnimalParameterDescription connectorShotDistance;
        public ViewConnectorHuntedAnimalParameterDescription connectorDamage;

        public TooltipOwner pointsTooltip;

        /// <summary>
        /// Share visibility is read and written through panelShare's GameObject active flag, so it
        /// always reflects the panel itself and not a separate field.
        /// </summary>
        public bool showShare
        {
            get
            {
                return panelShare.gameObject.activeSelf;
            }
            set
            {
                panelShare.gameObject.SetActive(value);
            }
        }

        /// <summary>
        /// Resolves each row connector from its InjectPrefab's injected instance and overwrites the
        /// four connector fields. Call it after injection and before any row text is written,
        /// because the row texts are reached through these fields.
        /// </summary>
        public void setupInjectedConnectors()
        {
            connectorUsedWeapon = usedWeapon.injectedInstance.GetComponent<ViewConnectorHuntedAnimalParameterDescription>();
            connectorAnimalWeight = animalWeight.injectedInstance.GetComponent<ViewConnectorHuntedAnimalParameterDescription>();
            connectorShotDistance = shotDistance.injectedInstance.GetComponent<ViewConnectorHuntedAnimalParameterDescription>();
            connectorDamage = damage.injectedInstance.GetComponent<ViewConnectorHuntedAnimalParameterDescription>();
        }
	}

    /// <summary>
    /// One label/value row whose two properties pass straight through to the left and right Text
    /// components, with nothing cached.
    /// </summary>
    public class ViewConnectorHuntedAnimalParameterDescription : ViewConnectorBase
    {
        public Text leftText;

        public Text rightText;

        public string stringOnLeft
        {
            get
            {
                return leftText.text;
            }
            set
            {
                leftText.text = value;
            }
        }

        public string stringOnRight
        {
            get
            {
                return rightText.text;
            }
            set
            {
                rightText.text = value;
            }
        }
    }
}
