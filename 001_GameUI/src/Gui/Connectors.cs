/*
 * Declares the connector components that expose prefab children (texts, images, buttons,
 * animators, injected prefabs) to the view classes, which fill them in from code. Most are plain
 * field holders; the game HUD connector also moves its two duel markers along a horizontal bar by
 * rewriting their anchors.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 109
namespace Gui
{
    /// <summary>
    /// prefabs\GUI\HUD\ScoreCounter.prefab
    /// </summary>
    public class ConnectorScoreCounter : ViewConnectorBase
    {
        public Text number;
        public Image icon;
        public Sprite rhIcon;
        public Sprite fhIcon;
        public Text iconText;
    }

    //-----------------

    /// <summary>
    /// prefabs\GUI\GameHUD\FreeHunt\fhTask.prefab
    /// </summary>
    public class ViewConnectorFHTask : ViewConnectorBase
    {
        public Text title;
        public Text description;
        /// <summary>
        /// ViewFHTask wraps each entry's injected instance in a ViewFHTaskAnimal, so the array
        /// length caps how many animals a task card can show.
        /// </summary>
        public InjectPrefab[] animals;

        public Animator animator;
        public AnimationCallback animationCallback;
    }

    //-----------------

    /// <summary>
    /// prefabs\GUI\GameHUD\FreeHunt\fhTaskItem.prefab
    /// </summary>
    public class ViewConnectorFHTaskAnimal : ViewConnectorBase
    {
        public Text amount;
        public Image[] stars;
        /// <summary>
        /// Hidden when the star count is zero, and on the first slot when the task lists no
        /// animals.
        /// </summary>
        public Image starsWrapper;
        /// <summary>
        /// Shown only on the first slot, and only when the task lists no animals.
        /// </summary>
        public Image defaultTaskIcon;
        public SpriteFromBundleLoader bundle;
    }

    /// <summary>
    /// prefabs\GUI\GameHUD\FreeHunt\fhTaskEnd.prefab
    /// </summary>
    public class ViewConnectorFHTaskFinished : ViewConnectorBase
    {
        public Text resultLabel;
        /// <summary>
        /// Receives the Success or Lost trigger each time ViewFHTaskFinished is made visible.
        /// </summary>
        public Animator textAnimator;
    }

    /// <summary>
    /// prefabs\GUI\gameHUD\gameHud.prefab
    /// </summary>
    public class ViewConnectorGameHud : ViewConnectorBase
    {
        public Button shotButton;
        public Button aimButton;
        public Button reloadButton;
        public Button xRayButton;
        public Button slowTimeButton;
        public Button pauseButton;

        public SpriteFromBundleLoader iconXRay;
        public SpriteFromBundleLoader iconSlowTime;
        public CanvasGroup pausePanel;

        public Image[] shotButtonIcons;

        public Slider zoomSlider;
        public CapturePointerDown zoomBackgroundCapturePointerDown;
        public RectTransform zoomLine;
        public RadialSlider radialZoomSlider;
        
        public GameObject progressFreeHuntParent;
        /// <summary>
        /// Set to hornPoints divided by the total horns of all events.
        /// </summary>
        public ImageProgress progressFreeHunt;
        /// <summary>
        /// Its rect width is the bar length used to place the brown, silver and gold event markers
        /// below.
        /// </summary>
        public RectTransform fhIconsParent;
        public RectTransform fhIconGold;
        public RectTransform fhIconSilver;
        public RectTransform fhIconBrown;

        public Image[] imageFHTasks;
        public Image[] imageFHSuccessTasks;
        public Image[] imageFHFailTasks;

        public ImageProgress progressTime;
        public Text progressTimeText;
        public Text textStartCountdown;
        public Animator animatorTimerCountdown;
        public GameObject goStartCountdown;

        public GameObject freeHuntBuffParent;
        public SpriteFromBundleLoader freeHuntBuffImage;

        public SpriteFromBundleLoader ammoImage;
        public Text ammoCapacityText;

        public Text slowTimeBuffText;
        public Text xRayBuffText;

        public Text slowTimeTimeOutText;
        public Text xRayTimeOutText;
        public Image slowTimeTimeOut;
        public Image xRayTimeOut;

        public GameObject radialZoomParent;
        public GameObject zoomParent;

        public GameObject tasksParent;

        public Transform[] mirrored;
        public Transform[] mirroredBuffs;
        public Image zoomTexture;
        public Text hudMessage;
        public CanvasGroup hudMessageCanvasGroup;

        public InjectPrefab[] perks;
        public TooltipOwner xRayTooltip;
        public TooltipOwner slowTimeTooltip;
        public TooltipOwner ammoPackageTooltip;
        public TooltipOwner freehuntBuffTooltip;

        public InjectPrefab scoreCounter;

        /// <summary>
        /// ViewFreeHuntEventProgress disables it while a new-task animation runs and otherwise
        /// sends ProgressJump on each points change.
        /// </summary>
        public Animator progressBarAnimator;
        /// <summary>
        /// Indexed 0 brown, 1 silver, 2 gold by startNewTaskAnimation, matching
        /// barIconsAnimCallbacks.
        /// </summary>
        public Animator[] barIconAnimators;
        public AnimationCallback[] barIconsAnimCallbacks;

        public RectTransform duelRedPosition;
        public RectTransform duelBluePosition;

        //---------------------------
        [Header("buff animations")]
        public Animator[] buffAnimators;
        public Text[] perkInfoText;
        public Text ammoInfoText;
        public Text buffInfoText;
        public GameObject ammoInfoObject;
        public float buffInfoTime;
        [Range(0, 1)]
        public float buffInfoCloseTime;

        public void setDuelRedPosition(float percent) {
            Vector2 prevMin = duelRedPosition.anchorMin;
            Vector2 prevMax = duelRedPosition.anchorMax;

            // Maps percent 0..1 onto anchors 0.0187..0.9812, then clamps to 0..1: 0 gives 0.0187,
            // 0.5 about 0.5, 1 gives 0.9812, and 1.1 gives about 1.077, clamped to 1. Setting min
            // and max x to the same value puts the marker's horizontal anchor at that fraction of
            // the parent's width while keeping its vertical anchors.
            float newPos = percent * 0.9625f + 0.0187f;
            newPos = Mathf.Min(1f, Mathf.Max(0f, newPos));

            duelRedPosition.anchorMin = new Vector2(newPos, prevMin.y);
            duelRedPosition.anchorMax = new Vector2(newPos, prevMax.y);
        }

        /// <summary>
        /// Same mapping and clamping as setDuelRedPosition, applied to the blue marker.
        /// </summary>
        public void setDuelBluePosition(float percent) {
            Vector2 prevMin = duelBluePosition.anchorMin;
            Vector2 prevMax = duelBluePosition.anchorMax;

            float newPos = percent * 0.9625f + 0.0187f;
            newPos = Mathf.Min(1f, Mathf.Max(0f, newPos));

            duelBluePosition.anchorMin = new Vector2(newPos, prevMin.y);
            duelBluePosition.anchorMax = new Vector2(newPos, prevMax.y);
        }

    }
}
#pragma warning restore 109
