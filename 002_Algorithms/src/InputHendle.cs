/*
 * Binds game actions to keyboard keys and gamepad buttons as W2Input subclasses, each overriding
 * only the polling hooks it needs, while hooks it leaves alone keep the base class behaviour.
 * Channels an action ignores return false explicitly. Gamepad held state is rebuilt as a latch
 * from down and up edges, while keyboard held state reads the key level directly. GetHotkeySymbol
 * returns the button letter wrapped in colour tags for display. The axis handler chains several
 * sources and keeps the first non-zero reading.
 */
using UnityEngine;

public class InputHendlerAttack : W2Input
{
	/// <summary>
	/// Latch for the held X button, set on its down edge and cleared on its up edge; it only
	/// changes while GamepadKeyStay is polled.
	/// </summary>
	protected bool mKeyStay = false;
	
	protected override bool KeyboardKeyStay()
	{
		return false;
	}
	
	protected override bool GamepadKeyStay()
	{
		// Down is tested before up, so a press and release reported in the same poll leave the
		// latch false.
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.ButtonX))
		{
			mKeyStay = true;
		}
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.ButtonX))
		{
			mKeyStay = false;
		}
		return mKeyStay;
	}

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
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.ButtonX))
		{
			return true;
		}
		return false;
	}
	
	protected override bool GamepadKeyUp()
	{
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.ButtonX))
		{
			return true;
		}
		return false;
	}
}

public class InputHendlerSkill1 : W2Input
{
	protected override bool KeyboardKeyDown()
	{
		return false;
	}
	
	protected override bool KeyboardKeyUp()
	{
		return false;
	}
	
	/// <summary>
	/// Uses ButtonB, the same button InputHendlerCancel reads.
	/// </summary>
	protected override bool GamepadKeyDown()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.ButtonB))
		{
			return true;
		}
		return false;
	}
	
	protected override bool GamepadKeyUp()
	{
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.ButtonB))
		{
			return true;
		}
		return false;
	}

	public override string GetHotkeySymbol()
	{
		return "[de0000]B[-]";
	}
}

public class InputHendlerSkill2 : W2Input
{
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
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.ButtonY))
		{
			return true;
		}
		return false;
	}
	
	protected override bool GamepadKeyUp()
	{
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.ButtonY))
		{
			return true;
		}
		return false;
	}

	public override string GetHotkeySymbol()
	{
		return "[ffde00]Y[-]";
	}
}

public class InputHendleRoll : W2Input
{
	protected override bool KeyboardKeyDown()
	{
		return false;
	}

	protected override bool KeyboardKeyUp()
	{
		return false;
	}

	/// <summary>
	/// Uses ButtonA, the same button InputHendlerEnter reads.
	/// </summary>
	protected override bool GamepadKeyDown()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.ButtonA))
		{
			return true;
		}
		return false;
	}

	protected override bool GamepadKeyUp()
	{
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.ButtonA))
		{
			return true;
		}
		return false;
	}
}

public class InputHendlerCancel : W2Input
{
	protected override bool KeyboardKeyDown()
	{
		// Escape is read through InputManager rather than Unity's Input; up hooks are not
		// overridden here.
		if (MonoSingleton<InputManager>.Instance.GetKeyDown(KeyCode.Escape))
		{
			return true;
		}
		return false;
	}

	protected override bool GamepadKeyDown()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.ButtonB))
		{
			return true;
		}
		return false;
	}

	public override string GetHotkeySymbol()
	{
		return "[de0000]B[-]";
	}
}

public class InputHendlerEnter : W2Input
{
	protected override bool KeyboardKeyDown()
	{
		return false;
	}

	protected override bool GamepadKeyDown()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.ButtonA))
		{
			return true;
		}
		return false;
	}

	public override string GetHotkeySymbol()
	{
		return "[31bf00]A[-]";
	}
}

public class InputHendlerCustomkey : W2Input
{
	private KeyCode mKeyCode1;
	private KeyCode mKeyCode2;
	private Gamepad.GamepadKeyCode mGamepadKeyKeyCode;

	/// <summary>
	/// Either keyboard slot or the gamepad code may be None to disable it; every hook checks for
	/// None before querying.
	/// </summary>
	public InputHendlerCustomkey(KeyCode iKeyCode1, KeyCode iKeyCode2, Gamepad.GamepadKeyCode iGamepadKeyCode)
	{
		mKeyCode1 = iKeyCode1;
		mKeyCode2 = iKeyCode2;
		mGamepadKeyKeyCode = iGamepadKeyCode;
	}

