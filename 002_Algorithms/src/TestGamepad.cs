/*
 * Shows on screen which controller buttons, keys and axes are active. Update polls the Gamepad
 * library's key-down, key-up and thumbstick values, then Unity's own joystick, arrow, keyboard and
 * axis input, and writes the latest results into four strings that OnGUI draws as labels. The
 * checks run in a fixed order, and a later match overwrites an earlier one in the same frame, so
 * each label shows only the last event seen. testtxt and keycode keep their text until another
 * event replaces it, while testtxt2 and txt are rewritten every frame with the current axis
 * values. Two context-menu entries add actions in the editor, one of which clears all PlayerPrefs
 * data.
 */
using UnityEngine;
using Gamepad;

public class TestGamepad : MonoBehaviour
{
    public GamepadInput gaminput;
    /// <summary>
    /// Last Gamepad library button event, press or release.
    /// </summary>
    private string testtxt = "OnKeyDown keycode";
    /// <summary>
    /// Live left-stick readout, replaced every frame.
    /// </summary>
    private string testtxt2 = "OnKeyDown keycode";
    /// <summary>
    /// Last event from Unity's Input class, shared by joystick buttons, arrow keys and keyboard
    /// keys.
    /// </summary>
    private string keycode = "null";
    /// <summary>
    /// Live Horizontal and Vertical axis readout, replaced every frame.
    /// </summary>
    private string txt = "null";

    // Use this for initialization
    void Start()
    {

    }

    void OnGUI()
    {
        // The labels sit at x 100, each 500 pixels wide, stepping down 20 pixels.
        GUI.Label(new Rect(100, 100, 500, 20), testtxt);
        GUI.Label(new Rect(100, 120, 500, 20), testtxt2);
        GUI.Label(new Rect(100, 140, 500, 50), keycode);
        GUI.Label(new Rect(100, 160, 500, 50), txt);
    }

