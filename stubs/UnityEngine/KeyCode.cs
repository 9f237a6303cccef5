// Stand-in for the Unity engine: KeyCode, the members the client names (and the joystick buttons), with Unity's values.
namespace UnityEngine
{
    /// <summary>
    /// Unity also has Alpha1 = 49 and far more keys; Input's name lookup throws for those missing
    /// here.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Escape = 27, Space = 32, Alpha0 = 48, Alpha2 = 50,
        Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57, A = 97, B = 98,
        C = 99, D = 100, E = 101, F = 102, G = 103, S = 115, W = 119, Delete = 127, UpArrow = 273, DownArrow = 274,
        RightArrow = 275, LeftArrow = 276, Insert = 277, PageUp = 280, F1 = 282, RightShift = 303, LeftShift = 304,
        RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308, Break = 318, JoystickButton0 = 330,
        JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333, JoystickButton4 = 334,
        JoystickButton5 = 335, JoystickButton6 = 336, JoystickButton7 = 337, JoystickButton8 = 338,
        JoystickButton9 = 339, JoystickButton10 = 340, JoystickButton11 = 341, JoystickButton12 = 342,
        JoystickButton13 = 343, JoystickButton14 = 344, JoystickButton15 = 345, JoystickButton16 = 346,
        JoystickButton17 = 347, JoystickButton18 = 348, JoystickButton19 = 349
    }
}
