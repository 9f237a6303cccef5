/*
 * Reads a gamepad through Unity's Input class in three ways. Face buttons, shoulders, Back, Start
 * and stick clicks map to joystick button KeyCodes and use Unity's own down and up checks.
 * Triggers and the d-pad are axes, so each Update records which of them are pushed past a
 * threshold, and key-down and key-up come from comparing this frame's set with last frame's. The
 * left stick's vertical axis is also turned into one-frame forward and back events. All state is
 * static, so the static getters read what the last Update wrote.
 */
using UnityEngine;
using System.Collections.Generic;
using Gamepad;

/// <summary>
/// 手柄输入：按键读 JoystickButton，扳机与十字键读轴，每帧记下轴按键的按下状态
/// </summary>
public class GamepadInput : MonoBehaviour
{
    /// <summary>
    /// An axis counts as pressed only when its value in the key's direction is greater than 0.5.
    /// </summary>
    private const float PRESS_VALUE = 0.5f;

    // Xbox 手柄按键
    private static readonly Dictionary<GamepadKeyCode, KeyCode> sButtons = new Dictionary<GamepadKeyCode, KeyCode>
    {
        { GamepadKeyCode.ButtonA, KeyCode.JoystickButton0 },
        { GamepadKeyCode.ButtonB, KeyCode.JoystickButton1 },
        { GamepadKeyCode.ButtonX, KeyCode.JoystickButton2 },
        { GamepadKeyCode.ButtonY, KeyCode.JoystickButton3 },
        { GamepadKeyCode.LeftShoulder, KeyCode.JoystickButton4 },
        { GamepadKeyCode.RightShoulder, KeyCode.JoystickButton5 },
        { GamepadKeyCode.ButtonBack, KeyCode.JoystickButton6 },
        { GamepadKeyCode.ButtonStart, KeyCode.JoystickButton7 },
        { GamepadKeyCode.ButtonLeftThumb, KeyCode.JoystickButton8 },
        { GamepadKeyCode.ButtonRightThumb, KeyCode.JoystickButton9 },
    };

    // 以轴输入的按键：轴名，按下的方向
    private static readonly Dictionary<GamepadKeyCode, KeyValuePair<string, float>> sAxisKeys = new Dictionary<GamepadKeyCode, KeyValuePair<string, float>>
    {
        { GamepadKeyCode.LeftTrigger, new KeyValuePair<string, float>("Gamepad Left Trigger", 1) },
        { GamepadKeyCode.RightTrigger, new KeyValuePair<string, float>("Gamepad Right Trigger", 1) },
        { GamepadKeyCode.DpadLeft, new KeyValuePair<string, float>("Gamepad Dpad X", -1) },
        { GamepadKeyCode.DpadRight, new KeyValuePair<string, float>("Gamepad Dpad X", 1) },
        { GamepadKeyCode.DpadUp, new KeyValuePair<string, float>("Gamepad Dpad Y", 1) },
        { GamepadKeyCode.DpadDown, new KeyValuePair<string, float>("Gamepad Dpad Y", -1) },
    };

    /// <summary>
    /// Pressed axis keys for this frame and for the one before; the two sets are swapped every
    /// Update so no new set is allocated.
    /// </summary>
    private static HashSet<GamepadKeyCode> sPressed = new HashSet<GamepadKeyCode>();
    private static HashSet<GamepadKeyCode> sLastPressed = new HashSet<GamepadKeyCode>();

    // 左摇杆上下：-1 向后，0 中间，1 向前
    private static int sStickDir;
    /// <summary>
    /// Each of these is true only in the frame the stick first passes the threshold in its
    /// direction.
    /// </summary>
    private static bool sStickForward;
    private static bool sStickBack;

    void Update()
    {
        // The swap turns this frame's set into last frame's, then the old last set is cleared and
        // reused for this frame.
        HashSet<GamepadKeyCode> _last = sLastPressed;
        sLastPressed = sPressed;
        sPressed = _last;
        sPressed.Clear();
        foreach (KeyValuePair<GamepadKeyCode, KeyValuePair<string, float>> _pair in sAxisKeys)
        {
            // Multiplying by the direction turns both d-pad directions into one test: Dpad X at
            // -0.8 times -1 gives 0.8, so DpadLeft is pressed and DpadRight is not.
            if (Input.GetAxis(_pair.Value.Key) * _pair.Value.Value > PRESS_VALUE)
                sPressed.Add(_pair.Key);
        }

        float _vertical = GetAxis(GamepadKeyCode.LeftThumbStick, GamepadRocker.Vertical);
        // The stick value is turned into -1, 0 or 1; 0.7 gives 1, -0.3 gives 0 and -0.9 gives -1.
        int _dir = _vertical > PRESS_VALUE ? 1 : (_vertical < -PRESS_VALUE ? -1 : 0);
        // Forward fires only when the stick moves to 1 from 0 or -1, so holding the stick forward
        // gives one event and not one per frame.
        sStickForward = _dir == 1 && sStickDir != 1;
        sStickBack = _dir == -1 && sStickDir != -1;
        sStickDir = _dir;
    }

    public static bool GetGamepadKeyDown(GamepadKeyCode iKey)
    {
        KeyCode _code;
        // Real buttons use Unity's key-down; any other key counts as down when it is in this
        // frame's set but was not in last frame's.
        if (sButtons.TryGetValue(iKey, out _code))
            return Input.GetKeyDown(_code);
        return sPressed.Contains(iKey) && !sLastPressed.Contains(iKey);
    }

    public static bool GetGamepadKeyUp(GamepadKeyCode iKey)
    {
        KeyCode _code;
        if (sButtons.TryGetValue(iKey, out _code))
            return Input.GetKeyUp(_code);
        return !sPressed.Contains(iKey) && sLastPressed.Contains(iKey);
    }

    /// <summary>
    /// Only the two thumbsticks have axes; any other key gives 0.
    /// </summary>
    public static float GetAxis(GamepadKeyCode iKey, GamepadRocker iRocker)
    {
        switch (iKey)
        {
            case GamepadKeyCode.LeftThumbStick:
                return Input.GetAxis(iRocker == GamepadRocker.Horizontal ? "Gamepad Left X" : "Gamepad Left Y");
            case GamepadKeyCode.RightThumbStick:
                return Input.GetAxis(iRocker == GamepadRocker.Horizontal ? "Gamepad Right X" : "Gamepad Right Y");
        }
        return 0;
    }

    /// <summary>
    /// 左摇杆这一帧推向前
    /// </summary>
    public static bool GetGamepadForward()
    {
        return sStickForward;
    }

    /// <summary>
    /// 左摇杆这一帧拉向后
    /// </summary>
    public static bool GetGamepadBack()
    {
        return sStickBack;
    }

    public static bool anyKeyDown
    {
        get
        {
            // Buttons are checked first, then axis keys; the first key found down ends the search.
            foreach (GamepadKeyCode _key in sButtons.Keys)
            {
                if (GetGamepadKeyDown(_key))
                    return true;
            }
            foreach (GamepadKeyCode _key in sAxisKeys.Keys)
            {
                if (GetGamepadKeyDown(_key))
                    return true;
            }
            return false;
        }
    }
}
