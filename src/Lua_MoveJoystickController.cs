/*
 * Exposes MoveJoystickController to Lua: three event callbacks that each take a ValnoZa.IEvent,
 * four switches that take a bool, two read-write instance properties and a read-only static
 * Instance. Each callback pulls the controller from slot 1 with checkSelf, converts the remaining
 * slots, forwards to the C# method and pushes its result, if any. Exceptions are caught and
 * re-raised as Lua errors with the exception text. The type is registered with
 * UnityEngine.MonoBehaviour as its parent type.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for MoveJoystickController, registered in Lua as "MoveJoystickController".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_MoveJoystickController : LuaObject
{
	/// <summary>
	/// Runs when Lua calls the type table as a function and returns the new controller as its only
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			MoveJoystickController o = new MoveJoystickController();
			pushValue(l, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnCameraCreated(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			ValnoZa.IEvent a1;
			// The event must already be a C# object implementing ValnoZa.IEvent; a value that
			// isn't one fails this check and raises a Lua error.
			checkType<ValnoZa.IEvent>(l, 2, out a1);
			self.OnCameraCreated(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnActorDestroyed(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			ValnoZa.IEvent a1;
			checkType<ValnoZa.IEvent>(l, 2, out a1);
			self.OnActorDestroyed(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnActorCreated(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			ValnoZa.IEvent a1;
			checkType<ValnoZa.IEvent>(l, 2, out a1);
			self.OnActorCreated(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EnableMoveJoystick(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			bool a1;
			// Slot 2 is read as a Lua boolean and passed straight through; the four Enable
			// bindings differ only in which method receives it.
			checkType(l, 2, out a1);
			self.EnableMoveJoystick(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EnableCameraController(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			bool a1;
			checkType(l, 2, out a1);
			self.EnableCameraController(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EnablePlayerMove(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			bool a1;
			checkType(l, 2, out a1);
			self.EnablePlayerMove(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EnablePlayerJump(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			bool a1;
			checkType(l, 2, out a1);
			self.EnablePlayerJump(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MoveJoystick(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			pushValue(l, (object)self.MoveJoystick);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_MoveJoystick(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			EasyJoystick v;
			// Replaces the joystick reference held by the controller with the EasyJoystick from
			// slot 2.
			checkType<EasyJoystick>(l, 2, out v);
			self.MoveJoystick = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Handler(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			pushValue(l, (object)self.Handler);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Handler(IntPtr l)
	{
		try
		{
			MoveJoystickController self = (MoveJoystickController)checkSelf(l);
			FingerHandler v;
			// A conversion failure throws before the assignment, so the previous handler stays in
			// place.
			checkType<FingerHandler>(l, 2, out v);
			self.Handler = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Instance(IntPtr l)
	{
		try
		{
			// Reads the static Instance without checkSelf, so it can be called on the class table
			// before any controller is in hand.
			pushValue(l, (object)MoveJoystickController.Instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "MoveJoystickController");
		addMember(l, OnCameraCreated);
		addMember(l, OnActorDestroyed);
		addMember(l, OnActorCreated);
		addMember(l, EnableMoveJoystick);
		addMember(l, EnableCameraController);
		addMember(l, EnablePlayerMove);
		addMember(l, EnablePlayerJump);
		// true marks MoveJoystick and Handler as instance properties, each read and written
		// through the object in slot 1.
		addMember(l, "MoveJoystick", get_MoveJoystick, set_MoveJoystick, true);
		addMember(l, "Handler", get_Handler, set_Handler, true);
		// Passing null as the setter makes Instance read-only from Lua, and false marks it static.
		addMember(l, "Instance", get_Instance, null, false);
		// Passes UnityEngine.MonoBehaviour as the parent type alongside the constructor defined
		// above.
		createTypeMetatable(l, constructor, typeof(MoveJoystickController), typeof(UnityEngine.MonoBehaviour));
	}
}