	protected override bool KeyboardKeyDown()
	{
		// True if either key went down, e.g. (Space, None, ButtonA) reacts to Space only on the
		// keyboard.
		if (mKeyCode1 != KeyCode.None && MonoSingleton<InputManager>.Instance.GetKeyDown(mKeyCode1))
		{
			return true;
		}

		if (mKeyCode2 != KeyCode.None && MonoSingleton<InputManager>.Instance.GetKeyDown(mKeyCode2))
		{
			return true;
		}
		return false;
	}

	protected override bool KeyboardKeyStay()
	{
		if (mKeyCode1 != KeyCode.None && MonoSingleton<InputManager>.Instance.GetKey(mKeyCode1))
		{
			return true;
		}
		
		if (mKeyCode2 != KeyCode.None && MonoSingleton<InputManager>.Instance.GetKey(mKeyCode2))
		{
			return true;
		}
		return false;
	}

	protected override bool KeyboardKeyUp()
	{
		if (mKeyCode1 != KeyCode.None && MonoSingleton<InputManager>.Instance.GetKeyUp(mKeyCode1))
		{
			return true;
		}
		if (mKeyCode2 != KeyCode.None && MonoSingleton<InputManager>.Instance.GetKeyUp(mKeyCode2))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only the down edge is overridden for the gamepad; up and held use the base class.
	/// </summary>
	protected override bool GamepadKeyDown()
	{
		if (mGamepadKeyKeyCode != Gamepad.GamepadKeyCode.None && GamepadInput.GetGamepadKeyDown(mGamepadKeyKeyCode))
		{
			return true;
		}
		return false;
	}

	public override string GetHotkeySymbol()
	{
		// Returns null when the gamepad guide is off or the button is not among the eight listed,
		// e.g. DpadUp gives null even with the guide on, so callers must handle null.
		if (SettingManager.IsGamepadGuide)
		{
			switch(mGamepadKeyKeyCode)
			{
			case Gamepad.GamepadKeyCode.ButtonA:
				return "[31bf00]A[-]";
			case Gamepad.GamepadKeyCode.ButtonB:
				return "[de0000]B[-]";
			case Gamepad.GamepadKeyCode.ButtonX:
				return "[009def]X[-]";
			case Gamepad.GamepadKeyCode.ButtonY:
				return "[ffde00]Y[-]";
			case Gamepad.GamepadKeyCode.LeftShoulder:
				return"[ffffff]L1[-]";
			case Gamepad.GamepadKeyCode.RightShoulder:
				return"[ffffff]R1[-]";
			case Gamepad.GamepadKeyCode.LeftTrigger:
				return"[ffffff]L2[-]";
			case Gamepad.GamepadKeyCode.RightTrigger:
				return"[ffffff]R2[-]";
			}
		}
		return null;
	}
}

public class InputHendlerKeyboardKey : W2Input
{
	private KeyCode mKeyCode;
	/// <summary>
	/// Wraps one key with no None check, unlike InputHendlerCustomkey.
	/// </summary>
	public InputHendlerKeyboardKey(KeyCode iKeyCode)
	{
		mKeyCode = iKeyCode;
	}
	
	protected override bool KeyboardKeyDown()
	{
		return MonoSingleton<InputManager>.Instance.GetKeyDown(mKeyCode);
	}
	
	protected override bool KeyboardKeyStay()
	{
		return MonoSingleton<InputManager>.Instance.GetKey(mKeyCode);
	}
	
	protected override bool KeyboardKeyUp()
	{
		return MonoSingleton<InputManager>.Instance.GetKeyUp(mKeyCode);
	}
}

public class InputHendlerMoveLeft : InputHendlerMoveBase
{
	protected override bool KeyboardKeyStay()
	{
		// Level check: true on every frame A or LeftArrow is held.
		if (MonoSingleton<InputManager>.Instance.GetKey(KeyCode.A))
		{
			return true;
		}

		if (MonoSingleton<InputManager>.Instance.GetKey(KeyCode.LeftArrow))
		{
			return true;
		}
		return false;
	}
	
	protected override bool GamepadKeyStay()
	{
		// The gamepad side uses the same edge-driven latch as InputHendlerAttack, here on
		// DpadLeft.
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.DpadLeft))
		{
			mKeyStay = true;
		}
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.DpadLeft))
		{
			mKeyStay = false;
		}
		return mKeyStay;
	}
}

public class InputHendlerMoveRight : InputHendlerMoveBase
{
	protected override bool KeyboardKeyStay()
	{
		if (MonoSingleton<InputManager>.Instance.GetKey(KeyCode.D))
		{
			return true;
		}
		
		if (MonoSingleton<InputManager>.Instance.GetKey(KeyCode.RightArrow))
		{
			return true;
		}
		return false;
	}

