/*
 * Debug panel docked at the bottom centre of the desktop and created lazily as a singleton.
 * createChildren builds two boxes: the left holds one checkbox per location feature plus the
 * colour-correction, vignetting and sun-shafts checkboxes, and the right holds the touch editor,
 * the drop-downs and the other debug checkboxes. The checkboxes call get.refresh() after each
 * change, and updateFeaturesCheckboxes resyncs the feature and image-effect states from the active
 * location. Whether show displays anything depends on initializeSettings having run first.
 */
using System.Collections.Generic;
using Locations;
using UGUI;
using UnityEngine;
using UnityEngine.UI;

namespace GameUI.DebugViews.FeaturesControls
{
    public class UGUI_ViewFeaturesControls : UGUI_RelativeLayout
    {
        /// <summary>
        /// Copied from DebugSettings by initializeSettings. It stays false until then, so show
        /// keeps the panel hidden.
        /// </summary>
        private bool m_visibleFromSettings;

        /// <summary>
        /// Filled in createChildren with one entry per Feature value and read back by
        /// updateFeaturesCheckboxes.
        /// </summary>
        private Dictionary<LocationFeatures.Feature, UGUI_ViewCheckboxLocationFeature> m_features = new Dictionary<LocationFeatures.Feature, UGUI_ViewCheckboxLocationFeature>();

        /// <summary>
        /// Kept as fields so updateFeaturesCheckboxes can push the location's current flags into
        /// them.
        /// </summary>
        private ColorCorrectionCheckbox m_colorCorrectionCheckbox;
        private VignettingCheckbox m_vignettingCheckbox;
        private SunShaftsCheckbox m_sunShaftsCheckbox;

        /// <summary>
        /// Private, so instances come only through get. The panel starts hidden, spans the full
        /// width and wraps its height.
        /// </summary>
        private UGUI_ViewFeaturesControls()
        {
            width_mode = ESizeMode.ePercentage;
            percent_width = 100f;
            height_mode = ESizeMode.eWrap;
            zet_order = 1900;
            visible = false;
        }

        /// <summary>
        /// Relies on createChildren having run, since indexing m_features with a missing key
        /// throws. Each label becomes, for example, 'Loc Feature: Name (3)' when the location
        /// reports three objects for that feature.
        /// </summary>
        public void updateFeaturesCheckboxes()
        {
            if (ActiveLocation.Get != null)
            {
                foreach (LocationFeatures.Feature feature in System.Enum.GetValues(typeof(LocationFeatures.Feature)))
                {
                    m_features[feature].text = "Loc Feature: " + feature.ToString() + " (" + ActiveLocation.Get.features.gameObjectsCount(feature) + ")";
                    m_features[feature].current_value = ActiveLocation.Get.features.active(feature);
                }
            }
            // Image-effect states are read only when the location has a behaviour. Otherwise the
            // checkboxes keep their earlier values.
            if (Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.locationBehaviour != null)
            {
                m_colorCorrectionCheckbox.current_value = Locations.ActiveLocation.Get.locationBehaviour.ColorCorrectionOn;
                m_vignettingCheckbox.current_value = Locations.ActiveLocation.Get.locationBehaviour.VignettingOn;
            }

        }

        public void initializeSettings()
        {
            m_visibleFromSettings = Model.DebugSettings.get.featuresControls;
        }

        /// <summary>
        /// Shows the panel only if the debug setting allowed it, whereas hide always hides it.
        /// </summary>
        public void show()
        {
            visible = m_visibleFromSettings;
        }

        public void hide()
        {
            visible = false;
        }

