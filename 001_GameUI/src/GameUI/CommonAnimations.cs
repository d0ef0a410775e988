using static Easing;
using UGUI;
using UGUI.Animations;
using UnityEngine;
namespace GameUI
{
    // This extends the default animator for float values to activate sounds when the value changes
    // It also allow to generate a toString of the float value
    public class UGUI_FloatToStringPropertyAnimator : UGUI_Animator
    {
        string m_conversionFormat;
        int m_maxDigits;
        UGUI_FloatAnimator m_floatAnimator;

        /// <summary>
        /// The duration is copied from floatAnimator once, here; changing floatAnimator.m_duration
        /// later does not change this animator.
        /// </summary>
        public UGUI_FloatToStringPropertyAnimator( string conversionFormat, int maxDigits, UGUI_FloatAnimator floatAnimator) : base()
        {
            m_conversionFormat = conversionFormat;
            m_maxDigits = maxDigits;
            m_floatAnimator = floatAnimator;
            m_duration = m_floatAnimator.m_duration;
        }

        protected override void onStart(object lastValue)
        {
            m_floatAnimator.start(m_current_time, lastValue);
        }

        protected override object getCurrentValue()
        {
            // PadLeft only adds leading spaces up to m_maxDigits; longer strings stay whole. For
            // example, 42 with "#0" and 4 becomes "  42", while 12345 stays "12345".
            return ((float)m_floatAnimator.getValue(m_current_time)).ToString(m_conversionFormat).PadLeft(m_maxDigits);
        }
    }

    // This class has all the common animations that are shared across the game
    // you can even create a custom NumberCounterInfo or use one of the static versions
    public class CommonAnimations
    {
        /// <summary>
        /// Settings are read once, on first access to get, so later setting changes are not picked
        /// up.
        /// </summary>
        static CommonAnimations instance = null;

        public static CommonAnimations get
        {
            get
            {
                if (instance == null)
                {
                    instance = new CommonAnimations();
                }
                return instance;
            }
        }

        private CommonAnimations()
        {
            numberCountMinValue = Model.ModelSettings.get.getInt("numberCountMinValue", 2);
            // Defaults are in seconds: a 1.64 s count, a 0.01 s bump-out and a 0.1 s bump-in.
            numberCountGrowingDuration = Model.ModelSettings.get.getFloat("numberCountGrowingDuration", 1640.0f/1000.0f);
            bumpOutDuration = Model.ModelSettings.get.getFloat("numberCountBumpOutDuration", 10.0f/1000.0f);
            bumpInDuration = Model.ModelSettings.get.getFloat("numberCountBumpInDuration", 100.0f/1000.0f);
            fontSizeBumpPower = Model.ModelSettings.get.getInt("numberCountFontSizeBumpPower", 10);
            numberCountExplosionTimeOffset = Model.ModelSettings.get.getFloat("numberCountExplosionTimeOffset", -350.0f/1000.0f);
            rowsFadeInDuration = Model.ModelSettings.get.getFloat("rowsFadeInDuration", 200.0f/1000.0f);
            rowsFadeInXOffset = Model.ModelSettings.get.getFloat("rowsFadeInXOffset", 50.0f);
            rowsFadeInDelayPerRow = Model.ModelSettings.get.getFloat("rowsFadeInDelayPerRow", 650.0f/1000.0f);
        }

		public int numberCountMinValue { get; private set; }
        public float numberCountGrowingDuration { get; private set; }
        public float bumpOutDuration { get; private set; }
        public float bumpInDuration { get; private set; }
        public int fontSizeBumpPower { get; private set; }

        // Used to synchronize the counter with the score explotion
        public float numberCountExplosionTimeOffset { get; private set; }

        public float rowsFadeInDuration { get; private set; }
        public float rowsFadeInXOffset { get; private set; }
        public float rowsFadeInDelayPerRow { get; private set; }

        public class NumberCounterInfo
        {
            public NumberCounterInfo()
            {
                // Delay before the counter start
                delay = 0;
 
                // normal float conversion by default
                format = "#0";
                maxDigits = 4;

                // If the final value should notify with a bump
                bumpAtEnd = true;

                // Number counter sound duration is dependant on its current value.
                shortNumberCounterSound = false;

                // linear by default
                easing = Easing.EasingType.LINEAR;
            }

            /* DELAY */
            public float delay { get; set; }

            /* FORMAT */
            public string format { get; set; }

            // Max digits allowed by the format.
            // If the converted float is bigger, it will get cut
            public int maxDigits { get; set; }

            /* END SHOCK */
            public bool bumpAtEnd { get; set; }

            /* SOUND */
            public bool shortNumberCounterSound { get; set; }

            /* EASING */
            public Easing.EasingType easing { get; set; }
        }

