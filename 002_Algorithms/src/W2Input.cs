/*
 * Base class for one input action: KeyDown, KeyUp and KeyStay each combine a keyboard check and a
 * gamepad check that subclasses supply by overriding the protected methods. Each check returns
 * false unless a subclass overrides it. The static enableKeyboard and enableGamePad flags are
 * shared by every instance, so turning one off stops that device from triggering any action.
 */
using System;

public abstract class W2Input
{
    protected W2Input()
    {

    }

    //---------------------------------------------------------------
    // 공용 입력 함수
    //---------------------------------------------------------------
    public static bool enableKeyboard = true;

    public static bool enableGamePad = true;

    //---------------------------------------------------------------
    // 입력을 체크 하는 함수
    //---------------------------------------------------------------
    public bool KeyDown()
    {
        return ChackInput(KeyboardKeyDown, GamepadKeyDown);
    }

    public bool KeyUp()
    {
        return ChackInput(KeyboardKeyUp, GamepadKeyUp);
    }

    public bool KeyStay()
    {
        return ChackInput(KeyboardKeyStay, GamepadKeyStay);
    }

    /// <summary>
    /// Returns an empty string here; subclasses override it to return their own label.
    /// </summary>
    public virtual string GetHotkeySymbol()
    {
        return string.Empty;
    }

    //---------------------------------------------------------------
    // 입력을 체크 하는 공용 함수 시작
    //---------------------------------------------------------------
    private bool ChackInput(Func<bool> iKeyboardFunc, Func<bool> iGamepadFunc)
    {
        bool lIsInput = false;

        if (iKeyboardFunc != null && enableKeyboard)
            lIsInput |= iKeyboardFunc();

        if (iGamepadFunc != null && enableGamePad)
            lIsInput |= iGamepadFunc();

        return lIsInput;
    }

    //---------------------------------------------------------------
    // 함수
    //---------------------------------------------------------------
    protected virtual bool KeyboardKeyDown()
    {
        return false;
    }

    protected virtual bool KeyboardKeyStay()
    {
        return false;
    }
    
    protected virtual bool KeyboardKeyUp()
    {
        return false;
    }

    protected virtual bool GamepadKeyDown()
    {
        return false;
    }
    
    protected virtual bool GamepadKeyStay()
    {
        return false;
    }

    protected virtual bool GamepadKeyUp()
    {
        return false;
    }
}