        /// <summary>
        /// Each box wraps its children and is anchored to a bottom corner of the panel, one left
        /// and one right.
        /// </summary>
        public override void createChildren()
        {
            base.createChildren();

            UGUI_VBox featureCheckboxesVBox = new UGUI_VBox
            {
                width_mode = ESizeMode.eWrap,
                height_mode = ESizeMode.eWrap,
                auto_layout = EPositioning.eLeft,
                gaps = 2f,
                show_box = true
            };
            addChild(featureCheckboxesVBox);
            addRule(featureCheckboxesVBox,
                new RuleDescription() { h_rule = EPositioning.eLeft, h_param = 0f, v_rule = EPositioning.eBottom, v_param = 0f }
            );
            // One checkbox per enum value, added in enum order.
            foreach (LocationFeatures.Feature feature in System.Enum.GetValues(typeof(LocationFeatures.Feature)))
            {
                m_features[feature] = new UGUI_ViewCheckboxLocationFeature(feature);
                featureCheckboxesVBox.addChild(m_features[feature]);
            }

            m_colorCorrectionCheckbox = new ColorCorrectionCheckbox();
            featureCheckboxesVBox.addChild(m_colorCorrectionCheckbox);

            m_vignettingCheckbox = new VignettingCheckbox();
            featureCheckboxesVBox.addChild(m_vignettingCheckbox);

            m_sunShaftsCheckbox = new SunShaftsCheckbox();
            featureCheckboxesVBox.addChild(m_sunShaftsCheckbox);

            UGUI_VBox devVBox = new UGUI_VBox
            {
                width_mode = ESizeMode.eWrap,
                height_mode = ESizeMode.eWrap,
                auto_layout = EPositioning.eRight,
                gaps = 2f,
                show_box = true
            };
            addChild(devVBox);
            addRule(devVBox,
                new RuleDescription() { h_rule = EPositioning.eRight, h_param = 0f, v_rule = EPositioning.eBottom, v_param = 0f }
            );

            // The children's constructors read current game state, so their starting values
            // reflect the moment the panel is built.
            devVBox.addChild(new UGUI_TouchSettingsEditor());
            devVBox.addChild(new UGUI_ViewComboShaders());
            devVBox.addChild(new UGUI_ViewComboTextureQuality());
            devVBox.addChild(new UGUI_ViewComboCubemapSize());
            devVBox.addChild(new UGUI_ViewCheckboxSmallResolution());
            devVBox.addChild(new AnimalsFullUpdateCheckbox());
            devVBox.addChild(new AnimalsGravityInNotFullUpdateCheckbox());
            devVBox.addChild(new AnimalsAnimatorsCheckbox());
            devVBox.addChild(new AnimalsActiveCheckbox());
            devVBox.addChild(new WeaponAnimatorCheckbox());
            devVBox.addChild(new WeaponVisibleCheckbox());
            devVBox.addChild(new OcclusionCullingCheckbox());
            devVBox.addChild(new HUDCheckbox());
            devVBox.addChild(new PixelErrorCheckbox());
            devVBox.addChild(new SkyboxCheckbox());
            devVBox.addChild(new UGUI_ViewCheckboxRain());
            devVBox.addChild(new UGUI_ViewCheckboxRainSplashes());
        }

        #region Singleton

        private static UGUI_ViewFeaturesControls m_singleton;

        /// <summary>
        /// First access creates the panel and docks it bottom-centre on the desktop. Later accesses
        /// return the same instance.
        /// </summary>
        public static UGUI_ViewFeaturesControls get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new UGUI_ViewFeaturesControls();
                    UGUI_Manager.layout_manager.getDesktop().addChild(m_singleton);
                    UGUI_Manager.layout_manager.getDesktop().addRule(m_singleton,
                        new RuleDescription { h_rule = EPositioning.eCenter, h_param = 0f, v_rule = EPositioning.eBottom, v_param = 0f }
                    );
                }
                return m_singleton;
            }
        }

        /// <summary>
        /// Only asks the pause texture to refresh when it is visible. The panel's own children are
        /// not updated here.
        /// </summary>
        public void refresh()
        {
            Gui.PauseTexture.refreshIfVisible();
        }
        
        #endregion

        public static void styleDropList(UGUI_DropList dropList)
        {
        }

    }
}