        public void numberCounter(UGUI_Label label, float targetValue, NumberCounterInfo counterInfo = null)
        {
            // Clearing the label's animators lets a new count replace one already in progress.
            label.removeAllAnimators();
            label.rewindAnimatorsOnMouseDown = true;

            // Use default settings
            if (counterInfo == null)
            {
                counterInfo = new NumberCounterInfo();
			}

            // Values at or below numberCountMinValue (default 2), negatives included, are written
            // directly with no animation and no sound.
            if (targetValue <= numberCountMinValue)
            {
                label.text = targetValue.ToString(counterInfo.format);
            }
            else
            {
                // We have the delay always running and the float animation after it with the specified duration
                Sounds.GUISound sound = counterInfo.shortNumberCounterSound ? Sounds.GUISound.NUMBER_COUNTER_SHORT : Sounds.GUISound.NUMBER_COUNTER;
				Sounds.SoundConfig soundConfig = new Sounds.SoundConfig();
				soundConfig.destroyOnLeaveLocation = false;
				soundConfig.destroyIfPlayedDuringSameFrame = true;
                soundConfig.ignoreFilterEffects = true;
                soundConfig.ignoreVolumeEffects = true;
                soundConfig.ignorePitchEffects = true;
                soundConfig.delayBeforeFirst = counterInfo.delay;
                soundConfig.volumeDownIfAnotherPlayed = true;
                Sounds.Sound counterSound = Sounds.SoundsManager.Get.playGUISound( sound, soundConfig );

                // Callback stops the sound that was being played if it's still on
                UGUI_Animator.OnFinish onFinish = () =>
				{
					Sounds.SoundsManager.Get.forceStop( counterSound );
				};

                // Counter animation

                float duration = numberCountGrowingDuration;

                // This is the delay, the animated value stays at 0 until the delay is passed.
                // That's happening under the current animation so it doesn't need to be specified in the duration
                if (counterInfo.delay > 0)
                {
                    UGUI_FloatAnimator waitAnimator = new UGUI_FloatAnimator();
                    waitAnimator.m_from = 0f;
                    waitAnimator.m_to = 0f;
                    waitAnimator.m_duration = counterInfo.delay;
                    label.enqueuePropertyAnimator("text", new UGUI_FloatToStringPropertyAnimator(counterInfo.format, counterInfo.maxDigits, waitAnimator), false);
                }

                // The actual animation of the counter uses the targetValue passed and the specified duration
                UGUI_FloatAnimator animator = new UGUI_FloatAnimator();
                animator.m_easing = counterInfo.easing;
                animator.m_from = 0f;
                animator.m_to = targetValue;
                animator.m_duration = duration;
                label.enqueuePropertyAnimator("text", new UGUI_FloatToStringPropertyAnimator(counterInfo.format, counterInfo.maxDigits, animator) { m_onFinish = counterInfo.bumpAtEnd ? null : onFinish }, false);

                // End the counter with a "ding" if it's requested
                if (counterInfo.bumpAtEnd)
                {
                    // This is a dummy animation, just to keep running the finish callback later.
                    label.enqueuePropertyAnimator("font_size", new UGUI_IntAnimator() { m_from = label.font_size, m_to = label.font_size, m_duration = counterInfo.delay + duration }, false);

                    // And when to do it, a simple animation to the left and right
                    simpleLabelBump(label);

                    // Restore the final value to the label animation
                    label.enqueuePropertyAnimator("font_size", new UGUI_IntAnimator() { m_mode = UGUI_Animator.EMode.RELATIVE, m_to = label.font_size, m_duration = 200.0f / 1000.0f, m_onFinish = onFinish }, false);
                }
            }
        }

        // A simple bump, optionally can be slower or faster depending on the value
        public void simpleLabelBump(UGUI_Label label, float durationMultiplier = 1)
        {
            label.rewindAnimatorsOnMouseDown = true;
            // Both target sizes are read from font_size when enqueued. For example, 30 grows to 40
            // over bumpOutDuration and returns to 30 over bumpInDuration, with both scaled by
            // durationMultiplier.
            label.enqueuePropertyAnimator("font_size", new UGUI_IntAnimator() { m_roundMode = UGUI_IntAnimator.ERoundMode.CEIL, m_mode = UGUI_Animator.EMode.RELATIVE, m_to = label.font_size + fontSizeBumpPower, m_duration = (bumpOutDuration * durationMultiplier) });
            label.enqueuePropertyAnimator("font_size", new UGUI_IntAnimator() { m_roundMode = UGUI_IntAnimator.ERoundMode.CEIL, m_mode = UGUI_Animator.EMode.RELATIVE, m_to = label.font_size, m_duration = (bumpInDuration * durationMultiplier) });
        }

        /// <summary>
        /// Each row holds at alpha 0 and its current x for its delay, then fades in while sliding
        /// from the left. An empty array does nothing.
        /// </summary>
        public void fadeInComponentRowsFromLeft(UGUI_Component[] rows, int synchronizeAfterHowManyRows = int.MaxValue)
        {
            for (int i = 0; i < rows.Length; ++i)
            {
                int animatorIndex = i;

                // Sometimes we want to wait until we get to a certain point to synchronize the animation, this is done by
                // making all the rows after the specified point share the same delay so they run all at the same time
                if (animatorIndex > synchronizeAfterHowManyRows) { animatorIndex = synchronizeAfterHowManyRows; }

                UGUI_Component row = rows[i];
                row.rewindAnimatorsOnMouseDown = true;

                // Let's make visible the row and then animate it
                Color initialValue = new Color(row.color.r, row.color.g, row.color.b, 0);
                Color finalValue = new Color(row.color.r, row.color.g, row.color.b, 1);

                row.enqueuePropertyAnimator("color", new UGUI_ColorAnimator()
                {
                    m_from = initialValue,
                    m_to = initialValue,
                    m_duration = rowsFadeInDelayPerRow * animatorIndex
                }, false);

                row.enqueuePropertyAnimator("color", new UGUI_ColorAnimator()
                {
                    m_from = initialValue,
                    m_to = finalValue,
                    m_duration = rowsFadeInDuration
                }, false);

                row.enqueuePropertyAnimator("x", new UGUI_FloatAnimator()
                {
                    m_from = row.x,
                    m_to = row.x,
                    m_duration = rowsFadeInDelayPerRow * animatorIndex
                });

                row.enqueuePropertyAnimator("x", new UGUI_FloatAnimator()
                {
                    m_from = row.x - rowsFadeInXOffset,
                    m_to = row.x,
                    m_duration = rowsFadeInDuration
                });
            }
        }
    }
}
