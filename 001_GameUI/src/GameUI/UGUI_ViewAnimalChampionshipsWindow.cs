/*
 * Feeds data into an animal championship window and reports user clicks back through one callback.
 * Callers set the countdowns, the species, the player records and the description through
 * properties. Each setter stores its value, raises a dirty flag and calls invalidateProperties,
 * and commitProperties later applies only the flagged parts to the child views. createChildren
 * pushes the current values once, hooks up the three animal icons and the previous button, and
 * registers a per-frame handler that counts the clock down from the moment the timestamps were
 * last refreshed. Rows in the scroller are rebuilt from the records, with each row's hunted-animal
 * columns matched to the species by position.
 */
using System.Collections.Generic;
using Animals;
using BasicTypes;
using UGUI;

namespace GameUI
{
    public class UGUI_ViewAnimalChampionshipsWindow : UGUI_AnimalChampionshipWindow
    {
        /// <summary>
        /// Seconds as supplied by the caller. The clock counts this value down from
        /// m_refreshLocalTimestamp, not from the moment the setter ran.
        /// </summary>
        private int m_secondsToStart;

        private int m_secondsToFinish;

        private bool m_dirtyTimestamps;

        /// <summary>
        /// The window owns this list, and the setter copies the caller's items into it. Changes
        /// made through the getter's list raise no dirty flag, so they are not redrawn until a
        /// setter runs.
        /// </summary>
        private List<Species> m_species = new List<Species>();

        private List<PlayerRecord> m_records = new List<PlayerRecord>();

        private bool m_dirtySpecies;

        private bool m_dirtyRecords;

        private string m_championshipDescription = string.Empty;

        private bool m_dirtyChampionshipDescription;

        /// <summary>
        /// Local UTS time taken when the timestamps were last committed. Both countdowns subtract
        /// the time elapsed since this moment.
        /// </summary>
        private int m_refreshLocalTimestamp;

        /// <summary>
        /// One callback for every user action. While it is null, each click handler does nothing.
        /// </summary>
        public OnUserAction m_onUserAction;

        public int secondsToStart
        {
            get
            {
                return this.m_secondsToStart;
            }
            set
            {
                // An unchanged value returns early, so re-setting the same countdown neither
                // invalidates nor restarts the clock base.
                if (this.m_secondsToStart == value)
                {
                    return;
                }
                this.m_secondsToStart = value;
                this.m_dirtyTimestamps = true;
                this.invalidateProperties();
            }
        }

        public int secondsToFinish
        {
            get
            {
                return this.m_secondsToFinish;
            }
            set
            {
                if (this.m_secondsToFinish == value)
                {
                    return;
                }
                this.m_secondsToFinish = value;
                this.m_dirtyTimestamps = true;
                this.invalidateProperties();
            }
        }

        public List<Species> species
        {
            get
            {
                return this.m_species;
            }
            set
            {
                // Clears the list and then copies, so a null value throws from AddRange after the
                // list is already empty. The dirty flag is raised even when the contents are
                // identical.
                this.m_species.Clear();
                this.m_species.AddRange(value);
                this.m_dirtySpecies = true;
                this.invalidateProperties();
            }
        }

        public List<PlayerRecord> records
        {
            get
            {
                return this.m_records;
            }
            set
            {
                // Same copy-and-flag rule as species. Rows are rebuilt in full on the next commit.
                this.m_records.Clear();
                this.m_records.AddRange(value);
                this.m_dirtyRecords = true;
                this.invalidateProperties();
            }
        }

        public string championshipDescription
        {
            get
            {
                return this.m_championshipDescription;
            }
            set
            {
                // The negation returns early when the new string equals the stored one, compared
                // by value.
                if (!(this.m_championshipDescription != value))
                {
                    return;
                }
                this.m_championshipDescription = value;
                this.m_dirtyChampionshipDescription = true;
                this.invalidateProperties();
            }
        }

