/*
 * Exposes MoveTextManager to Lua: nine methods that add 2D, 3D, chat, number, image and miss text,
 * five instance properties holding transforms and a default colour, plus a static CanvasNode and a
 * read-only static Instance. Method callbacks take the manager from slot 1 and their arguments
 * from slot 2 onward in the C# parameter order, then forward the call. Add2DTextDefault and
 * Add2DTextRed count the stack with lua_gettop so their last float can be left out. All callbacks
 * convert exceptions into Lua errors carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for MoveTextManager, registered in Lua as "MoveTextManager".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_MoveTextManager : LuaObject
{
	/// <summary>
	/// Called when Lua invokes the type table as a function; returns the new manager as the only
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			MoveTextManager o = new MoveTextManager();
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
	public static int Add2DTextDefault(IntPtr l)
	{
		try
		{
			// lua_gettop counts every value on the stack, including the manager in slot 1, so argc
			// is one more than the number of explicit arguments.
			int argc = LuaDLL.lua_gettop(l);
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			float a2;
			// The float is optional: obj:Add2DTextDefault("hi") leaves two values on the stack,
			// argc is 2 and a2 becomes 1; obj:Add2DTextDefault("hi", 3) gives argc 3 and a2 3.
			if (argc >= 3)
				checkType(l, 3, out a2);
			else
				a2 = 1f;
			self.Add2DTextDefault(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add2DTextRed(IntPtr l)
	{
		try
		{
			// Same optional-argument rule as Add2DTextDefault: when only the text is given, argc
			// is 2 and the float defaults to 1.
			int argc = LuaDLL.lua_gettop(l);
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			float a2;
			if (argc >= 3)
				checkType(l, 3, out a2);
			else
				a2 = 1f;
			self.Add2DTextRed(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add2DText(IntPtr l)
	{
		try
		{
			// Unlike the two default variants, every argument here is required: a Vector2 in slot
			// 2, the text in 3, a Color in 4 and a float in 5.
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Vector2 a1;
			checkType<UnityEngine.Vector2>(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			UnityEngine.Color a3;
			checkType<UnityEngine.Color>(l, 4, out a3);
			float a4;
			checkType(l, 5, out a4);
			self.Add2DText(a1, a2, a3, a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add3DText(IntPtr l)
	{
		try
		{
			// Takes a Vector3 position, the text and a Color, with no trailing float, unlike
			// Add2DText.
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType<UnityEngine.Vector3>(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			UnityEngine.Color a3;
			checkType<UnityEngine.Color>(l, 4, out a3);
			self.Add3DText(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddMoveNumbers(IntPtr l)
	{
		try
		{
			// Lua must pass the position, then an int, then a string, in the same order as the
			// AddMoveNumbers parameters.
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType<UnityEngine.Vector3>(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			string a3;
			checkType(l, 4, out a3);
			self.AddMoveNumbers(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddImageMessage(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			// Takes no arguments beyond the manager itself; any extra Lua arguments are never
			// read.
			self.AddImageMessage();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddMiss(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType<UnityEngine.Vector3>(l, 2, out a1);
			self.AddMiss(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add2DChatTextDefault(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			self.Add2DChatTextDefault(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add2DChatText(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			UnityEngine.Color a2;
			// The colour comes second here, after the text, whereas Add2DText and Add3DText take
			// it after the position and text.
			checkType<UnityEngine.Color>(l, 3, out a2);
			self.Add2DChatText(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CanvasNode(IntPtr l)
	{
		try
		{
			// CanvasNode is static: it is read without checkSelf and so is shared by every manager
			// rather than tied to one instance.
			pushValue(l, (object)MoveTextManager.CanvasNode);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_CanvasNode(IntPtr l)
	{
		try
		{
			UnityEngine.Transform v;
			// The transform from slot 2 is stored in the static field, replacing it for every user
			// of MoveTextManager.
			checkType<UnityEngine.Transform>(l, 2, out v);
			MoveTextManager.CanvasNode = v;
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
			// Instance is pushed without any instance argument, so scripts can reach the manager
			// from the class table.
			pushValue(l, (object)MoveTextManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_moveText2D(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			pushValue(l, (object)self.moveText2D);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_moveText2D(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Transform v;
			checkType<UnityEngine.Transform>(l, 2, out v);
			self.moveText2D = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_moveText3D(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			pushValue(l, (object)self.moveText3D);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_moveText3D(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Transform v;
			checkType<UnityEngine.Transform>(l, 2, out v);
			self.moveText3D = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_MoveNumbers(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			pushValue(l, (object)self.MoveNumbers);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_MoveNumbers(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Transform v;
			checkType<UnityEngine.Transform>(l, 2, out v);
			self.MoveNumbers = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_miss(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			pushValue(l, (object)self.miss);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_miss(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Transform v;
			checkType<UnityEngine.Transform>(l, 2, out v);
			self.miss = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_defaultColor(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			// Color is a struct, so Lua receives a copy; editing its channels in Lua does not
			// change defaultColor until it is assigned back.
			pushValue(l, (object)self.defaultColor);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_defaultColor(IntPtr l)
	{
		try
		{
			MoveTextManager self = (MoveTextManager)checkSelf(l);
			UnityEngine.Color v;
			// Slot 2 must convert to a UnityEngine.Color; on failure the exception leaves
			// defaultColor as it was.
			checkType<UnityEngine.Color>(l, 2, out v);
			self.defaultColor = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "MoveTextManager");
		addMember(l, Add2DTextDefault);
		addMember(l, Add2DTextRed);
		addMember(l, Add2DText);
		addMember(l, Add3DText);
		addMember(l, AddMoveNumbers);
		addMember(l, AddImageMessage);
		addMember(l, AddMiss);
		addMember(l, Add2DChatTextDefault);
		addMember(l, Add2DChatText);
		// false marks CanvasNode and Instance as static members; Instance gets no setter, so Lua
		// can read it but not assign it.
		addMember(l, "CanvasNode", get_CanvasNode, set_CanvasNode, false);
		addMember(l, "Instance", get_Instance, null, false);
		// The remaining properties are instance members, read and written through the manager in
		// slot 1.
		addMember(l, "moveText2D", get_moveText2D, set_moveText2D, true);
		addMember(l, "moveText3D", get_moveText3D, set_moveText3D, true);
		addMember(l, "MoveNumbers", get_MoveNumbers, set_MoveNumbers, true);
		addMember(l, "miss", get_miss, set_miss, true);
		addMember(l, "defaultColor", get_defaultColor, set_defaultColor, true);
		// Registers the constructor and names UnityEngine.MonoBehaviour as the parent type, as the
		// other component bindings do.
		createTypeMetatable(l, constructor, typeof(MoveTextManager), typeof(UnityEngine.MonoBehaviour));
	}
}
