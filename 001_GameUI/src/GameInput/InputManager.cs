/*
 * Gives game code one place to ask for buttons and axes by enum. Each query first checks per-input
 * blocks held in static dictionaries, then reads a value from instance state. In this code those
 * values come only from faked inputs queued by fakePressButton and fakeAxisValue, and each read
 * consumes them. getAnyButtonDown is the exception and reads Unity's Input directly. initialize
 * must run before any isBlocked call, because it fills the block dictionaries with a false entry
 * for every enum value and the lookups throw for missing keys. Debug inputs always count as
 * blocked unless the debug settings allow them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameInput {

    /**
     * Manages inputs.
     * Is a thin layer of abstraction on the top of Unity inputs.
     * You can block individual inputs from other scripts.
     * Can fake inputs, and is able to do so even for Unity's inputs.
     * */
    public class InputManager {
        /// <summary>
        /// Creates the shared instance lazily on first access and returns that same object
        /// afterwards.
        /// </summary>
        public static InputManager instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new InputManager();
                }
                return m_instance;
            }
        }
        private static InputManager m_instance;

        /**
         * meant to be called after Init(), when as many other subsystems as possible have already initialized
         * */
        public void initialize() {
            // Stored in a static field so the static isBlocked overloads can read it; it stays
            // false until this runs.
            m_debugInputs = Model.DebugSettings.get.allowDebugInputs;

            // Seeding every enum value resets all blocks, so calling initialize again also lifts
            // any blocks set earlier.
            foreach (Inputs.Buttons button in Inputs.getPossibleButtonsValues()) {
                m_buttonBlocks[(int)button] = false;
            }

            foreach (Inputs.Axises axis in Inputs.getPossibleAxisesValues()) {
                m_axisesBlocks[(int)axis] = false;
            }
            // Unity settings: touches also generate mouse events, and several simultaneous touches
            // are reported.
            Input.simulateMouseWithTouches = true;
            Input.multiTouchEnabled = true;

        }
        /// <summary>
        /// A press requested while the button is blocked is dropped, not kept for later.
        /// </summary>
        public void fakePressButton(Inputs.Buttons button) {
            if (!isBlocked(button)) {
                fakedButtonPresses[button] = true;
            }
        }
        public void fakeAxisValue(Inputs.Axises axis, float value) {
            if (!isBlocked(axis)) {
                fakedAxisesValues[axis] = value;
            }
        }
        public void clearFakeAxises() {
            fakedAxisesValues.Clear();
        }
        public void clearFakeButtons() {
            fakedButtonPresses.Clear();
        }

        public bool getButton(Inputs.Buttons button) {
            if (isBlocked(button))
                return false;
            return getButtonValue(button);
        }
        /// <summary>
        /// A faked press counts once: the entry is removed on read, so a second query returns false
        /// until the button is faked again.
        /// </summary>
        protected virtual bool getButtonValue(Inputs.Buttons button) {
            if (fakedButtonPresses.ContainsKey(button)) {
                fakedButtonPresses.Remove(button);
                return true;
            }
            else {
                return false;
            }
        }
        public bool getButtonDown(Inputs.Buttons button) {
            if (isBlocked(button))
                return false;
            // Uses the same path as getButton, so one faked press is consumed by whichever of the
            // two is queried first.
            return getButtonValue(button);
        }
        
        public float getAxis(Inputs.Axises axis) {
            if (isBlocked(axis))
                return 0.0f;
            return getAxisValue(axis);
        }
        /// <summary>
        /// The faked value is returned once and then zeroed, but the key stays. Later reads return
        /// 0 until a new value is faked. Example: fakeAxisValue(HORIZONTAL, 0.5f) gives 0.5 on the
        /// first getAxis and 0 on the next.
        /// </summary>
        public virtual float getAxisValue(Inputs.Axises axis) {
            float value=0.0f;
            if (fakedAxisesValues.TryGetValue(axis,out value)) {
                fakedAxisesValues[axis] = 0.0f;
                return value;
            }
            return 0.0f;
        }
        public virtual bool getAnyButtonDown() {
            return (Input.touchCount > 0) || Input.anyKeyDown;
        }
        /// <summary>
        /// Whenever debug inputs are off, a debug button is blocked regardless of its entry in
        /// m_buttonBlocks.
        /// </summary>
        public static bool isBlocked(Inputs.Buttons button)
        {
            if (!m_debugInputs && button.isDebug())
            {
                return true;
            }
            return m_buttonBlocks[(int)button];
        }
        public static bool isBlocked(Inputs.Axises axis)
        {
            if (!m_debugInputs && axis.isDebug())
            {
                return true;
            }
            return m_axisesBlocks[(int)axis];
        }

        /// <summary>
        /// Blocks are shared by all instances and are not counted: one unblock lifts any number of
        /// earlier block calls.
        /// </summary>
        public static void block(Inputs.Buttons button) { m_buttonBlocks[(int)button] = true; }
        public static void unblock(Inputs.Buttons button) { m_buttonBlocks[(int)button] = false; }
        public static void blockAllButtons()
        {
            foreach (Inputs.Buttons button in Inputs.getPossibleButtonsValues()) {
                m_buttonBlocks[(int)button] = true;
            }
        }
        public static void unblockAllButtons()
        {
            foreach (Inputs.Buttons button in Inputs.getPossibleButtonsValues()) {
                m_buttonBlocks[(int)button] = false;
            }
        }

        public static void block(Inputs.Axises axis) { m_axisesBlocks[(int)axis] = true; }
        public static void unblock(Inputs.Axises axis) { m_axisesBlocks[(int)axis] = false; }

        public static void unblockAllAxises() {
            foreach (Inputs.Axises axis in Inputs.getPossibleAxisesValues()) {
                m_axisesBlocks[(int)axis] = false;
            }
        }
        public static void blockAllAxises() {
            foreach (Inputs.Axises axis in Inputs.getPossibleAxisesValues()) {
                m_axisesBlocks[(int)axis] = true;
            }
        }
        private Dictionary<Inputs.Buttons, bool> fakedButtonPresses = new Dictionary<Inputs.Buttons,bool>();
        private Dictionary<Inputs.Axises, float> fakedAxisesValues = new Dictionary<Inputs.Axises, float>();
        /// <summary>
        /// Keyed by the enum value cast to int; initialize must fill every key before isBlocked
        /// reads it.
        /// </summary>
        private static Dictionary<int, bool> m_buttonBlocks = new Dictionary<int, bool>();
        private static Dictionary<int, bool> m_axisesBlocks = new Dictionary<int, bool>();
        private static bool m_debugInputs = false;
    }
}
