/*
 * Publishes each UnityEngine.KeyCode member named in the enums table to Lua as a getter that
 * pushes that constant, plus IntToEnum to turn a Lua number into a KeyCode. Register hands the
 * table and the enum type to LuaScriptMgr.RegisterLib under the name UnityEngine.KeyCode. Each
 * getter ignores whatever is on the stack, pushes one value and returns 1, the count of results
 * Lua receives. No state is kept between calls, so the getters can run in any order and as often
 * as needed.
 */
using System;
using LuaInterface;

public class KeyCodeWrap
{
	/// <summary>
	/// Pairs each Lua-visible name with its getter. The names are spelled exactly as the KeyCode
	/// members they push, so adding a key needs both an entry here and a matching getter below, and
	/// an entry wired to the wrong getter would give Lua the wrong key with no error. IntToEnum
	/// sits last and is the only entry that reads an argument.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("Backspace", GetBackspace),
		new LuaMethod("Delete", GetDelete),
		new LuaMethod("Tab", GetTab),
		new LuaMethod("Clear", GetClear),
		new LuaMethod("Return", GetReturn),
		new LuaMethod("Pause", GetPause),
		new LuaMethod("Escape", GetEscape),
		new LuaMethod("Space", GetSpace),
		new LuaMethod("Keypad0", GetKeypad0),
		new LuaMethod("Keypad1", GetKeypad1),
		new LuaMethod("Keypad2", GetKeypad2),
		new LuaMethod("Keypad3", GetKeypad3),
		new LuaMethod("Keypad4", GetKeypad4),
		new LuaMethod("Keypad5", GetKeypad5),
		new LuaMethod("Keypad6", GetKeypad6),
		new LuaMethod("Keypad7", GetKeypad7),
		new LuaMethod("Keypad8", GetKeypad8),
		new LuaMethod("Keypad9", GetKeypad9),
		new LuaMethod("KeypadPeriod", GetKeypadPeriod),
		new LuaMethod("KeypadDivide", GetKeypadDivide),
		new LuaMethod("KeypadMultiply", GetKeypadMultiply),
		new LuaMethod("KeypadMinus", GetKeypadMinus),
		new LuaMethod("KeypadPlus", GetKeypadPlus),
		new LuaMethod("KeypadEnter", GetKeypadEnter),
		new LuaMethod("KeypadEquals", GetKeypadEquals),
		new LuaMethod("UpArrow", GetUpArrow),
		new LuaMethod("DownArrow", GetDownArrow),
		new LuaMethod("RightArrow", GetRightArrow),
		new LuaMethod("LeftArrow", GetLeftArrow),
		new LuaMethod("Insert", GetInsert),
		new LuaMethod("Home", GetHome),
		new LuaMethod("End", GetEnd),
		new LuaMethod("PageUp", GetPageUp),
		new LuaMethod("PageDown", GetPageDown),
		new LuaMethod("F1", GetF1),
		new LuaMethod("F2", GetF2),
		new LuaMethod("F3", GetF3),
		new LuaMethod("F4", GetF4),
		new LuaMethod("F5", GetF5),
		new LuaMethod("F6", GetF6),
		new LuaMethod("F7", GetF7),
		new LuaMethod("F8", GetF8),
		new LuaMethod("F9", GetF9),
		new LuaMethod("F10", GetF10),
		new LuaMethod("F11", GetF11),
		new LuaMethod("F12", GetF12),
		new LuaMethod("F13", GetF13),
		new LuaMethod("F14", GetF14),
		new LuaMethod("F15", GetF15),
		new LuaMethod("Alpha0", GetAlpha0),
		new LuaMethod("Alpha1", GetAlpha1),
		new LuaMethod("Alpha2", GetAlpha2),
		new LuaMethod("Alpha3", GetAlpha3),
		new LuaMethod("Alpha4", GetAlpha4),
		new LuaMethod("Alpha5", GetAlpha5),
		new LuaMethod("Alpha6", GetAlpha6),
		new LuaMethod("Alpha7", GetAlpha7),
		new LuaMethod("Alpha8", GetAlpha8),
		new LuaMethod("Alpha9", GetAlpha9),
		new LuaMethod("Exclaim", GetExclaim),
		new LuaMethod("DoubleQuote", GetDoubleQuote),
		new LuaMethod("Hash", GetHash),
		new LuaMethod("Dollar", GetDollar),
		new LuaMethod("Ampersand", GetAmpersand),
		new LuaMethod("Quote", GetQuote),
		new LuaMethod("LeftParen", GetLeftParen),
		new LuaMethod("RightParen", GetRightParen),
		new LuaMethod("Asterisk", GetAsterisk),
		new LuaMethod("Plus", GetPlus),
		new LuaMethod("Comma", GetComma),
		new LuaMethod("Minus", GetMinus),
		new LuaMethod("Period", GetPeriod),
		new LuaMethod("Slash", GetSlash),
		new LuaMethod("Colon", GetColon),
		new LuaMethod("Semicolon", GetSemicolon),
		new LuaMethod("Less", GetLess),
		new LuaMethod("Equals", GetEquals),
		new LuaMethod("Greater", GetGreater),
		new LuaMethod("Question", GetQuestion),
		new LuaMethod("At", GetAt),
		new LuaMethod("LeftBracket", GetLeftBracket),
		new LuaMethod("Backslash", GetBackslash),
		new LuaMethod("RightBracket", GetRightBracket),
		new LuaMethod("Caret", GetCaret),
		new LuaMethod("Underscore", GetUnderscore),
		new LuaMethod("BackQuote", GetBackQuote),
		new LuaMethod("A", GetA),
		new LuaMethod("B", GetB),
		new LuaMethod("C", GetC),
		new LuaMethod("D", GetD),
		new LuaMethod("E", GetE),
		new LuaMethod("F", GetF),
		new LuaMethod("G", GetG),
		new LuaMethod("H", GetH),
		new LuaMethod("I", GetI),
		new LuaMethod("J", GetJ),
		new LuaMethod("K", GetK),
		new LuaMethod("L", GetL),
		new LuaMethod("M", GetM),
		new LuaMethod("N", GetN),
		new LuaMethod("O", GetO),
		new LuaMethod("P", GetP),
		new LuaMethod("Q", GetQ),
		new LuaMethod("R", GetR),
		new LuaMethod("S", GetS),
		new LuaMethod("T", GetT),
		new LuaMethod("U", GetU),
		new LuaMethod("V", GetV),
		new LuaMethod("W", GetW),
		new LuaMethod("X", GetX),
		new LuaMethod("Y", GetY),
		new LuaMethod("Z", GetZ),
		new LuaMethod("Numlock", GetNumlock),
		new LuaMethod("CapsLock", GetCapsLock),
		new LuaMethod("ScrollLock", GetScrollLock),
		new LuaMethod("RightShift", GetRightShift),
		new LuaMethod("LeftShift", GetLeftShift),
		new LuaMethod("RightControl", GetRightControl),
		new LuaMethod("LeftControl", GetLeftControl),
		new LuaMethod("RightAlt", GetRightAlt),
		new LuaMethod("LeftAlt", GetLeftAlt),
		new LuaMethod("LeftCommand", GetLeftCommand),
		new LuaMethod("LeftApple", GetLeftApple),
		new LuaMethod("LeftWindows", GetLeftWindows),
		new LuaMethod("RightCommand", GetRightCommand),
		new LuaMethod("RightApple", GetRightApple),
		new LuaMethod("RightWindows", GetRightWindows),
		new LuaMethod("AltGr", GetAltGr),
		new LuaMethod("Help", GetHelp),
		new LuaMethod("Print", GetPrint),
		new LuaMethod("SysReq", GetSysReq),
		new LuaMethod("Break", GetBreak),
		new LuaMethod("Menu", GetMenu),
		new LuaMethod("Mouse0", GetMouse0),
		new LuaMethod("Mouse1", GetMouse1),
		new LuaMethod("Mouse2", GetMouse2),
		new LuaMethod("Mouse3", GetMouse3),
		new LuaMethod("Mouse4", GetMouse4),
		new LuaMethod("Mouse5", GetMouse5),
		new LuaMethod("Mouse6", GetMouse6),
		new LuaMethod("JoystickButton0", GetJoystickButton0),
		new LuaMethod("JoystickButton1", GetJoystickButton1),
		new LuaMethod("JoystickButton2", GetJoystickButton2),
		new LuaMethod("JoystickButton3", GetJoystickButton3),
		new LuaMethod("JoystickButton4", GetJoystickButton4),
		new LuaMethod("JoystickButton5", GetJoystickButton5),
		new LuaMethod("JoystickButton6", GetJoystickButton6),
		new LuaMethod("JoystickButton7", GetJoystickButton7),
		new LuaMethod("JoystickButton8", GetJoystickButton8),
		new LuaMethod("JoystickButton9", GetJoystickButton9),
		new LuaMethod("JoystickButton10", GetJoystickButton10),
		new LuaMethod("JoystickButton11", GetJoystickButton11),
		new LuaMethod("JoystickButton12", GetJoystickButton12),
		new LuaMethod("JoystickButton13", GetJoystickButton13),
		new LuaMethod("JoystickButton14", GetJoystickButton14),
		new LuaMethod("JoystickButton15", GetJoystickButton15),
		new LuaMethod("JoystickButton16", GetJoystickButton16),
		new LuaMethod("JoystickButton17", GetJoystickButton17),
		new LuaMethod("JoystickButton18", GetJoystickButton18),
		new LuaMethod("JoystickButton19", GetJoystickButton19),
		new LuaMethod("Joystick1Button0", GetJoystick1Button0),
		new LuaMethod("Joystick1Button1", GetJoystick1Button1),
		new LuaMethod("Joystick1Button2", GetJoystick1Button2),
		new LuaMethod("Joystick1Button3", GetJoystick1Button3),
		new LuaMethod("Joystick1Button4", GetJoystick1Button4),
		new LuaMethod("Joystick1Button5", GetJoystick1Button5),
		new LuaMethod("Joystick1Button6", GetJoystick1Button6),
		new LuaMethod("Joystick1Button7", GetJoystick1Button7),
		new LuaMethod("Joystick1Button8", GetJoystick1Button8),
		new LuaMethod("Joystick1Button9", GetJoystick1Button9),
		new LuaMethod("Joystick1Button10", GetJoystick1Button10),
		new LuaMethod("Joystick1Button11", GetJoystick1Button11),
		new LuaMethod("Joystick1Button12", GetJoystick1Button12),
		new LuaMethod("Joystick1Button13", GetJoystick1Button13),
		new LuaMethod("Joystick1Button14", GetJoystick1Button14),
		new LuaMethod("Joystick1Button15", GetJoystick1Button15),
		new LuaMethod("Joystick1Button16", GetJoystick1Button16),
		new LuaMethod("Joystick1Button17", GetJoystick1Button17),
		new LuaMethod("Joystick1Button18", GetJoystick1Button18),
		new LuaMethod("Joystick1Button19", GetJoystick1Button19),
		new LuaMethod("Joystick2Button0", GetJoystick2Button0),
		new LuaMethod("Joystick2Button1", GetJoystick2Button1),
		new LuaMethod("Joystick2Button2", GetJoystick2Button2),
		new LuaMethod("Joystick2Button3", GetJoystick2Button3),
		new LuaMethod("Joystick2Button4", GetJoystick2Button4),
		new LuaMethod("Joystick2Button5", GetJoystick2Button5),
		new LuaMethod("Joystick2Button6", GetJoystick2Button6),
		new LuaMethod("Joystick2Button7", GetJoystick2Button7),
		new LuaMethod("Joystick2Button8", GetJoystick2Button8),
		new LuaMethod("Joystick2Button9", GetJoystick2Button9),
		new LuaMethod("Joystick2Button10", GetJoystick2Button10),
		new LuaMethod("Joystick2Button11", GetJoystick2Button11),
		new LuaMethod("Joystick2Button12", GetJoystick2Button12),
		new LuaMethod("Joystick2Button13", GetJoystick2Button13),
		new LuaMethod("Joystick2Button14", GetJoystick2Button14),
		new LuaMethod("Joystick2Button15", GetJoystick2Button15),
		new LuaMethod("Joystick2Button16", GetJoystick2Button16),
		new LuaMethod("Joystick2Button17", GetJoystick2Button17),
		new LuaMethod("Joystick2Button18", GetJoystick2Button18),
		new LuaMethod("Joystick2Button19", GetJoystick2Button19),
		new LuaMethod("Joystick3Button0", GetJoystick3Button0),
		new LuaMethod("Joystick3Button1", GetJoystick3Button1),
		new LuaMethod("Joystick3Button2", GetJoystick3Button2),
		new LuaMethod("Joystick3Button3", GetJoystick3Button3),
		new LuaMethod("Joystick3Button4", GetJoystick3Button4),
		new LuaMethod("Joystick3Button5", GetJoystick3Button5),
		new LuaMethod("Joystick3Button6", GetJoystick3Button6),
		new LuaMethod("Joystick3Button7", GetJoystick3Button7),
		new LuaMethod("Joystick3Button8", GetJoystick3Button8),
		new LuaMethod("Joystick3Button9", GetJoystick3Button9),
		new LuaMethod("Joystick3Button10", GetJoystick3Button10),
		new LuaMethod("Joystick3Button11", GetJoystick3Button11),
		new LuaMethod("Joystick3Button12", GetJoystick3Button12),
		new LuaMethod("Joystick3Button13", GetJoystick3Button13),
		new LuaMethod("Joystick3Button14", GetJoystick3Button14),
		new LuaMethod("Joystick3Button15", GetJoystick3Button15),
		new LuaMethod("Joystick3Button16", GetJoystick3Button16),
		new LuaMethod("Joystick3Button17", GetJoystick3Button17),
		new LuaMethod("Joystick3Button18", GetJoystick3Button18),
		new LuaMethod("Joystick3Button19", GetJoystick3Button19),
		new LuaMethod("Joystick4Button0", GetJoystick4Button0),
		new LuaMethod("Joystick4Button1", GetJoystick4Button1),
		new LuaMethod("Joystick4Button2", GetJoystick4Button2),
		new LuaMethod("Joystick4Button3", GetJoystick4Button3),
		new LuaMethod("Joystick4Button4", GetJoystick4Button4),
		new LuaMethod("Joystick4Button5", GetJoystick4Button5),
		new LuaMethod("Joystick4Button6", GetJoystick4Button6),
		new LuaMethod("Joystick4Button7", GetJoystick4Button7),
		new LuaMethod("Joystick4Button8", GetJoystick4Button8),
		new LuaMethod("Joystick4Button9", GetJoystick4Button9),
		new LuaMethod("Joystick4Button10", GetJoystick4Button10),
		new LuaMethod("Joystick4Button11", GetJoystick4Button11),
		new LuaMethod("Joystick4Button12", GetJoystick4Button12),
		new LuaMethod("Joystick4Button13", GetJoystick4Button13),
		new LuaMethod("Joystick4Button14", GetJoystick4Button14),
		new LuaMethod("Joystick4Button15", GetJoystick4Button15),
		new LuaMethod("Joystick4Button16", GetJoystick4Button16),
		new LuaMethod("Joystick4Button17", GetJoystick4Button17),
		new LuaMethod("Joystick4Button18", GetJoystick4Button18),
		new LuaMethod("Joystick4Button19", GetJoystick4Button19),
		new LuaMethod("Joystick5Button0", GetJoystick5Button0),
		new LuaMethod("Joystick5Button1", GetJoystick5Button1),
		new LuaMethod("Joystick5Button2", GetJoystick5Button2),
		new LuaMethod("Joystick5Button3", GetJoystick5Button3),
		new LuaMethod("Joystick5Button4", GetJoystick5Button4),
		new LuaMethod("Joystick5Button5", GetJoystick5Button5),
		new LuaMethod("Joystick5Button6", GetJoystick5Button6),
		new LuaMethod("Joystick5Button7", GetJoystick5Button7),
		new LuaMethod("Joystick5Button8", GetJoystick5Button8),
		new LuaMethod("Joystick5Button9", GetJoystick5Button9),
		new LuaMethod("Joystick5Button10", GetJoystick5Button10),
		new LuaMethod("Joystick5Button11", GetJoystick5Button11),
		new LuaMethod("Joystick5Button12", GetJoystick5Button12),
		new LuaMethod("Joystick5Button13", GetJoystick5Button13),
		new LuaMethod("Joystick5Button14", GetJoystick5Button14),
		new LuaMethod("Joystick5Button15", GetJoystick5Button15),
		new LuaMethod("Joystick5Button16", GetJoystick5Button16),
		new LuaMethod("Joystick5Button17", GetJoystick5Button17),
		new LuaMethod("Joystick5Button18", GetJoystick5Button18),
		new LuaMethod("Joystick5Button19", GetJoystick5Button19),
		new LuaMethod("Joystick6Button0", GetJoystick6Button0),
		new LuaMethod("Joystick6Button1", GetJoystick6Button1),
		new LuaMethod("Joystick6Button2", GetJoystick6Button2),
		new LuaMethod("Joystick6Button3", GetJoystick6Button3),
		new LuaMethod("Joystick6Button4", GetJoystick6Button4),
		new LuaMethod("Joystick6Button5", GetJoystick6Button5),
		new LuaMethod("Joystick6Button6", GetJoystick6Button6),
		new LuaMethod("Joystick6Button7", GetJoystick6Button7),
		new LuaMethod("Joystick6Button8", GetJoystick6Button8),
		new LuaMethod("Joystick6Button9", GetJoystick6Button9),
		new LuaMethod("Joystick6Button10", GetJoystick6Button10),
		new LuaMethod("Joystick6Button11", GetJoystick6Button11),
		new LuaMethod("Joystick6Button12", GetJoystick6Button12),
		new LuaMethod("Joystick6Button13", GetJoystick6Button13),
		new LuaMethod("Joystick6Button14", GetJoystick6Button14),
		new LuaMethod("Joystick6Button15", GetJoystick6Button15),
		new LuaMethod("Joystick6Button16", GetJoystick6Button16),
		new LuaMethod("Joystick6Button17", GetJoystick6Button17),
		new LuaMethod("Joystick6Button18", GetJoystick6Button18),
		new LuaMethod("Joystick6Button19", GetJoystick6Button19),
		new LuaMethod("Joystick7Button0", GetJoystick7Button0),
		new LuaMethod("Joystick7Button1", GetJoystick7Button1),
		new LuaMethod("Joystick7Button2", GetJoystick7Button2),
		new LuaMethod("Joystick7Button3", GetJoystick7Button3),
		new LuaMethod("Joystick7Button4", GetJoystick7Button4),
		new LuaMethod("Joystick7Button5", GetJoystick7Button5),
		new LuaMethod("Joystick7Button6", GetJoystick7Button6),
		new LuaMethod("Joystick7Button7", GetJoystick7Button7),
		new LuaMethod("Joystick7Button8", GetJoystick7Button8),
		new LuaMethod("Joystick7Button9", GetJoystick7Button9),
		new LuaMethod("Joystick7Button10", GetJoystick7Button10),
		new LuaMethod("Joystick7Button11", GetJoystick7Button11),
		new LuaMethod("Joystick7Button12", GetJoystick7Button12),
		new LuaMethod("Joystick7Button13", GetJoystick7Button13),
		new LuaMethod("Joystick7Button14", GetJoystick7Button14),
		new LuaMethod("Joystick7Button15", GetJoystick7Button15),
		new LuaMethod("Joystick7Button16", GetJoystick7Button16),
		new LuaMethod("Joystick7Button17", GetJoystick7Button17),
		new LuaMethod("Joystick7Button18", GetJoystick7Button18),
		new LuaMethod("Joystick7Button19", GetJoystick7Button19),
		new LuaMethod("Joystick8Button0", GetJoystick8Button0),
		new LuaMethod("Joystick8Button1", GetJoystick8Button1),
		new LuaMethod("Joystick8Button2", GetJoystick8Button2),
		new LuaMethod("Joystick8Button3", GetJoystick8Button3),
		new LuaMethod("Joystick8Button4", GetJoystick8Button4),
		new LuaMethod("Joystick8Button5", GetJoystick8Button5),
		new LuaMethod("Joystick8Button6", GetJoystick8Button6),
		new LuaMethod("Joystick8Button7", GetJoystick8Button7),
		new LuaMethod("Joystick8Button8", GetJoystick8Button8),
		new LuaMethod("Joystick8Button9", GetJoystick8Button9),
		new LuaMethod("Joystick8Button10", GetJoystick8Button10),
		new LuaMethod("Joystick8Button11", GetJoystick8Button11),
		new LuaMethod("Joystick8Button12", GetJoystick8Button12),
		new LuaMethod("Joystick8Button13", GetJoystick8Button13),
		new LuaMethod("Joystick8Button14", GetJoystick8Button14),
		new LuaMethod("Joystick8Button15", GetJoystick8Button15),
		new LuaMethod("Joystick8Button16", GetJoystick8Button16),
		new LuaMethod("Joystick8Button17", GetJoystick8Button17),
		new LuaMethod("Joystick8Button18", GetJoystick8Button18),
		new LuaMethod("Joystick8Button19", GetJoystick8Button19),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	/// <summary>
	/// Unlike the class wrappers, this call passes no fields array and no base type, only the enum
	/// type and the getter table.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.KeyCode", typeof(UnityEngine.KeyCode), enums);
	}

	/// <summary>
	/// Reads nothing from L's stack; Push places the constant on top, and the return value 1 tells
	/// Lua to take exactly that one value as the result. Every getter below follows the same two
	/// steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		// The enum value itself is pushed, not an int, so how it appears in Lua is decided by the
		// Push overload that takes this argument.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBackspace(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Backspace);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDelete(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Delete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTab(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Tab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClear(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Clear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReturn(IntPtr L)
	{
		// Return is the main Enter key; KeypadEnter further down is a separate member with its own
		// getter.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Return);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPause(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Pause);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEscape(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Escape);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpace(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Space);
		return 1;
	}

	/// <summary>
	/// First of the numeric keypad group: Keypad0 through Keypad9, then the keypad operators from
	/// KeypadPeriod to KeypadEquals, each pushed as its own constant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypad9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Keypad9);
		return 1;
	}

	/// <summary>
	/// Keypad keys are separate members from the main-row keys, so KeypadPeriod and Period push
	/// different constants.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypadPeriod(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.KeypadPeriod);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypadDivide(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.KeypadDivide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypadMultiply(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.KeypadMultiply);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypadMinus(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.KeypadMinus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypadPlus(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.KeypadPlus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypadEnter(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.KeypadEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeypadEquals(IntPtr L)
	{
		// KeypadEquals closes the keypad group; the main-row Equals key has its own getter among
		// the symbols.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.KeypadEquals);
		return 1;
	}

	/// <summary>
	/// Start of the four arrow getters, listed up, down, right, left, followed by Insert, Home,
	/// End, PageUp and PageDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUpArrow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.UpArrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDownArrow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.DownArrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightArrow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightArrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftArrow(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftArrow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInsert(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Insert);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHome(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Home);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnd(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.End);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPageUp(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.PageUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPageDown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.PageDown);
		return 1;
	}

	/// <summary>
	/// Function keys run from F1 through F15 in the table, fifteen getters in all.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF15(IntPtr L)
	{
		// Last function key with a getter; a key code beyond F15 can only be reached from Lua
		// through IntToEnum.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F15);
		return 1;
	}

	/// <summary>
	/// Alpha0 through Alpha9 are the main-row digit keys, distinct from Keypad0 through Keypad9
	/// above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Alpha9);
		return 1;
	}

	/// <summary>
	/// Start of the punctuation and symbol members, from Exclaim through BackQuote, each with its
	/// own getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetExclaim(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Exclaim);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDoubleQuote(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.DoubleQuote);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHash(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Hash);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDollar(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Dollar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAmpersand(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Ampersand);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQuote(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Quote);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftParen(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftParen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightParen(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightParen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAsterisk(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Asterisk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlus(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Plus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComma(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Comma);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMinus(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Minus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPeriod(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Period);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSlash(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Slash);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColon(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Colon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSemicolon(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Semicolon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLess(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Less);
		return 1;
	}

	/// <summary>
	/// Inside KeyCode the constant named Equals hides the inherited Equals methods, so this member
	/// access yields the enum value, not a method group.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEquals(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Equals);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGreater(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Greater);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQuestion(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Question);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAt(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.At);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftBracket(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftBracket);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBackslash(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Backslash);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightBracket(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightBracket);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCaret(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Caret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnderscore(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Underscore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBackQuote(IntPtr L)
	{
		// BackQuote is the last symbol getter before the letter keys.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.BackQuote);
		return 1;
	}

	/// <summary>
	/// Letter keys A through Z follow; each Lua name is the single capital letter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetA(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.A);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetB(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.B);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetC(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.C);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetD(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetE(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.E);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetF(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.F);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetG(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.G);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetH(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.H);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetI(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.I);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJ(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.J);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetK(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.K);
		return 1;
	}

	/// <summary>
	/// The key member L and the parameter L share a name; qualifying it as UnityEngine.KeyCode.L
	/// makes the pushed value the enum constant, while the bare L passed first is the IntPtr state.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetL(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.L);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetM(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.M);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetN(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.N);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetO(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.O);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetP(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.P);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQ(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Q);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetR(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.R);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetS(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.S);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetT(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.T);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetU(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.U);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetV(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.V);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetW(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.W);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetX(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.X);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetY(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Y);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetZ(IntPtr L)
	{
		// Z is the last letter getter; lock and modifier keys follow.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Z);
		return 1;
	}

	/// <summary>
	/// Lock keys come next; the Lua name is spelled Numlock, matching the member, not NumLock.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNumlock(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Numlock);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCapsLock(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.CapsLock);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScrollLock(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.ScrollLock);
		return 1;
	}

	/// <summary>
	/// Shift, Control and Alt are each listed right side before left side, and each side has its
	/// own getter and constant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightShift(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightShift);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftShift(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftShift);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightControl(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightControl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftControl(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftControl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightAlt(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightAlt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftAlt(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftAlt);
		return 1;
	}

	/// <summary>
	/// LeftCommand, LeftApple and LeftWindows each have their own Lua name and getter, as do the
	/// three right-hand counterparts after them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftCommand(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftCommand);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftApple(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftApple);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftWindows(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.LeftWindows);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightCommand(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightCommand);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightApple(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightApple);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRightWindows(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.RightWindows);
		return 1;
	}

	/// <summary>
	/// AltGr is its own member, separate from both RightAlt and LeftAlt.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAltGr(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.AltGr);
		return 1;
	}

	/// <summary>
	/// Help, Print, SysReq, Break and Menu close the keyboard section before the mouse buttons.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHelp(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Help);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPrint(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Print);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSysReq(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.SysReq);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBreak(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Break);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMenu(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Menu);
		return 1;
	}

	/// <summary>
	/// Mouse buttons are KeyCode members too, Mouse0 through Mouse6, seven getters, so Lua can pass
	/// them wherever a KeyCode is taken.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouse6(IntPtr L)
	{
		// Mouse6 is the highest mouse button exposed in the table.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Mouse6);
		return 1;
	}

	/// <summary>
	/// JoystickButton0 to JoystickButton19 name buttons without a joystick number; the numbered
	/// blocks that follow repeat buttons 0 to 19 for each of joysticks 1 through 8.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton18);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystickButton19(IntPtr L)
	{
		// No joystick has a button numbered above 19 in this table, for the unnumbered set or any
		// numbered joystick.
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.JoystickButton19);
		return 1;
	}

	/// <summary>
	/// Joystick 1 block: twenty getters for buttons 0 to 19, the same shape as every numbered block
	/// after it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button18);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick1Button19(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick1Button19);
		return 1;
	}

	/// <summary>
	/// Joystick 2 block, buttons 0 to 19.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button18);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick2Button19(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick2Button19);
		return 1;
	}

	/// <summary>
	/// Joystick 3 block, buttons 0 to 19.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button18);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick3Button19(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick3Button19);
		return 1;
	}

	/// <summary>
	/// Joystick 4 block, buttons 0 to 19.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button18);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick4Button19(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick4Button19);
		return 1;
	}

	/// <summary>
	/// Joystick 5 block, buttons 0 to 19.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button18);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick5Button19(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick5Button19);
		return 1;
	}

	/// <summary>
	/// Joystick 6 block, buttons 0 to 19.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button18);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick6Button19(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick6Button19);
		return 1;
	}

	/// <summary>
	/// Joystick 7 block, buttons 0 to 19.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button18);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick7Button19(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick7Button19);
		return 1;
	}

	/// <summary>
	/// Joystick 8 block, the last numbered joystick in the table, buttons 0 to 19.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button0(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button3(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button7(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button9(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button11(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button11);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button13(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button13);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button14(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button14);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button15(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button15);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button16);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button17(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button17);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button18(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button18);
		return 1;
	}

	/// <summary>
	/// Last constant getter; a new member would go after this one and before IntToEnum in the
	/// table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetJoystick8Button19(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Joystick8Button19);
		return 1;
	}

	/// <summary>
	/// Turns the Lua number at stack index 1 into a KeyCode, with no check on the argument count or
	/// type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives a double and the cast truncates toward zero, so 65.9 becomes 65 and
		// -1.5 becomes -1; in the standard Lua C API a missing or non-numeric argument reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check the range, so an int that matches no named member still becomes
		// a KeyCode value and is pushed as is.
		UnityEngine.KeyCode o = (UnityEngine.KeyCode)arg0;
		// Pushed as the enum type, the same way the getters push their constants, so Lua sees a
		// value of the same kind either way.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
