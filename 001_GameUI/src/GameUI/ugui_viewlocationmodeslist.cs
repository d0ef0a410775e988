/*
 * Shows a titled row of game-mode icons, one per GameModeDescription, and reports clicks on the
 * clickable ones through actionListener. Assigning modes copies the entries into the private list,
 * sets a dirty flag and invalidates properties. The rebuild itself is deferred to
 * commitProperties, which clears the row and recreates every icon, so several assignments made
 * before it runs lead to a single rebuild. The icon type follows each entry's state: locked and
 * finished icons only display information, while selected and active icons are clickable and send
 * a UserAction carrying their mode.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameUI
{
    public class UGUI_ViewLocationModesList : UGUI.UGUI_VBox
    {
        /// <summary>
        /// The getter hands out this same list. Changing it directly does not set m_dirtyModes, so
        /// the row stays unchanged until the modes setter is used again.
        /// </summary>
        private List<Model.GameModeDescription> m_modes = new List<Model.GameModeDescription>();

        /// <summary>
        /// Set by the modes setter and cleared in commitProperties just before the row is rebuilt.
        /// </summary>
        private bool m_dirtyModes;

        /// <summary>
        /// Optional. When it is null, clicks on icons are still consumed, because stop_propagation
        /// is set, but no one is notified.
        /// </summary>
        public UGUI_ViewLocationModesList.OnClick actionListener;

        private UGUI.UGUI_Label m_labelTitle;

        private UGUI.UGUI_HBox m_hboxModes;

        public List<Model.GameModeDescription> modes
        {
            get
            {
                return this.m_modes;
            }
            set
            {
                // The incoming entries are copied, so later changes to the caller's list do not
                // reach the view. A null value throws from AddRange after the list has already
                // been cleared.
                this.m_modes.Clear();
                this.m_modes.AddRange(value);
                this.m_dirtyModes = true;
                this.invalidateProperties();
            }
        }

        /// <summary>
        /// The fixed height of 235 is the 40px title plus the 195px icon row.
        /// </summary>
        public UGUI_ViewLocationModesList()
        {
            this.percent_width = 100f;
            this.height = 235f;
        }

        public override void createChildren()
        {
            base.createChildren();
            this.m_labelTitle = new UGUI.UGUI_Label
            {
                percent_width = 100f,
                height = 40f,
                font_name = "bebasneue",
                font_size = 26,
                content_color = new Color32(255, 255, 255, 255),
                text = Model.Common.GetText("window.enter.location.modes.list", null)
            };
            this.addChild(this.m_labelTitle);
            // The row's width wraps its icons, so it grows with the number of modes, with a 20px
            // gap between neighbouring icons.
            this.m_hboxModes = new UGUI.UGUI_HBox
            {
                width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
                height = 195f,
                gaps = 20f,
                auto_layout = UGUI.UGUI_Component.EPositioning.eTop
            };
            this.addChild(this.m_hboxModes);
            // This separator and the next one frame the title at its top and bottom. Each is
            // stretched by percentage across the label's width at an explicit 2px height.
            this.m_labelTitle.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap
            {
                icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/separator"),
                m_rectangle = new Rect(0f, 0f, 2f, 2f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eTop,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit
            }, false);
            this.m_labelTitle.addDisplayElement(new UGUI.UGUI_DisplayElementResizableBitmap
            {
                icon_data = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/common_new/separator"),
                m_rectangle = new Rect(0f, 0f, 2f, 2f),
                m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,
                m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit
            }, false);
        }

        /// <summary>
        /// The base pass runs first. The flag is then cleared before the rebuild, so a rebuild only
        /// happens after the setter has been called since the last one.
        /// </summary>
        public override void commitProperties()
        {
            base.commitProperties();
            if (this.m_dirtyModes)
            {
                this.m_dirtyModes = false;
                this.refreshModes();
            }
        }

        /// <summary>
        /// Each call throws away every existing icon and builds new ones from modes. An entry whose
        /// state matches none of the four cases adds no icon.
        /// </summary>
        private void refreshModes()
        {
            this.m_hboxModes.clearChildren();
            int i = 0;
            int count = this.modes.Count;
            while (i < count)
            {
                // mode is declared inside the loop body, so each click closure below captures its
                // own copy. A click therefore reports the mode of the icon that was clicked, not
                // the last entry in the list.
                ClientConnection.EnumTypes.GameMode mode = this.modes[i].mode;
                switch (this.modes[i].state)
                {
                    case Model.GameModeDescription.EState.LOCKED:
                        {
                            UGUI_IconGameModeLocked uGUI_IconGameModeLocked = new UGUI_IconGameModeLocked();
                            this.m_hboxModes.addChild(uGUI_IconGameModeLocked);
                            // At most one logo is shown, and none when the mode is not FREEHUNT,
                            // RUNHUNT or MISSION.
                            uGUI_IconGameModeLocked.m_icon_fh_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.FREEHUNT);
                            uGUI_IconGameModeLocked.m_icon_rh_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.RUNHUNT);
                            uGUI_IconGameModeLocked.m_icon_quest_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.MISSION);
                            uGUI_IconGameModeLocked.m_label_mode_name.text = this.modes[i].label;
                            // FREEHUNT and RUNHUNT get their own locked tooltips. Every other
                            // mode, MISSION included, gets the text keyed to the previous
                            // location.
                            if (mode == ClientConnection.EnumTypes.GameMode.FREEHUNT)
                            {
                                uGUI_IconGameModeLocked.show_tooltip = true;
                                uGUI_IconGameModeLocked.tooltip_text = Model.Common.GetText("window.enter.location.mode.fh.locked.tooltip", null);
                            }
                            else
                            {
                                if (mode == ClientConnection.EnumTypes.GameMode.RUNHUNT)
                                {
                                    uGUI_IconGameModeLocked.show_tooltip = true;
                                    uGUI_IconGameModeLocked.tooltip_text = Model.Common.GetText("window.enter.location.mode.rh.locked.tooltip", null);
                                }
                                else
                                {
                                    uGUI_IconGameModeLocked.show_tooltip = true;
                                    uGUI_IconGameModeLocked.tooltip_text = Model.Common.GetText("location.locked.because.previous.location", null);
                                }
                            }
                            break;
                        }
                    case Model.GameModeDescription.EState.SELECTED:
                        {
                            UGUI_IconGameModeChosen uGUI_IconGameModeChosen = new UGUI_IconGameModeChosen();
                            this.m_hboxModes.addChild(uGUI_IconGameModeChosen);
                            uGUI_IconGameModeChosen.m_icon_fh_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.FREEHUNT);
                            uGUI_IconGameModeChosen.m_icon_rh_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.RUNHUNT);
                            uGUI_IconGameModeChosen.m_icon_quest_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.MISSION);
                            // The progress text is set for every mode but shown only for MISSION.
                            uGUI_IconGameModeChosen.m_label_mode_progress.visible = (mode == ClientConnection.EnumTypes.GameMode.MISSION);
                            // For example, a nominator of 3 and a denominator of 5 give "3/5".
                            uGUI_IconGameModeChosen.m_label_mode_progress.text = this.getProgress(this.modes[i].progressNominator, this.modes[i].progressDenominator);
                            uGUI_IconGameModeChosen.m_label_mode_name.text = this.modes[i].label;
                            // These two flags let the icon receive clicks, so the eClick listener
                            // added below can fire.
                            uGUI_IconGameModeChosen.mouse_opaque = true;
                            uGUI_IconGameModeChosen.generate_click = true;
                            if (mode == ClientConnection.EnumTypes.GameMode.FREEHUNT)
                            {
                                uGUI_IconGameModeChosen.show_tooltip = true;
                                uGUI_IconGameModeChosen.tooltip_text = Model.Common.GetText("window.enter.location.mode.fh.selected.tooltip", null);
                            }
                            else
                            {
                                if (mode == ClientConnection.EnumTypes.GameMode.MISSION)
                                {
                                    uGUI_IconGameModeChosen.show_tooltip = true;
                                    uGUI_IconGameModeChosen.tooltip_text = Model.Common.GetText("window.enter.location.mode.mission.selected.tooltip", null);
                                }
                                else
                                {
                                    if (mode == ClientConnection.EnumTypes.GameMode.RUNHUNT)
                                    {
                                        uGUI_IconGameModeChosen.show_tooltip = true;
                                        uGUI_IconGameModeChosen.tooltip_text = Model.Common.GetText("window.enter.location.mode.rh.selected.tooltip", null);
                                    }
                                    else
                                    {
                                        // Modes other than the three named ones get no tooltip.
                                        uGUI_IconGameModeChosen.show_tooltip = false;
                                    }
                                }
                            }
                            // The handler consumes the click and, when a listener is set, passes
                            // it a new UserAction holding this entry's mode.
                            uGUI_IconGameModeChosen.addEventListener(UGUI.UGUI_Event.EType.eClick, delegate (UGUI.UGUI_Event ev)
                            {
                                ev.stop_propagation = true;
                                if (this.actionListener != null)
                                {
                                    this.actionListener(new UGUI_ViewLocationModesList.UserAction
                                    {
                                        mode = mode
                                    });
                                }
                            });
                            break;
                        }
                    // Built exactly like the SELECTED case, including being clickable. Only the
                    // icon class and the tooltip keys differ.
                    case Model.GameModeDescription.EState.ACTIVE:
                        {
                            UGUI_IconGameModeActive uGUI_IconGameModeActive = new UGUI_IconGameModeActive();
                            this.m_hboxModes.addChild(uGUI_IconGameModeActive);
                            uGUI_IconGameModeActive.m_icon_fh_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.FREEHUNT);
                            uGUI_IconGameModeActive.m_icon_rh_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.RUNHUNT);
                            uGUI_IconGameModeActive.m_icon_quest_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.MISSION);
                            uGUI_IconGameModeActive.m_label_mode_progress.visible = (mode == ClientConnection.EnumTypes.GameMode.MISSION);
                            uGUI_IconGameModeActive.m_label_mode_progress.text = this.getProgress(this.modes[i].progressNominator, this.modes[i].progressDenominator);
                            uGUI_IconGameModeActive.m_label_mode_name.text = this.modes[i].label;
                            uGUI_IconGameModeActive.mouse_opaque = true;
                            uGUI_IconGameModeActive.generate_click = true;
                            if (mode == ClientConnection.EnumTypes.GameMode.FREEHUNT)
                            {
                                uGUI_IconGameModeActive.show_tooltip = true;
                                uGUI_IconGameModeActive.tooltip_text = Model.Common.GetText("window.enter.location.mode.fh.active.tooltip", null);
                            }
                            else
                            {
                                if (mode == ClientConnection.EnumTypes.GameMode.MISSION)
                                {
                                    uGUI_IconGameModeActive.show_tooltip = true;
                                    uGUI_IconGameModeActive.tooltip_text = Model.Common.GetText("window.enter.location.mode.mission.active.tooltip", null);
                                }
                                else
                                {
                                    if (mode == ClientConnection.EnumTypes.GameMode.RUNHUNT)
                                    {
                                        uGUI_IconGameModeActive.show_tooltip = true;
                                        uGUI_IconGameModeActive.tooltip_text = Model.Common.GetText("window.enter.location.mode.rh.active.tooltip", null);
                                    }
                                    else
                                    {
                                        uGUI_IconGameModeActive.show_tooltip = false;
                                    }
                                }
                            }
                            uGUI_IconGameModeActive.addEventListener(UGUI.UGUI_Event.EType.eClick, delegate (UGUI.UGUI_Event ev)
                            {
                                ev.stop_propagation = true;
                                if (this.actionListener != null)
                                {
                                    this.actionListener(new UGUI_ViewLocationModesList.UserAction
                                    {
                                        mode = mode
                                    });
                                }
                            });
                            break;
                        }
                    // Finished icons get no click handler. Only MISSION shows a tooltip here.
                    case Model.GameModeDescription.EState.FINISHED:
                        {
                            UGUI_IconGameModeFinished uGUI_IconGameModeFinished = new UGUI_IconGameModeFinished();
                            this.m_hboxModes.addChild(uGUI_IconGameModeFinished);
                            uGUI_IconGameModeFinished.m_icon_fh_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.FREEHUNT);
                            uGUI_IconGameModeFinished.m_icon_rh_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.RUNHUNT);
                            uGUI_IconGameModeFinished.m_icon_quest_logo.visible = (mode == ClientConnection.EnumTypes.GameMode.MISSION);
                            uGUI_IconGameModeFinished.m_label_mode_name.text = this.modes[i].label;
                            if (mode == ClientConnection.EnumTypes.GameMode.MISSION)
                            {
                                uGUI_IconGameModeFinished.show_tooltip = true;
                                uGUI_IconGameModeFinished.tooltip_text = Model.Common.GetText("window.enter.location.mode.mission.finished.tooltip", null);
                            }
                            else
                            {
                                uGUI_IconGameModeFinished.show_tooltip = false;
                            }
                            break;
                        }
                }
                i++;
            }
        }

        /// <summary>
        /// Joins the two numbers as given, with no check or division. For example, 0 and 0 give
        /// "0/0" and -1 and 4 give "-1/4".
        /// </summary>
        private string getProgress(int nom, int denom)
        {
            return nom.ToString() + "/" + denom.ToString();
        }

        /// <summary>
        /// Passed to actionListener. It carries only the mode of the icon that was clicked.
        /// </summary>
        public class UserAction
        {
            public ClientConnection.EnumTypes.GameMode mode;
        }

        public delegate void OnClick(UGUI_ViewLocationModesList.UserAction action);
    }
}
