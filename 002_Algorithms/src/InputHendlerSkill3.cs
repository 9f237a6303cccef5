/*
 * Treats the gamepad right shoulder button as this action's press and release, ignores the
 * keyboard, and gives R1 as its hotkey label.
 */
using UnityEngine;

public class InputHendlerSkill3 : W2Input
{
    public InputHendlerSkill3()
    {

    }

    /// <summary>
    /// Keyboard down and up are overridden to return false, so the keyboard never triggers this
    /// action, even while enableKeyboard is true.
    /// </summary>
    protected override bool KeyboardKeyDown()
    {
        return false;
    }

    protected override bool KeyboardKeyUp()
    {
        return false;
    }

    protected override bool GamepadKeyDown()
    {
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.RightShoulder))
			return true;

        return false;
    }

    protected override bool GamepadKeyUp()
    {
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.RightShoulder))
			return true;

        return false;
    }

    public override string GetHotkeySymbol()
    {
        return "[ffffff]R1[-]";
    }
}
