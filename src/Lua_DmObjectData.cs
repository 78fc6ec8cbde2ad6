/*
 * Exposes DmObjectData to Lua: reg fills a type table with eight read-write instance properties
 * and a constructor, and each property is backed by a get_ and set_ callback pair. Every callback
 * follows the Lua C function convention of returning how many values it pushed, so getters return
 * 1 and setters return 0. Instance callbacks recover the C# object from stack slot 1 through
 * checkSelf and read the assigned value from slot 2. Any exception thrown while converting
 * arguments or touching the object is caught and turned into a Lua error carrying the exception
 * text, so it does not propagate out of the callback.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for DmObjectData, registered in Lua as "DmObjectData".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_DmObjectData : LuaObject
{
	/// <summary>
	/// Invoked when Lua calls the type table as a function; builds a default DmObjectData and
	/// pushes it as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			DmObjectData o = new DmObjectData();
			pushValue(l, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			// Raises the exception text as a Lua error; the 0 returned below means no results were
			// pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_uid(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			pushValue(l, self.uid);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_uid(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			ulong v;
			// Reads slot 2 as a ulong; a value that can't convert throws into the catch below
			// before the assignment, so uid keeps its old value.
			checkType(l, 2, out v);
			self.uid = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_objectID(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			pushValue(l, self.objectID);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_objectID(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.objectID = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_data(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			pushValue(l, self.data);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_data(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.data = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_data2(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			pushValue(l, self.data2);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_data2(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.data2 = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_info(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			pushValue(l, (object)self.info);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_info(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			DmObjectStaticInfo v;
			checkType<DmObjectStaticInfo>(l, 2, out v);
			self.info = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_position(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			// Vector3 is a struct, so Lua receives a copy: changing its components in Lua leaves
			// the stored position untouched until the whole vector is written back through
			// set_position.
			pushValue(l, (object)self.position);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_position(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			UnityEngine.Vector3 v;
			// Converts slot 2 to a Vector3, so the Lua side must pass a whole vector; rotation and
			// scale below follow the same rule.
			checkType<UnityEngine.Vector3>(l, 2, out v);
			self.position = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_rotation(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			pushValue(l, (object)self.rotation);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_rotation(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType<UnityEngine.Vector3>(l, 2, out v);
			self.rotation = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_scale(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			pushValue(l, (object)self.scale);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_scale(IntPtr l)
	{
		try
		{
			DmObjectData self = (DmObjectData)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType<UnityEngine.Vector3>(l, 2, out v);
			self.scale = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Members are added to the table opened by getTypeTable and become usable from Lua once
	/// createTypeMetatable finishes the registration.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "DmObjectData");
		// The final true marks these as instance properties, matching accessors that go through
		// checkSelf.
		addMember(l, "uid", get_uid, set_uid, true);
		addMember(l, "objectID", get_objectID, set_objectID, true);
		addMember(l, "data", get_data, set_data, true);
		addMember(l, "data2", get_data2, set_data2, true);
		addMember(l, "info", get_info, set_info, true);
		addMember(l, "position", get_position, set_position, true);
		addMember(l, "rotation", get_rotation, set_rotation, true);
		addMember(l, "scale", get_scale, set_scale, true);
		// Passing constructor here is what lets Lua create new DmObjectData objects;
		// Lua_LuaManager passes null instead, leaving its type without a Lua constructor.
		createTypeMetatable(l, constructor, typeof(DmObjectData));
	}
}