        public override void createChildren()
        {
            base.createChildren();

            this.m_scroller.getClientArea().auto_layout = EPositioning.eLeft;
            // Record rows are added into this 887-pixel-wide client area.
            this.m_scroller.getClientArea().width = 887f;

            // onEnterFrame runs on every frame from here on and keeps the clock text current
            // without any property change.
            this.addEventListener(UGUI_Event.EType.eEnterFrame, this.onEnterFrame);

            // Values set before the children existed were only stored, so they are pushed to the
            // new children directly here.
            this.m_label_description.text = this.championshipDescription;

            this.refreshRecords();

            this.refreshTimestamps();

            this.refreshSpecies();

            this.m_icon_animal_first.mode = UGUI_Icon.EMode.eOriginal;
            this.m_icon_animal_first.mouse_opaque = true;
            this.m_icon_animal_first.generate_click = true;
            this.m_icon_animal_first.tooltip_positioning = new TooltipPositioning()
            {
                rule_h = EPositioning.eCenter,
                rule_v = EPositioning.eTop,
                offset_h = 00f,
                offset_v = 00f
            };
            // The species count is checked at click time. A click on an icon with no species
            // behind it sends nothing, and stop_propagation keeps the click from reaching parent
            // views.
            this.m_icon_animal_first.addEventListener(UGUI_Event.EType.eClick, ev =>
            {
                ev.stop_propagation = true;
                if(this.species.Count > 0 && this.m_onUserAction != null)
                {
                    this.m_onUserAction(new UserAction() { action = UserAction.EAction.CLICK_ANIMAL_ICON, clickedSpecies = this.species[0] });
                }
            });

            this.m_icon_animal_second.mode = UGUI_Icon.EMode.eOriginal;
            this.m_icon_animal_second.mouse_opaque = true;
            this.m_icon_animal_second.generate_click = true;
            this.m_icon_animal_second.tooltip_positioning = new TooltipPositioning()
            {
                rule_h = EPositioning.eCenter,
                rule_v = EPositioning.eTop,
                offset_h = 00f,
                offset_v = 00f
            };
            this.m_icon_animal_second.addEventListener(UGUI_Event.EType.eClick, ev =>
            {
                ev.stop_propagation = true;
                if(this.species.Count > 1 && this.m_onUserAction != null)
                {
                    this.m_onUserAction(new UserAction() { action = UserAction.EAction.CLICK_ANIMAL_ICON, clickedSpecies = this.species[1] });
                }
            });

            this.m_icon_animal_third.mode = UGUI_Icon.EMode.eOriginal;
            this.m_icon_animal_third.mouse_opaque = true;
            this.m_icon_animal_third.generate_click = true;
            this.m_icon_animal_third.tooltip_positioning = new TooltipPositioning()
            {
                rule_h = EPositioning.eCenter,
                rule_v = EPositioning.eTop,
                offset_h = 00f,
                offset_v = 00f
            };
            this.m_icon_animal_third.addEventListener(UGUI_Event.EType.eClick, ev =>
            {
                ev.stop_propagation = true;
                if(this.species.Count > 2 && this.m_onUserAction != null)
                {
                    this.m_onUserAction(new UserAction() { action = UserAction.EAction.CLICK_ANIMAL_ICON, clickedSpecies = this.species[2] });
                }
            });
            // The previous-championship button is reported as CLICK_SWITCH_BUTTON through
            // onClickSwitchButton.
            this.m_button_previous.addEventListener(UGUI_Event.EType.eClick, this.onClickSwitchButton);

        }

        public override void commitProperties()
        {
            base.commitProperties();

            // Flags are cleared before their refresh runs. They are handled in order: description,
            // timestamps, species, records.
            if(this.m_dirtyChampionshipDescription)
            {
                this.m_dirtyChampionshipDescription = false;
                this.m_label_description.text = this.championshipDescription;
            }
            if (this.m_dirtyTimestamps)
            {
                this.m_dirtyTimestamps = false;
                this.refreshTimestamps();
            }
            if (this.m_dirtySpecies)
            {
                this.m_dirtySpecies = false;
                this.refreshSpecies();
                // A species change forces a record rebuild, because each row's three hunted
                // columns are looked up by species index. Without this, rows would keep columns
                // matched to the old species.
                this.m_dirtyRecords = true;
            }
            if (this.m_dirtyRecords)
            {
                this.m_dirtyRecords = false;
                this.refreshRecords();
            }
        }

