/*
 * Builds the editor's vertical toolbar, a fixed 100 by 265 panel holding seven buttons of 95 by
 * 30. Each button is wired to a virtual click handler. Every handler here is empty, so what a
 * click does comes only from overrides. At createChildren time, if the view already has a
 * UGUI_RelativeLayout parent, it also adds a rule to that parent placing itself on the right,
 * vertically centred.
 */
namespace GUIEditor
{
    using UGUI;

    public class GUIEditorView : UGUI_RelativeLayout
    {
        /// <summary>
        /// The button fields are public but are assigned only in createChildren, so they stay null
        /// until it has run.
        /// </summary>
        public UGUI_Button m_save_button;

        public UGUI_Button m_load_button;

        public UGUI_Button m_clear_button;

        public UGUI_Button m_mouse_button;

        public UGUI_Button m_generate_button;

        public UGUI_Button m_create_prefab_button;

        public UGUI_Button m_add_prefab_button;

        /// <summary>
        /// The constructor sets only the panel's own size and order; the buttons are made later, in
        /// createChildren.
        /// </summary>
        public GUIEditorView ()
        {
            // Explicit modes on both axes make 100 by 265 a fixed size rather than a wrapped or
            // percentage-based one.
            width_mode = ESizeMode.eExplicit;

            height_mode = ESizeMode.eExplicit;

            width = 100;

            height = 265;

            zet_order = 1000;
        }

        public override void createChildren ()
        {
            base.createChildren ();

            decorateMe ();

            // The buttons are placed by absolute x and y rather than by layout rules. In creation
            // order their y values are 5, 35, 63, 159, 94, 127 and 191, so from top to bottom they
            // read SAVE, LOAD, CLEAR, GENERATE, IMPORT, Mouse On, EXPORT.
            m_save_button = new UGUI_Button ();

            m_save_button.x = 2;

            m_save_button.y = 5;

            m_save_button.width_mode = ESizeMode.eExplicit;

            m_save_button.height_mode = ESizeMode.eExplicit;

            m_save_button.width = 95;

            m_save_button.height = 30;

            m_save_button.text = "SAVE";

            addChild (m_save_button);

            // The lambda calls the virtual handler, so a subclass override is what runs on click.
            m_save_button.addEventListener (
                UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickSave (ev);
                });

            m_load_button = new UGUI_Button ();

            m_load_button.x = 3;

            m_load_button.y = 35;

            m_load_button.width_mode = ESizeMode.eExplicit;

            m_load_button.height_mode = ESizeMode.eExplicit;

            m_load_button.width = 95;

            m_load_button.height = 30;

            m_load_button.text = "LOAD";

            addChild (m_load_button);

            m_load_button.addEventListener (
                UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickLoad (ev);
                });

            m_clear_button = new UGUI_Button ();

            m_clear_button.x = 3;

            m_clear_button.y = 63;

            m_clear_button.width_mode = ESizeMode.eExplicit;

            m_clear_button.height_mode = ESizeMode.eExplicit;

            m_clear_button.width = 95;

            m_clear_button.height = 30;

            m_clear_button.text = "CLEAR";

            addChild (m_clear_button);

            m_clear_button.addEventListener (
                UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickClear (ev);
                });
            
            // The mouse button is created fourth but placed at y 159, below the IMPORT button at
            // 127.
            m_mouse_button = new UGUI_Button ();

            m_mouse_button.x = 3;

            m_mouse_button.y = 159;

            m_mouse_button.width_mode = ESizeMode.eExplicit;

            m_mouse_button.height_mode = ESizeMode.eExplicit;

            m_mouse_button.width = 95;

            m_mouse_button.height = 30;

            m_mouse_button.text = "Mouse On";
            
            addChild (m_mouse_button);

            m_mouse_button.addEventListener (
                UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickMouse (ev);
                });
            
            m_generate_button = new UGUI_Button ();

            m_generate_button.x = 3;

            m_generate_button.y = 94;

            m_generate_button.width_mode = ESizeMode.eExplicit;

            m_generate_button.height_mode = ESizeMode.eExplicit;

            m_generate_button.width = 95;

            m_generate_button.height = 30;

            m_generate_button.text = "GENERATE";
            
            addChild (m_generate_button);

            m_generate_button.addEventListener (
                UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickGenerate (ev);
                });

            // This button shows IMPORT and calls onClickCreatePrefab.
            m_create_prefab_button = new UGUI_Button ();

            m_create_prefab_button.x = 3;

            m_create_prefab_button.y = 127;

            m_create_prefab_button.width_mode = ESizeMode.eExplicit;

            m_create_prefab_button.height_mode = ESizeMode.eExplicit;

            m_create_prefab_button.width = 95;

            m_create_prefab_button.height = 30;

            m_create_prefab_button.text = "IMPORT";
            
            addChild (m_create_prefab_button);

            m_create_prefab_button.addEventListener (
                UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickCreatePrefab (ev);
                });

            // This button shows EXPORT and calls onClickAddPrefab.
            m_add_prefab_button = new UGUI_Button ();

            m_add_prefab_button.x = 3;

            m_add_prefab_button.y = 191;

            m_add_prefab_button.width_mode = ESizeMode.eExplicit;

            m_add_prefab_button.height_mode = ESizeMode.eExplicit;

            m_add_prefab_button.width = 95;

            m_add_prefab_button.height = 30;

            m_add_prefab_button.text = "EXPORT";
            
            addChild (m_add_prefab_button);

            m_add_prefab_button.addEventListener (
                UGUI_Event.EType.eClick,
                (UGUI_Event ev) =>
                {
                    onClickAddPrefab (ev);
                });

             // The rule is added only if m_parent is a UGUI_RelativeLayout at this point;
             // otherwise the panel gets no positioning rule. The rule anchors it horizontally on
             // eRight and vertically on eCenter, with zero offsets.
             UGUI_RelativeLayout parent_layout = m_parent as UGUI_RelativeLayout;

            if (parent_layout != null)
            {
                parent_layout.addRule (
                    this,
                    new RuleDescription () {
                        h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = 0f, v_param = 0f
                    });
            }
        }

        private void decorateMe ()
        {
        }

        /// <summary>
        /// Each handler receives its button's click event and does nothing unless overridden.
        /// </summary>
        protected virtual void onClickSave (UGUI_Event ugui_event)
        {
        }

        protected virtual void onClickLoad (UGUI_Event ugui_event)
        {
        }

        protected virtual void onClickClear (UGUI_Event ugui_event)
        {
        }
        
        protected virtual void onClickMouse (UGUI_Event ugui_event)
        {
        }
        
        protected virtual void onClickGenerate (UGUI_Event ugui_event)
        {
        }

        protected virtual void onClickGenerateVS (UGUI_Event ugui_event)
        {
        }

        protected virtual void onClickCreatePrefab (UGUI_Event ugui_event)
        {
        }

        protected virtual void onClickAddPrefab (UGUI_Event ugui_event)
        {
        }
    }
}
