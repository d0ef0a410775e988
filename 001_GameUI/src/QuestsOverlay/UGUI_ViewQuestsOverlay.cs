/*
 * Shows a column of active-quest rows that slides in from the left while fading in, or slides out
 * while fading away. Setting tasks or showTasks only records dirty flags and calls
 * invalidateProperties. commitProperties later rebuilds the rows, then decides visibility from
 * showTasks together with the task count. The column sits inside an inner box whose x offset is
 * animated between -360 and 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UGUI;
using UGUI.Animations;
using static Easing;
using Tutorial;



namespace QuestsOverlay
{
	public class UGUI_ViewQuestsOverlay : UGUI_HBox
	{
        /// <summary>
        /// Column width and slide distance: in the hidden state the inner box is parked this far to
        /// the left.
        /// </summary>
        private const float TASKS_BOX_WIDTH = 360.0f;

        public class TaskDescription
        {
            public string m_description;
            public string m_counter;
            public PathInAssetBundle m_iconPath;
        }

		private bool m_dirtyTasks;
        private List<TaskDescription> m_tasks = new List<TaskDescription>();
        /// <summary>
        /// The setter copies the items into the owned list, so later changes to the passed list
        /// have no effect; a null value makes AddRange throw. Changing the returned list directly
        /// sets no dirty flag.
        /// </summary>
        public List<TaskDescription> tasks
        {
            get
            {
                return m_tasks;
            }
            set
            {
                m_tasks.Clear();
                m_tasks.AddRange(value);
                m_dirtyTasks = true;
                invalidateProperties();
            }
        }

		private bool m_showTasks;
        public bool showTasks
        {
            get
            {
                return m_showTasks;
            }
            set
            {
                if (m_showTasks != value)
                {
                    m_showTasks = value;
                    m_dirtyShowTasks = true;
                    invalidateProperties();
                }
            }
        }

        private bool m_dirtyShowTasks;

        private UGUI_HBox m_hboxShift;
        private UGUI_VBox m_vboxQuests;

		public UGUI_ViewQuestsOverlay() : base()
		{
            width_mode = ESizeMode.eWrap;
            height_mode = ESizeMode.eWrap;
            auto_layout = EPositioning.eTop;
            gaps = 4.0f;
		}

		public override void createChildren()
		{
			base.createChildren();

            // m_questsVisible is still false here, so the box starts at x = -360, off to the left,
            // until the first show.
            m_hboxShift = new UGUI_HBox() { height_mode = ESizeMode.eWrap, width_mode = ESizeMode.eWrap, auto_layout = EPositioning.eTop, gaps = 4.0f, x = m_questsVisible ? 0.0f : -TASKS_BOX_WIDTH };
            addChild(m_hboxShift);

            // hbox z aktywnymi questami
            m_vboxQuests = new UGUI_VBox() { width = TASKS_BOX_WIDTH,  height_mode=ESizeMode.eWrap, gaps=5.0f };
            m_hboxShift.addChild(m_vboxQuests);
		}

        public override void commitProperties()
        {
            base.commitProperties();
            // A rebuild also re-evaluates visibility, since visibility depends on the task count
            // as well as on showTasks.
            if (m_dirtyTasks)
            {
                m_dirtyTasks = false;
                refreshTasks();
                
                // the same effect as visibility has to be applied
                m_dirtyShowTasks = true;
            }

            if (m_dirtyShowTasks)
            {
                m_dirtyShowTasks = false;
                // For example, showTasks true with zero tasks gives false, so the column hides.
                bool show = this.showTasks && (this.tasks.Count > 0);
                animateQuestBoxVisibility(show);
            }
        }

        private bool m_questsVisible;
        // use this to animate quests box
        private void animateQuestBoxVisibility(bool show)
        {
            // Acting only on a change keeps repeated commits from replaying the sound and
            // animations.
            if (m_questsVisible != show)
            {
                m_questsVisible = show;

                Sounds.SoundsManager.Get.playGUISound(show ? Sounds.GUISound.NOTIFICATION_SHOW : Sounds.GUISound.NOTIFICATION_HIDE, null);

                if (show)
                {
                    // Only on show are animators already queued on the column dropped before the
                    // fade-in is queued.
                    m_vboxQuests.removeAllAnimators();
                }

                // Fade: alpha 0 to 1 over 0.2 s with BACK_OUT when showing, and 1 to 0 with
                // BACK_IN when hiding; RGB stays white.
                m_vboxQuests.enqueuePropertyAnimator("color", 
                    new UGUI_ColorAnimator() { 
                        m_duration=0.2f, 
                        m_from=new Color(1.0f, 1.0f, 1.0f, show?0.0f:1.0f), 
                        m_to=new Color(1.0f, 1.0f, 1.0f, show?1.0f:0.0f), 
                        m_easing=show?EasingType.BACK_OUT:EasingType.BACK_IN
                    }, false);

                m_hboxShift.enqueuePropertyAnimator("x", 
                    new UGUI_FloatAnimator() { 
                        m_duration = 0.2f, 
                        m_from = show?-TASKS_BOX_WIDTH:0.0f, 
                        m_to = show?0.0f:-TASKS_BOX_WIDTH, 
                        m_easing = EasingType.EASE_OUT 
                    }, false);
            }
        }

        /// <summary>
        /// Discards all rows and builds one per task in list order. Each row's fields are written
        /// only after addChild, when its labels and icon already exist.
        /// </summary>
        private void refreshTasks()
        {
            m_vboxQuests.clearChildren();
            for (int i=0; i < tasks.Count; ++i)
            {
                UGUI_OverlayActiveQuest task = new UGUI_OverlayActiveQuest();
                m_vboxQuests.addChild(task);

                task.m_label_counter.text = tasks[i].m_counter;
                task.m_label_description.text = tasks[i].m_description;
                task.m_icon_item.path = tasks[i].m_iconPath;
            }
        }
	}
}
