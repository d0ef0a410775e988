/*
 * Defines the button and axis enums, maps each value to a string name, and classifies an input as
 * debug when its name starts with "Debug". InputManager uses these helpers to list every value
 * when seeding or changing blocks. It also uses them to refuse debug inputs when they are
 * disabled. Button classification is cached in a dictionary built lazily on the first isDebug
 * call. Axis classification looks the name up on each call.
 */
using System.Collections.Generic;
using System;

namespace GameInput {
    public static class Inputs {
        /// <summary>
        /// Every Axises value has an entry here; isDebug on an axis throws KeyNotFoundException for
        /// a value without one.
        /// </summary>
        public static Dictionary<Axises, string> axisToInputName = new  Dictionary<Axises, string>() {
            {Axises.HORIZONTAL, "Horizontal" },
            {Axises.VERTICAL, "Vertical" },
            {Axises.MOUSE_X, "Mouse X" },
            {Axises.MOUSE_Y, "Mouse Y" },
            {Axises.ZOOM_SCROLL, "Zoom Scroll" }
        };
        /// <summary>
        /// Keyed by enum value, so the entry order here need not match the declaration order of
        /// Buttons, and BUFF_X_RAY comes before BUFF_SLOW_TIME only here.
        /// </summary>
        public static Dictionary<Buttons, string> buttonToInputName = new Dictionary<Buttons, string>() {
            {Buttons.FIRE, "Fire1" },
            {Buttons.RELOAD, "Reload" },
            {Buttons.BUFF_X_RAY, "Buff X Ray" },
            {Buttons.BUFF_SLOW_TIME, "Buff Slow Time" },
            {Buttons.TOGGLE_AIMING, "Toggle Aiming" },
            {Buttons.TOGGLE_OPTIONS, "Toggle Options" },
            {Buttons.TOGGLE_GAME_SETTINGS, "Toggle GameSettings" },
            {Buttons.HUNTED_WINDOW, "HuntedWindow" },
            {Buttons.ESCAPE_PERMANENT_MOUSE_LOOK, "Escape Permanent Mouse Look" },
            {Buttons.ENTER_MOUSE_LOOK, "Enter Mouse Look" },

            {Buttons.DEBUG_TOGGLE_LOG, "Debug Toggle Log" },
            {Buttons.DEBUG_3D, "Debug 3D" },
            {Buttons.DEBUG_RUN, "Debug Run" },
            {Buttons.DEBUG_FLY, "Debug Fly" },
            {Buttons.DEBUG_TOGGLE_CAMERA_LOCATION, "Debug Toggle Camera Location" },
            {Buttons.DEBUG_COPY_CAMERA_LOCATION, "Debug Copy Camera Location" },
            {Buttons.DEBUG_PASTE_CAMERA_LOCATION, "Debug Paste Camera Location" },
            {Buttons.DEBUG_TOGGLE_UGUI_SPY, "Debug Toggle UGUI Spy" },
            {Buttons.DEBUG_KILL_ANIMAL, "Debug Kill Animal" },
            {Buttons.DEBUG_SPAWN_ANIMAL, "Debug Spawn Animal" },
            {Buttons.DEBUG_NINJA, "Debug Ninja" },
            {Buttons.DEBUG_BULLET_TIME, "Debug Bullet Time" },
            {Buttons.DEBUG_HOLD_ANIMAL, "Debug Hold Animal" },
            {Buttons.DEBUG_RANKING, "Debug Ranking" },
            {Buttons.DEBUG_QUESTS, "Debug Quests" },
            {Buttons.DEBUG_NEXT_AI, "Debug Next AI" },
            {Buttons.DEBUG_FPS, "Debug FPS" },
            {Buttons.DEBUG_CROSSHAIR, "Debug Crosshair" },
            {Buttons.DEBUG_SPAWN_AND_HOLD_ANIMAL, "Debug Spawn And Hold Animal" },
            {Buttons.DEBUG_BULLET_TIME_SHOT, "Debug Bullet Time Shot" },
            {Buttons.DEBUG_WEAPON_UPGRADE, "Debug Weapon Upgrade" },
            {Buttons.DEBUG_TOGGLE_ROTATION_BLOCK, "Debug Toggle Rotation Block" },
            {Buttons.DEBUG_RECREATE_WEAPONS, "Debug Recreate Weapons" },
            {Buttons.DEBUG_NEXT_FILTER, "Debug next filter" },
            {Buttons.DEBUG_FILTEREMA_A_UP, "Debug FilterEMA.a up" },
            {Buttons.DEBUG_FILTEREMA_A_DOWN, "Debug FilterEMA.a down" },
            {Buttons.DEBUG_FILTERSMA_N_UP, "Debug FilterSMA.n up" },
            {Buttons.DEBUG_FILTERSMA_N_DOWN, "Debug FilterSMA.n down" },
        };
        //buttons that start with "Debug" are debug
        public static bool isDebug(this Axises button) {
            // None of the five current axis names starts with "Debug", so this returns false for
            // each of them.
            return axisToInputName[button].StartsWith("Debug");
        }
        public static Axises[] getPossibleAxisesValues() {
            // Enum.GetValues returns an array of the enum's own type, so the as cast yields every
            // member in declaration order.
            return Enum.GetValues(typeof(Axises)) as Axises[];
        }