    // Update is called once per frame
    void Update()
    {
        #region XBox 手柄按键检测

        #region 检测按键按下状态

        // Press checks for the twelve Gamepad buttons; when two go down in the same frame, the
        // later check wins, so ButtonA and DpadDown together leave "DpadDown_KeyDown".
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.ButtonA))
        {
            testtxt = "ButtonA_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.ButtonB))
        {
            testtxt = "ButtonB_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.ButtonX))
        {
            testtxt = "ButtonX_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.ButtonY))
        {
            testtxt = "ButtonY_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.LeftShoulder))
        {
            testtxt = "LeftShoulder_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.RightShoulder))
        {
            testtxt = "RightShoulder_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.LeftTrigger))
        {
            testtxt = "LeftTrigger_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.RightTrigger))
        {
            testtxt = "RightTrigger_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.DpadLeft))
        {
            testtxt = "DpadLeft_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.DpadRight))
        {
            testtxt = "DpadRight_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.DpadUp))
        {
            testtxt = "DpadUp_KeyDown";
        }
        if (GamepadInput.GetGamepadKeyDown(GamepadKeyCode.DpadDown))
        {
            testtxt = "DpadDown_KeyDown";
        }

        #endregion

        #region 检测按键放开状态

        // Release checks run after all press checks, so a button pressed and released in one frame
        // shows its KeyUp text, and any release hides a press reported earlier in the same frame.
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.ButtonA))
        {
            testtxt = "ButtonA_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.ButtonB))
        {
            testtxt = "ButtonB_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.ButtonX))
        {
            testtxt = "ButtonX_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.ButtonY))
        {
            testtxt = "ButtonY_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.LeftShoulder))
        {
            testtxt = "LeftShoulder_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.RightShoulder))
        {
            testtxt = "RightShoulder_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.LeftTrigger))
        {
            testtxt = "LeftTrigger_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.RightTrigger))
        {
            testtxt = "RightTrigger_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.DpadLeft))
        {
            testtxt = "DpadLeft_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.DpadRight))
        {
            testtxt = "DpadRight_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.DpadUp))
        {
            testtxt = "DpadUp_KeyUp";
        }
        if (GamepadInput.GetGamepadKeyUp(GamepadKeyCode.DpadDown))
        {
            testtxt = "DpadDown_KeyUp";
        }

        #endregion

        // Both values come from the left thumb stick, and testtxt2 is rebuilt even when the stick
        // is still.
        float xAxis = GamepadInput.GetAxis(GamepadKeyCode.LeftThumbStick, GamepadRocker.Horizontal);
        float yAxis = GamepadInput.GetAxis(GamepadKeyCode.LeftThumbStick, GamepadRocker.Vertical);
        testtxt2 = "xAxis:" + xAxis + " yAxis:" + yAxis;

        #endregion

        #region xbox手柄

        // Unity's own joystick buttons 0 to 19 are read independently of the Gamepad library, so
        // the keycode label and the testtxt label can report the same physical press under two
        // different names.
        if (Input.GetKeyDown(KeyCode.JoystickButton0))
        {
            keycode = "KeyDown:JoystickButton0";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton1))
        {
            keycode = "KeyDown:JoystickButton1";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton2))
        {
            keycode = "KeyDown:JoystickButton2";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton3))
        {
            keycode = "KeyDown:JoystickButton3";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton4))
        {
            keycode = "KeyDown:JoystickButton4";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton5))
        {
            keycode = "KeyDown:JoystickButton5";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton6))
        {
            keycode = "KeyDown:JoystickButton6";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton7))
        {
            keycode = "KeyDown:JoystickButton7";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton8))
        {
            keycode = "KeyDown:JoystickButton8";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton9))
        {
            keycode = "KeyDown:JoystickButton9";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton10))
        {
            keycode = "KeyDown:JoystickButton10";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton11))
        {
            keycode = "KeyDown:JoystickButton11";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton12))
        {
            keycode = "KeyDown:JoystickButton12";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton13))
        {
            keycode = "KeyDown:JoystickButton13";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton14))
        {
            keycode = "KeyDown:JoystickButton14";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton15))
        {
            keycode = "KeyDown:JoystickButton15";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton16))
        {
            keycode = "KeyDown:JoystickButton16";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton17))
        {
            keycode = "KeyDown:JoystickButton17";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton18))
        {
            keycode = "KeyDown:JoystickButton18";
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton19))
        {
            keycode = "KeyDown:JoystickButton19";
        }
        // Release checks for the same joystick buttons follow the press checks and overwrite them
        // within a frame, as in the Gamepad section.
        if (Input.GetKeyUp(KeyCode.JoystickButton0))
        {
            keycode = "KeyUp:JoystickButton0";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton1))
        {
            keycode = "KeyUp:JoystickButton1";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton2))
        {
            keycode = "KeyUp:JoystickButton2";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton3))
        {
            keycode = "KeyUp:JoystickButton3";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton4))
        {
            keycode = "KeyUp:JoystickButton4";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton5))
        {
            keycode = "KeyUp:JoystickButton5";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton6))
        {
            keycode = "KeyUp:JoystickButton6";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton7))
        {
            keycode = "KeyUp:JoystickButton7";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton8))
        {
            keycode = "KeyUp:JoystickButton8";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton9))
        {
            keycode = "KeyUp:JoystickButton9";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton10))
        {
            keycode = "KeyUp:JoystickButton10";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton11))
        {
            keycode = "KeyUp:JoystickButton11";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton12))
        {
            keycode = "KeyUp:JoystickButton12";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton13))
        {
            keycode = "KeyUp:JoystickButton13";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton14))
        {
            keycode = "KeyUp:JoystickButton14";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton15))
        {
            keycode = "KeyUp:JoystickButton15";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton16))
        {
            keycode = "KeyUp:JoystickButton16";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton17))
        {
            keycode = "KeyUp:JoystickButton17";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton18))
        {
            keycode = "KeyUp:JoystickButton18";
        }
        if (Input.GetKeyUp(KeyCode.JoystickButton19))
        {
            keycode = "KeyUp:JoystickButton19";
        }

        #endregion

        #region 方向键

        // Arrow and page keys write to the same keycode string as the joystick buttons, so a key
        // event replaces any earlier joystick text in that frame.
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            keycode = "KeyDown:UpArrow ";
        }
        if (Input.GetKeyDown(KeyCode.PageUp))
        {
            keycode = "KeyDown:PageUp";
        }

        #endregion

        #region 键盘键

        // Keyboard keys are checked after the joystick and arrow keys, so when several go down
        // together, the one latest in this list decides the text.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            keycode = "KeyDown:Return  ";
        }
        if (Input.GetKeyDown(KeyCode.RightShift))
        {
            keycode = "KeyDown:RightShift";
        }
        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            keycode = "KeyDown:LeftShift ";
        }
        if (Input.GetKeyDown(KeyCode.RightControl))
        {
            keycode = "KeyDown:RightControl";
        }
        if (Input.GetKeyDown(KeyCode.LeftControl))
        {
            keycode = "KeyDown:LeftControl ";
        }
        if (Input.GetKeyDown(KeyCode.RightAlt))
        {
            keycode = "KeyDown:RightAlt";
        }
        if (Input.GetKeyDown(KeyCode.LeftAlt))
        {
            keycode = "KeyDown:LeftAlt  ";
        }
        if (Input.GetKeyDown(KeyCode.Break))
        {
            keycode = "KeyDown:Break";
        }
        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            keycode = "KeyDown:LeftShift ";
        }
        if (Input.GetKeyDown(KeyCode.RightControl))
        {
            keycode = "KeyDown:RightControl";
        }
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            keycode = "KeyDown:Tab";
        }
        if (Input.GetKeyDown(KeyCode.Backspace))
        {
            keycode = "KeyDown:Backspace";
        }
        if (Input.GetKeyDown(KeyCode.Space))
        {
            keycode = "KeyDown:Space";
        }
        if (Input.GetKeyDown(KeyCode.Delete))
        {
            keycode = "KeyDown:Delete";
        }
        if (Input.GetKeyDown(KeyCode.Clear))
        {
            keycode = "KeyDown:Clear";
        }
        if (Input.GetKeyDown(KeyCode.Insert))
        {
            keycode = "KeyDown:Insert";
        }

        #endregion

        // GetKey is true in every frame the button is held, including the press frame. While
        // joystick button 0 is held, this line therefore overwrites keycode each frame and hides
        // its KeyDown text and any other keycode event. On the release frame GetKey is false, so
        // the KeyUp text from above shows instead.
        if (Input.GetKey(KeyCode.JoystickButton0))
        {
            keycode = "Key:JoystickButton0";
        }
        // "joystick button 1" is Unity's string name for KeyCode.JoystickButton1, so this check
        // acts like the one above for button 1.
        if (Input.GetKey("joystick button 1"))
        {
            keycode = "Key:JoystickButton1";
        }

        // Both axes are read through the project's Input Manager settings, and txt is rebuilt
        // every frame.
        float ax = Input.GetAxis("Horizontal");
        float ay = Input.GetAxis("Vertical");
        txt = "Horizontal:" + ax + " Vertical:" + ay;
    }

    /// <summary>
    /// ContextMenu adds this method as an entry in the component's Inspector context menu, where it
    /// runs in the editor on the selected instance.
    /// </summary>
    [ContextMenu("ButtonAKeyDown")]
    void ButtonAKeyDown()
    {
    }

    /// <summary>
    /// The "删除存档" (delete save) entry calls PlayerPrefs.DeleteAll, which removes every stored key
    /// and value for the project, not only any written by this component.
    /// </summary>
    [ContextMenu("删除存档")]
    void Dele()
    {
        PlayerPrefs.DeleteAll();
    }
}
