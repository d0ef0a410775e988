/*
 * Reads buttons, axes and any-key presses from Unity's Input class and combines them with the base
 * InputManager: a button counts if either source reports it, and an axis falls back to the base
 * only when Unity reads exactly zero.
 */
namespace GameInput
{
	using UnityEngine;

    public class MouseAndKeyboardInputManager : InputManager
    {
        public MouseAndKeyboardInputManager()
        {
        }
        protected override bool getButtonValue(Inputs.Buttons button)
        {
            return Input.GetButton(Inputs.buttonToInputName[button]) || base.getButtonValue(button);
        }
        public override float getAxisValue(Inputs.Axises axis)
        {
            float value = Input.GetAxis(Inputs.axisToInputName[axis]);
            if (value == 0)
                value = base.getAxisValue(axis);
            return value;
        }

        public override bool getAnyButtonDown()
        {
            return Input.anyKeyDown || base.getAnyButtonDown();
        }
    }
}