	protected override bool GamepadKeyStay()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.DpadRight))
		{
			mKeyStay = true;
		}
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.DpadRight))
		{
			mKeyStay = false;
		}
		return mKeyStay;
	}
}

public class InputHendlerMoveForward : InputHendlerMoveBase
{
	protected override bool KeyboardKeyStay()
	{
		if (MonoSingleton<InputManager>.Instance.GetKey(KeyCode.W))
		{
			return true;
		}
		
		if (MonoSingleton<InputManager>.Instance.GetKey(KeyCode.UpArrow))
		{
			return true;
		}
		return false;
	}

	protected override bool GamepadKeyStay()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.DpadUp))
		{
			mKeyStay = true;
		}
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.DpadUp))
		{
			mKeyStay = false;
		}
		return mKeyStay;
	}

	protected override bool KeyboardKeyDown()
	{
		if (MonoSingleton<InputManager>.Instance.GetKeyDown(KeyCode.W))
		{
			return true;
		}

		if (MonoSingleton<InputManager>.Instance.GetKeyDown(KeyCode.UpArrow))
		{
			return true;
		}
		return false;
	}

	protected override bool GamepadKeyDown()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.DpadUp))
		{
			return true;
		}

		// Beyond the D-pad, GetGamepadForward also counts as a forward press.
		if (GamepadInput.GetGamepadForward())
		{
			return true;
		}
		return false;
	}
}

public class InputHendlerMoveBack : InputHendlerMoveBase
{
	protected override bool KeyboardKeyStay()
	{
		if (MonoSingleton<InputManager>.Instance.GetKey(KeyCode.S))
		{
			return true;
		}
		
		if (MonoSingleton<InputManager>.Instance.GetKey(KeyCode.DownArrow))
		{
			return true;
		}

		return false;
	}

	protected override bool GamepadKeyStay()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.DpadDown))
		{
			mKeyStay = true;
		}
		if (GamepadInput.GetGamepadKeyUp(Gamepad.GamepadKeyCode.DpadDown))
		{
			mKeyStay = false;
		}
		return mKeyStay;
	}

	protected override bool KeyboardKeyDown()
	{
		if (MonoSingleton<InputManager>.Instance.GetKeyDown(KeyCode.S))
		{
			return true;
		}

		if (MonoSingleton<InputManager>.Instance.GetKeyDown(KeyCode.DownArrow))
		{
			return true;
		}
		return false;
	}

	protected override bool GamepadKeyDown()
	{
		if (GamepadInput.GetGamepadKeyDown(Gamepad.GamepadKeyCode.DpadDown))
		{
			return true;
		}

		// Beyond the D-pad, GetGamepadBack also counts as a back press.
		if (GamepadInput.GetGamepadBack())
		{
			return true;
		}
		return false;
	}
}

public class InputHendlerAnykey : W2Input
{
	protected override bool KeyboardKeyDown()
	{
		if (Input.anyKeyDown)
		{
			return true;
		}
		return false;
	}

	protected override bool GamepadKeyDown()
	{
		if (GamepadInput.anyKeyDown)
		{
			return true;
		}

		// Also accepts Unity's Input.anyKeyDown, so a keyboard or mouse press satisfies the
		// gamepad path too.
		if (Input.anyKeyDown)
		{
			return true;
		}
		return false;
	}
}

public class InputHendlerGamePadAxis : InputAxis
{
	protected override float GetHorizontalAxis()
	{
		// Sources are tried in order (base value, left stick, Unity "Horizontal") and the first
		// non-zero one wins; e.g. base 0 and stick 0.4 return 0.4 without reading the Unity axis.
		// The comparison is exact, so any non-zero value ends the chain.
		float axis = base.GetHorizontalAxis();
		if (axis.Equals(0))
		{
			axis = GamepadInput.GetAxis(Gamepad.GamepadKeyCode.LeftThumbStick, Gamepad.GamepadRocker.Horizontal);
		}
		
		if (axis.Equals(0))
		{
			axis = Input.GetAxis("Horizontal");
		}
		return axis;
	}
	
	protected override float GetVerticalAxis()
	{
		// Same chain as the horizontal axis, using the stick's vertical rocker and Unity
		// "Vertical".
		float axis = base.GetVerticalAxis();
		if (axis.Equals(0))
		{
			axis = GamepadInput.GetAxis(Gamepad.GamepadKeyCode.LeftThumbStick, Gamepad.GamepadRocker.Vertical);
		}
		
		if (axis.Equals(0))
		{
			axis = Input.GetAxis("Vertical");
		}
		return axis;
	}
}