        /// <summary>
        /// A button counts as debug only if it has a name in buttonToInputName. An enum value
        /// without one, such as DEBUG_ORGANS_VISIBILITY, is left out and treated as a normal
        /// button.
        /// </summary>
        private static void rebuildDebugButtons() {
            m_debugButtons = new Dictionary<int, bool>();
            foreach (Buttons entry in getPossibleButtonsValues()) {
                string label;
                if (buttonToInputName.TryGetValue(entry,out label) && label.StartsWith("Debug")) {
                    m_debugButtons.Add((int)entry, true);
                }
            }
        }
        /// <summary>
        /// The cache is built once, so later edits to buttonToInputName do not change which buttons
        /// count as debug.
        /// </summary>
        public static bool isDebug(this Buttons button) {
            if (m_debugButtons == null) {
                rebuildDebugButtons();
            }
            return m_debugButtons.ContainsKey((int)button);
        }
        public static Buttons[] getPossibleButtonsValues() {
            return Enum.GetValues(typeof(Buttons)) as Buttons[];
        }
        public enum Axises
        {
            HORIZONTAL,
            VERTICAL,
            MOUSE_X,
            MOUSE_Y,
            ZOOM_SCROLL,
        }
        /// <summary>
        /// Each member's int value (FIRE is 0, RELOAD 1, and so on) is the key InputManager uses
        /// for its block dictionaries, so inserting or reordering members shifts those keys.
        /// </summary>
        public enum Buttons
        {
            FIRE,//mouse1
            RELOAD,
            BUFF_SLOW_TIME,
            BUFF_X_RAY,
            TOGGLE_AIMING,
            TOGGLE_OPTIONS,
            TOGGLE_GAME_SETTINGS,
            HUNTED_WINDOW,
            ESCAPE_PERMANENT_MOUSE_LOOK,
            ENTER_MOUSE_LOOK,
            
            DEBUG_TOGGLE_LOG,
            DEBUG_3D,
            DEBUG_RUN,
            DEBUG_FLY,
            DEBUG_TOGGLE_CAMERA_LOCATION,
            DEBUG_COPY_CAMERA_LOCATION,
            DEBUG_PASTE_CAMERA_LOCATION,
            DEBUG_TOGGLE_UGUI_SPY,
            DEBUG_KILL_ANIMAL,
            DEBUG_SPAWN_ANIMAL,
            DEBUG_NINJA,
            DEBUG_BULLET_TIME,
            DEBUG_HOLD_ANIMAL,
            DEBUG_RANKING,
            DEBUG_QUESTS,
            DEBUG_NEXT_AI,
            DEBUG_FPS,
            DEBUG_CROSSHAIR,
            DEBUG_SPAWN_AND_HOLD_ANIMAL,
            DEBUG_BULLET_TIME_SHOT,
            DEBUG_ORGANS_VISIBILITY,
            DEBUG_WEAPON_UPGRADE,
            DEBUG_TOGGLE_ROTATION_BLOCK,
            DEBUG_RECREATE_WEAPONS,
            DEBUG_NEXT_FILTER,
            DEBUG_FILTEREMA_A_UP,
            DEBUG_FILTEREMA_A_DOWN,
            DEBUG_FILTERSMA_N_UP,
            DEBUG_FILTERSMA_N_DOWN,
        }
        //sets to true the debug entries of buttonToInputName
        private static Dictionary<int, bool> m_debugButtons;
    }
}