        private void refreshTimestamps()
        {
            // Resets the countdown base. After either countdown changes, both secondsToStart and
            // secondsToFinish count from this same new moment.
            this.m_refreshLocalTimestamp = BasicTypes.TimeStamp.getNowUTS();
        }

        private void refreshRecords()
        {
            // All old rows are removed and one new row is built per record, so the row count
            // always equals records.Count.
            this.m_scroller.getClientArea().clearChildren();

            for (int i = 0; i < this.records.Count; i++)
            {
                UGUI_ViewChampionshipSpeciesRecord view = new UGUI_ViewChampionshipSpeciesRecord()
                {
                    profile = this.records[i].playerProfile,
                    points = this.records[i].points,
                    position = this.records[i].position,
                    isPlayer = this.records[i].isPlayer,
                    rewards = this.records[i].rewards,
                    huntedInfoFirstAnimal = this.findHuntedInfoForIthSpecies(this.species, 0, this.records[i].animals),
                    huntedInfoSecondAnimal = this.findHuntedInfoForIthSpecies(this.species, 1, this.records[i].animals),
                    huntedInfoThirdAnimal = this.findHuntedInfoForIthSpecies(this.species, 2, this.records[i].animals),
                    listenerOnUserAction = this.onClickRecord
                };
                this.m_scroller.getClientArea().addChild(view);
            }

        }

        private void onClickRecord(UGUI_ViewChampionshipSpeciesRecord.UserAction action)
        {
            if (this.m_onUserAction != null)
            {
                // Only the three listed row actions are forwarded. Each one is re-wrapped as this
                // window's UserAction, carrying just the field that action needs.
                switch (action.action)
                {
                    case UGUI_ViewChampionshipSpeciesRecord.UserAction.EAction.CLICK_HUNTED_ANIMAL:
                        this.m_onUserAction(new UserAction() { action = UserAction.EAction.CLICK_HUNTED_ANIMAL, hunted = action.huntedInfo });
                        break;
                    case UGUI_ViewChampionshipSpeciesRecord.UserAction.EAction.CLICK_PLAYER:
                        this.m_onUserAction(new UserAction() { action = UserAction.EAction.CLICK_PLAYER, portalId = action.portalId });
                        break;
                    case UGUI_ViewChampionshipSpeciesRecord.UserAction.EAction.CLICK_MORE:
                        this.m_onUserAction(new UserAction() { action = UserAction.EAction.CLICK_MORE });
                        break;
                }
            }
        }

        private void onClickSwitchButton(UGUI_Event ev)
        {
            if(this.m_onUserAction != null)
            {
                // Carries no payload; hunted is set to null explicitly.
                this.m_onUserAction(new UserAction() { action = UserAction.EAction.CLICK_SWITCH_BUTTON, hunted = null });
            }
        }

        private HuntingInfo.HuntedAnimalForSummary findHuntedInfoForIthSpecies(List<Species> species, int indexInSpecies, List<PlayerRecord.Animal> recordAnimals)
        {
            // An index past the end of the species list gives null, so the window supports fewer
            // than three species. A null animals list throws only when this check passes.
            if(indexInSpecies >= species.Count)
            {
                return null;
            }

            for (int i = 0; i < recordAnimals.Count; i++)
            {
                // The first animal whose species matches with == wins, and later duplicates are
                // ignored. If nothing matches, the result is null.
                if(recordAnimals[i].species == species[indexInSpecies])
                {
                    return recordAnimals[i].huntedAnimalForSummary;
                }
            }
            return null;
        }

