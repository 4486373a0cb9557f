/*
 * Exposes the HyperText UI component to Lua scripts through the LuaScriptMgr binding layer.
 * Register passes a Lua library name, the method table regs, the property table fields and
 * UnityEngine.UI.Text as the base type to LuaScriptMgr.RegisterLib. Each property accessor takes
 * the target component from Lua stack slot 1 and raises a Lua error if it is missing. A getter
 * then pushes one property value, and a setter assigns one value taken from stack slot 3. Each
 * method wrapper checks the exact argument count, converts the Lua arguments to C# values,
 * forwards the call to the component and pushes any result. The wrappers keep no state of their
 * own; all state lives on the HyperText instance they are given.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;
using Candlelight.UI;

/// <summary>
/// Holds only static members. Lua never gets an instance of this class, only the functions listed
/// in regs and fields.
/// </summary>
public class HyperTextWrap
{
	/// <summary>
	/// Must run against the Lua state before any script touches HyperText. The static arrays regs
	/// and fields are already filled when this body reads them, because C# runs static field
	/// initializers before a static field is first used.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The Lua-visible library name is Candlelight.UI.HyperText. UnityEngine.UI.Text is passed
		// as the base type argument, next to this class's own method and property tables.
		LuaScriptMgr.RegisterLib(L, "Candlelight.UI.HyperText", typeof(HyperText), regs, fields, typeof(UnityEngine.UI.Text));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as one that native Lua code calls back into, which
	/// ahead-of-time compiled Unity builds need in order to create a native entry point. Every get_
	/// method below has the same shape: slot 1 holds the value being indexed, and returning 1 tells
	/// Lua that one result was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIVertexWidth(IntPtr L)
	{
		// GetLuaObject turns stack slot 1 back into its C# object, and the cast gives the
		// HyperText whose property is read. When slot 1 holds nothing usable, self ends up null
		// and the branch below reports it.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		// The error text depends on what slot 1 really holds. A Lua table means the member was
		// looked up on a table rather than on a component, so the name is reported as unknown. Any
		// other value is reported as an attempt to index nil.
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				// luaL_error raises a Lua error with this message, which the calling script
				// receives.
				LuaDLL.luaL_error(L, "unknown member name UIVertexWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UIVertexWidth on a nil value");
			}
		}

		// UIVertexWidth is a float, so the numeric Push overload is used and the value reaches Lua
		// as a number.
		LuaScriptMgr.Push(L, self.UIVertexWidth);
		return 1;
	}

	/// <summary>
	/// Same shape as get_UIVertexWidth, for the height value. Only the member name in both messages
	/// and the property read differ. Any change to this accessor pattern has to be repeated in
	/// every get_ and set_ method, because nothing is shared between them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UIVertexHeight(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UIVertexHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UIVertexHeight on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.UIVertexHeight);
		return 1;
	}

	/// <summary>
	/// Uses PushObject instead of a typed Push overload, so the style value goes to Lua as a
	/// general object. InputTextSource, LinkHitboxPadding and the click and link events below are
	/// pushed the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultLinkStyle(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DefaultLinkStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DefaultLinkStyle on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.DefaultLinkStyle);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua, because its entry in fields has a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultQuadMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DefaultQuadMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DefaultQuadMaterial on a nil value");
			}
		}

		// The material goes through the Push overload that the compiler picks for its static type.
		LuaScriptMgr.Push(L, self.DefaultQuadMaterial);
		return 1;
	}

	/// <summary>
	/// The default colour has no setter registered, so Lua can read it but cannot assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultTextColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DefaultTextColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DefaultTextColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.DefaultTextColor);
		return 1;
	}

	/// <summary>
	/// Read-only, like the other Default values; the value is pushed through a typed Push overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultTextStyle(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DefaultTextStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DefaultTextStyle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.DefaultTextStyle);
		return 1;
	}

	/// <summary>
	/// A numeric size pushed as a Lua number. No setter exists, so Lua cannot change it here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FontSizeToUse(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FontSizeToUse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FontSizeToUse on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.FontSizeToUse);
		return 1;
	}

	/// <summary>
	/// Returns the font object through the typed Push overload. Like FontSizeToUse, it is read-only
	/// on the Lua side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FontToUse(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FontToUse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FontToUse on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.FontToUse);
		return 1;
	}

	/// <summary>
	/// One of the properties Lua can both read and write; set_InputTextSource is its paired setter.
	/// The source is pushed as a general object through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InputTextSource(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name InputTextSource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index InputTextSource on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.InputTextSource);
		return 1;
	}

	/// <summary>
	/// A bool pushed as a Lua boolean. Its setter set_Interactable writes the same property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Interactable(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Interactable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.Interactable);
		return 1;
	}

	/// <summary>
	/// Another bool property with a matching setter, set_ReceiveTextRaycast, further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReceiveTextRaycast(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ReceiveTextRaycast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ReceiveTextRaycast on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ReceiveTextRaycast);
		return 1;
	}

	/// <summary>
	/// Pushed as an ImmutableRectOffset object, which is the same type set_LinkHitboxPadding
	/// expects to read back from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LinkHitboxPadding(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LinkHitboxPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LinkHitboxPadding on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.LinkHitboxPadding);
		return 1;
	}

	/// <summary>
	/// The lowercase name matches the C# member exactly, so Lua code must index it as mainTexture
	/// and not MainTexture.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainTexture(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.mainTexture);
		return 1;
	}

	/// <summary>
	/// Returns the event object itself. Its fields entry has no setter, so Lua cannot replace the
	/// event through this member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClick(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnClick on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.OnClick);
		return 1;
	}

	/// <summary>
	/// Link click event, handed over through PushObject and read-only on the Lua side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLinkClick(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnLinkClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnLinkClick on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.OnLinkClick);
		return 1;
	}

	/// <summary>
	/// Link enter event. It is pushed the same way as OnLinkClick and cannot be assigned from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLinkEnter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnLinkEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnLinkEnter on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.OnLinkEnter);
		return 1;
	}

	/// <summary>
	/// Link exit event. It is read-only in fields, like the other events.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLinkExit(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnLinkExit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnLinkExit on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.OnLinkExit);
		return 1;
	}

	/// <summary>
	/// Link press event, returned as a general object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLinkPress(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnLinkPress");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnLinkPress on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.OnLinkPress);
		return 1;
	}

	/// <summary>
	/// Link release event, the last of the event getters. All of them use PushObject and have a
	/// null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnLinkRelease(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnLinkRelease");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnLinkRelease on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.OnLinkRelease);
		return 1;
	}

	/// <summary>
	/// A numeric read-only value pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pixelsPerUnit(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pixelsPerUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pixelsPerUnit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.pixelsPerUnit);
		return 1;
	}

	/// <summary>
	/// A layout value pushed as a number. No setter is registered, so assigning it from Lua has no
	/// C# side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredHeight(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredHeight on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.preferredHeight);
		return 1;
	}

	/// <summary>
	/// The width counterpart of preferredHeight, also read-only.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredWidth(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredWidth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.preferredWidth);
		return 1;
	}

	/// <summary>
	/// Returns the material stored on the component. Unlike QuadMaterialForRendering below, it can
	/// be written through set_QuadMaterial.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QuadMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name QuadMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index QuadMaterial on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.QuadMaterial);
		return 1;
	}

	/// <summary>
	/// Read-only, with no setter in fields. It is a separate property from QuadMaterial, and the
	/// two are read independently.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QuadMaterialForRendering(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name QuadMaterialForRendering");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index QuadMaterialForRendering on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.QuadMaterialForRendering);
		return 1;
	}

	/// <summary>
	/// The first of the ShouldOverride flags. Each is a bool with a getter and a setter registered
	/// in fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShouldOverrideStylesFontColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideStylesFontColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideStylesFontColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ShouldOverrideStylesFontColor);
		return 1;
	}

	/// <summary>
	/// Bool flag pushed as a Lua boolean and writable through set_ShouldOverrideStylesFontSize.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShouldOverrideStylesFontSize(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideStylesFontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideStylesFontSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ShouldOverrideStylesFontSize);
		return 1;
	}

	/// <summary>
	/// Bool flag paired with set_ShouldOverrideStylesFontStyle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShouldOverrideStylesFontStyle(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideStylesFontStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideStylesFontStyle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ShouldOverrideStylesFontStyle);
		return 1;
	}

	/// <summary>
	/// Bool flag paired with set_ShouldOverrideStylesLineSpacing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShouldOverrideStylesLineSpacing(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideStylesLineSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideStylesLineSpacing on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ShouldOverrideStylesLineSpacing);
		return 1;
	}

	/// <summary>
	/// Bool flag tied by name to LinkHitboxPadding, paired with
	/// set_ShouldOverrideLinkHitboxPadding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShouldOverrideLinkHitboxPadding(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideLinkHitboxPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideLinkHitboxPadding on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.ShouldOverrideLinkHitboxPadding);
		return 1;
	}

	/// <summary>
	/// Returns the styles object. It is writable through set_Styles, which reads a HyperTextStyles
	/// Unity object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Styles(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Styles");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Styles on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.Styles);
		return 1;
	}

	/// <summary>
	/// Every set_ method has this shape. Slot 1 holds the target, slot 3 holds the assigned value,
	/// and slot 2 is never read. The method returns 0 because nothing is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UIVertexWidth(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UIVertexWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UIVertexWidth on a nil value");
			}
		}

		// The Lua number is narrowed to float by the cast. For example, 0.1 becomes the nearest
		// float value, and a magnitude such as 1e40, which is beyond the float range, becomes
		// infinity.
		self.UIVertexWidth = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Height counterpart of set_UIVertexWidth. It follows the same slot layout and applies the
	/// same float narrowing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UIVertexHeight(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UIVertexHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UIVertexHeight on a nil value");
			}
		}

		self.UIVertexHeight = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// GetNetObject converts slot 3 to the ITextSource interface, and the extra cast only restates
	/// that type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InputTextSource(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name InputTextSource");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index InputTextSource on a nil value");
			}
		}

		self.InputTextSource = (Candlelight.ITextSource)LuaScriptMgr.GetNetObject<Candlelight.ITextSource>(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the Interactable flag from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Interactable(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Interactable on a nil value");
			}
		}

		// GetBoolean reads slot 3 as a C# bool for the assignment.
		self.Interactable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the ReceiveTextRaycast flag, using the same bool conversion as set_Interactable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReceiveTextRaycast(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ReceiveTextRaycast");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ReceiveTextRaycast on a nil value");
			}
		}

		self.ReceiveTextRaycast = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 must hold an ImmutableRectOffset object, for example one read earlier through
	/// get_LinkHitboxPadding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LinkHitboxPadding(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LinkHitboxPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LinkHitboxPadding on a nil value");
			}
		}

		self.LinkHitboxPadding = (Candlelight.ImmutableRectOffset)LuaScriptMgr.GetNetObject<Candlelight.ImmutableRectOffset>(L, 3);
		return 0;
	}

	/// <summary>
	/// The material is read from slot 3 with GetUnityObject, the reader this binding uses for Unity
	/// objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_QuadMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name QuadMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index QuadMaterial on a nil value");
			}
		}

		// The converted Material replaces the one stored in QuadMaterial, which get_QuadMaterial
		// then returns.
		self.QuadMaterial = LuaScriptMgr.GetUnityObject<UnityEngine.Material>(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the font colour override flag from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShouldOverrideStylesFontColor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideStylesFontColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideStylesFontColor on a nil value");
			}
		}

		self.ShouldOverrideStylesFontColor = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the font size override flag from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShouldOverrideStylesFontSize(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideStylesFontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideStylesFontSize on a nil value");
			}
		}

		self.ShouldOverrideStylesFontSize = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the font style override flag from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShouldOverrideStylesFontStyle(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideStylesFontStyle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideStylesFontStyle on a nil value");
			}
		}

		self.ShouldOverrideStylesFontStyle = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the line spacing override flag from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShouldOverrideStylesLineSpacing(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideStylesLineSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideStylesLineSpacing on a nil value");
			}
		}

		self.ShouldOverrideStylesLineSpacing = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes the link hitbox padding override flag from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShouldOverrideLinkHitboxPadding(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShouldOverrideLinkHitboxPadding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShouldOverrideLinkHitboxPadding on a nil value");
			}
		}

		self.ShouldOverrideLinkHitboxPadding = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns a HyperTextStyles object taken from slot 3 through GetUnityObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Styles(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		HyperText self = (HyperText)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Styles");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Styles on a nil value");
			}
		}

		self.Styles = LuaScriptMgr.GetUnityObject<Candlelight.UI.HyperTextStyles>(L, 3);
		return 0;
	}

	/// <summary>
	/// Method wrappers work differently from the accessors. CheckArgsCount demands an exact count
	/// that includes the target, so obj:GetModifiedMaterial(mat) in Lua gives 2 slots. The target
	/// is read with GetUnityObject, and there is no custom nil message as in the property
	/// accessors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModifiedMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		UnityEngine.Material arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Material>(L, 2);
		// The material returned by the component is pushed as the single Lua result.
		UnityEngine.Material o = obj.GetModifiedMaterial(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Only the target is expected, so a call with extra arguments fails the count check of 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearGeometryTempData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		obj.ClearGeometryTempData();
		return 0;
	}

	/// <summary>
	/// Calls the component's click handler directly with a PointerEventData taken from slot 2. It
	/// takes exactly 2 slots: the target and the event data.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerClick(arg0);
		return 0;
	}

	/// <summary>
	/// Same 2-slot layout as OnPointerClick, forwarded to the pointer-down handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerDown(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards event data to the pointer-enter handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerEnter(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards event data to the pointer-exit handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerExit(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards event data to the pointer-up handler. None of the pointer wrappers return anything
	/// to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		obj.OnPointerUp(arg0);
		return 0;
	}

	/// <summary>
	/// Takes only the target and forwards the call without arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearProcessTextTempData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		obj.ClearProcessTextTempData();
		return 0;
	}

	/// <summary>
	/// Exactly 3 slots: obj:Raycast(pos, cam) puts the component in slot 1, the Vector2 in slot 2
	/// and the Camera in slot 3. The bool result is pushed as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Raycast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		// GetVector2 is a dedicated converter for slot 2, unlike the Rect arguments of Cull and
		// SetClipRect, which go through GetNetObject.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Camera arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 3);
		bool o = obj.Raycast(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards to the component with no arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterialDirty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		obj.SetMaterialDirty();
		return 0;
	}

	/// <summary>
	/// Like SetMaterialDirty, this takes only the target and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVerticesDirty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		obj.SetVerticesDirty();
		return 0;
	}

	/// <summary>
	/// Takes 3 slots: the component, a Rect in slot 2 obtained through GetNetObject, and a bool in
	/// slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cull(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		UnityEngine.Rect arg0 = LuaScriptMgr.GetNetObject<UnityEngine.Rect>(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.Cull(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Same argument layout as Cull: a Rect in slot 2 and a bool in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClipRect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		UnityEngine.Rect arg0 = LuaScriptMgr.GetNetObject<UnityEngine.Rect>(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetClipRect(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Backs the __eq entry in regs, so == in Lua compares the underlying Unity objects. The as
	/// casts turn any value that is not a UnityEngine.Object into null, so two such values compare
	/// equal. The comparison uses UnityEngine.Object's == operator, under which a destroyed object
	/// also equals null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Object o1 = LuaScriptMgr.GetVarObject(L, 1) as Object;
		Object o2 = LuaScriptMgr.GetVarObject(L, 2) as Object;
		bool o = o1 == o2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only the target and forwards the call without arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnClickDefaultLink(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HyperText obj = LuaScriptMgr.GetUnityObject<HyperText>(L, 1);
		obj.OnClickDefaultLink();
		return 0;
	}

    /// <summary>
    /// Unlike the other method wrappers, this fetches the target with GetNetObject instead of
    /// GetUnityObject. It then pushes the bool result as one Lua value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CheckFirstLineHaveEmoji(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        HyperText obj = LuaScriptMgr.GetNetObject<HyperText>(L, 1);
        bool ret = obj.CheckFirstLineHaveEmoji();
        LuaScriptMgr.Push(L, ret);
        return 1;
    }

    /// <summary>
    /// Registered under the Lua name New. It raises an error every time, so Lua cannot construct a
    /// HyperText through this binding and must work with instances that already exist.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHyperText(IntPtr L)
	{
		LuaDLL.luaL_error(L, "HyperText class does not have a constructor function");
		return 0;
	}
	
	/// <summary>
	/// Pushes the System.Type of HyperText to Lua, with no arguments read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(HyperText));
		return 1;
	}
	
	/// <summary>
	/// Maps Lua method names to wrapper functions. Most names match their wrapper. The exceptions
	/// are New, which maps to _CreateHyperText, and __eq, which maps to Lua_Eq. This table is
	/// public, while fields is private.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetModifiedMaterial", GetModifiedMaterial),
		new LuaMethod("ClearGeometryTempData", ClearGeometryTempData),
		new LuaMethod("OnPointerClick", OnPointerClick),
		new LuaMethod("OnPointerDown", OnPointerDown),
		new LuaMethod("OnPointerEnter", OnPointerEnter),
		new LuaMethod("OnPointerExit", OnPointerExit),
		new LuaMethod("OnPointerUp", OnPointerUp),
		new LuaMethod("ClearProcessTextTempData", ClearProcessTextTempData),
		new LuaMethod("Raycast", Raycast),
		new LuaMethod("SetMaterialDirty", SetMaterialDirty),
		new LuaMethod("SetVerticesDirty", SetVerticesDirty),
		new LuaMethod("OnClickDefaultLink", OnClickDefaultLink),
		new LuaMethod("Cull", Cull),
		new LuaMethod("SetClipRect", SetClipRect),
		new LuaMethod("New", _CreateHyperText),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
        new LuaMethod("CheckFirstLineHaveEmoji", CheckFirstLineHaveEmoji),
    };
	
	/// <summary>
	/// Each entry pairs a Lua member name with its getter and setter, and a null setter makes the
	/// member read-only from Lua. Adding a property needs a get_ method, a set_ method if it should
	/// be writable, and an entry here. The name string should match the one used in the accessor's
	/// error messages.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("UIVertexWidth", get_UIVertexWidth, set_UIVertexWidth),
		new LuaField("UIVertexHeight", get_UIVertexHeight, set_UIVertexHeight),
		new LuaField("DefaultLinkStyle", get_DefaultLinkStyle, null),
		new LuaField("DefaultQuadMaterial", get_DefaultQuadMaterial, null),
		new LuaField("DefaultTextColor", get_DefaultTextColor, null),
		new LuaField("DefaultTextStyle", get_DefaultTextStyle, null),
		new LuaField("FontSizeToUse", get_FontSizeToUse, null),
		new LuaField("FontToUse", get_FontToUse, null),
		new LuaField("InputTextSource", get_InputTextSource, set_InputTextSource),
		new LuaField("Interactable", get_Interactable, set_Interactable),
		new LuaField("ReceiveTextRaycast", get_ReceiveTextRaycast, set_ReceiveTextRaycast),
		new LuaField("LinkHitboxPadding", get_LinkHitboxPadding, set_LinkHitboxPadding),
		new LuaField("mainTexture", get_mainTexture, null),
		new LuaField("OnClick", get_OnClick, null),
		new LuaField("OnLinkClick", get_OnLinkClick, null),
		new LuaField("OnLinkEnter", get_OnLinkEnter, null),
		new LuaField("OnLinkExit", get_OnLinkExit, null),
		new LuaField("OnLinkPress", get_OnLinkPress, null),
		new LuaField("OnLinkRelease", get_OnLinkRelease, null),
		new LuaField("pixelsPerUnit", get_pixelsPerUnit, null),
		new LuaField("preferredHeight", get_preferredHeight, null),
		new LuaField("preferredWidth", get_preferredWidth, null),
		new LuaField("QuadMaterial", get_QuadMaterial, set_QuadMaterial),
		new LuaField("QuadMaterialForRendering", get_QuadMaterialForRendering, null),
		new LuaField("ShouldOverrideStylesFontColor", get_ShouldOverrideStylesFontColor, set_ShouldOverrideStylesFontColor),
		new LuaField("ShouldOverrideStylesFontSize", get_ShouldOverrideStylesFontSize, set_ShouldOverrideStylesFontSize),
		new LuaField("ShouldOverrideStylesFontStyle", get_ShouldOverrideStylesFontStyle, set_ShouldOverrideStylesFontStyle),
		new LuaField("ShouldOverrideStylesLineSpacing", get_ShouldOverrideStylesLineSpacing, set_ShouldOverrideStylesLineSpacing),
		new LuaField("ShouldOverrideLinkHitboxPadding", get_ShouldOverrideLinkHitboxPadding, set_ShouldOverrideLinkHitboxPadding),
		new LuaField("Styles", get_Styles, set_Styles),
	};
}