        private void refreshSpecies()
        {
            // Up to three icons are filled, one per leading species. Any species beyond the third
            // is not shown, and icons without a species are hidden.
            if (this.species.Count > 0)
            {
                this.m_icon_animal_first.path = this.species[0].findRepresentative().getPathToIcon68x68();
                this.m_icon_animal_first.show_tooltip = true;
                this.m_icon_animal_first.tooltip_text = this.species[0].Name;
                this.m_icon_animal_first.visible = true;
            }
            else
            {
                this.m_icon_animal_first.visible = false;
            }

            if (this.species.Count > 1)
            {
                this.m_icon_animal_second.path = this.species[1].findRepresentative().getPathToIcon68x68();
                this.m_icon_animal_second.show_tooltip = true;
                this.m_icon_animal_second.tooltip_text = this.species[1].Name;
                this.m_icon_animal_second.visible = true;
            }
            else
            {
                this.m_icon_animal_second.visible = false;
            }

            if (this.species.Count > 2)
            {
                this.m_icon_animal_third.path = this.species[2].findRepresentative().getPathToIcon68x68();
                this.m_icon_animal_third.show_tooltip = true;
                this.m_icon_animal_third.tooltip_text = this.species[2].Name;
                this.m_icon_animal_third.visible = true;
            }
            else
            {
                this.m_icon_animal_third.visible = false;
            }
        }

        /// <summary>
        /// Example: with secondsToStart 120 and secondsToFinish 600, 200 seconds after the last
        /// refresh gives timeToStart -80. That selects the running branch with timeToFinish 600 -
        /// 200 = 400.
        /// </summary>
        private void onEnterFrame(UGUI_Event ev)
        {
            ev.stop_propagation = true;

            int currentLocalTimestamp = BasicTypes.TimeStamp.getNowUTS();
            int mistStartLocalTimestamp = this.m_refreshLocalTimestamp;
            int diffTimestamp = currentLocalTimestamp - mistStartLocalTimestamp;
            // Both remaining times use the same diffTimestamp, so secondsToFinish is measured from
            // the refresh moment, not from the start of the championship.
            int timeToStart = (this.secondsToStart - diffTimestamp);
            if (timeToStart > 0)
            {
                // Mist not started
                this.m_clock.m_label_title.text = Model.Common.GetText("championship.clock.before");
                ChampionshipUtils.setupClock(this.m_clock, timeToStart);
                return;
            }
            else
            {
                int timeToFinish = (this.secondsToFinish - diffTimestamp);
                if (timeToFinish > 0)
                {
                    // Mist started
                    this.m_clock.m_label_title.text = Model.Common.GetText("championship.clock.to.finish");
                    ChampionshipUtils.setupClock(this.m_clock, timeToFinish);
                    return;
                }
                else
                {
                    // Mist finished
                    this.m_clock.m_label_title.text = Model.Common.GetText("championship.clock.finished");
                    // Once both counts have reached zero or below, -1 is passed to the clock
                    // instead of a remaining time.
                    ChampionshipUtils.setupClock(this.m_clock, -1);
                    return;
                }
            }
        }

        /// <summary>
        /// Which fields are filled depends on the action: hunted for CLICK_HUNTED_ANIMAL, portalId
        /// for CLICK_PLAYER, clickedSpecies for CLICK_ANIMAL_ICON, and none for the other two.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                CLICK_PLAYER,
                CLICK_HUNTED_ANIMAL,
                CLICK_SWITCH_BUTTON,
                CLICK_ANIMAL_ICON,
                CLICK_MORE,
            }
            public EAction action;
            public HuntingInfo.HuntedAnimalForSummary hunted;
            public Species clickedSpecies;
            public string portalId;
        }

        /// <summary>
        /// One ranking row. Position and points are strings handed to the row as given, and animals
        /// is searched by species for each icon column.
        /// </summary>
        public class PlayerRecord
        {
            public bool isPlayer;
            public Model.Profile playerProfile;
            public string position;
            public string points;
            public List<Animal> animals;
            public List<Items.ItemRef> rewards;

            public class Animal
            {
                public Species species;
                public float points;
                public HuntingInfo.HuntedAnimalForSummary huntedAnimalForSummary;
            }
        }
        /// <summary>
        /// Signature of m_onUserAction. It receives a new UserAction object on each call.
        /// </summary>
        public delegate void OnUserAction(UserAction action);
    }
}
