using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for System.Collections.Generic.Dictionary<int, string>, registered in Lua as "System.Collections.Generic.Dictionary_int_string".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_System_Collections_Generic_Dictionary_2_int_string : LuaObject
{
	/// <summary>
	/// The number of values on the Lua stack: the arguments, plus the object or type table first
	/// for methods and constructors.
	/// </summary>
	static int argCount(IntPtr l)
	{
		return KeraLua.Lua.FromIntPtr(l).GetTop();
	}

	/// <summary>
	/// Whether the values from index from on can be read as the given types, one each: picks the
	/// overload to call.
	/// </summary>
	static bool argsMatch(IntPtr l, int from, params Type[] types)
	{
		for (int i = 0; i < types.Length; i++)
		{
			if (!argFits(l, from + i, types[i]))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Whether every value from index from to argc can be read as t (the items of a params array).
	/// </summary>
	static bool restMatch(IntPtr l, int from, int argc, Type t)
	{
		for (int i = from; i <= argc; i++)
		{
			if (!argFits(l, i, t))
				return false;
		}
		return true;
	}

	static bool argFits(IntPtr l, int p, Type t)
	{
		object o;
		checkType(l, p, out o);
		LuaVar luaRef = o as LuaVar;
		if (luaRef != null)
		{
			// A table or function was only looked at: let go of the reference to it.
			luaRef.Dispose();
		}
		if (t == typeof(object))
			return true;
		if (o == null)
			return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
		t = Nullable.GetUnderlyingType(t) ?? t;
		if (o is bool)
			return t == typeof(bool);
		if (o is double)
			return t.IsEnum || (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr));
		if (o is string)
			return t == typeof(string) || t == typeof(byte[]) || t == typeof(LuaStringBuffer) || t.IsEnum;
		if (o is LuaTable)
			return t == typeof(LuaTable) || typeof(System.Collections.IList).IsAssignableFrom(t);
		if (o is LuaFunction)
			return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
		return t.IsInstanceOfType(o);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			int argc = argCount(l);
			if (argc == 1)
			{
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>();
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 2 && argsMatch(l, 2, typeof(int)))
			{
				int a1;
				checkType(l, 2, out a1);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 2 && argsMatch(l, 2, typeof(System.Collections.Generic.IEqualityComparer<int>)))
			{
				System.Collections.Generic.IEqualityComparer<int> a1;
				checkType<System.Collections.Generic.IEqualityComparer<int>>(l, 2, out a1);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 2 && argsMatch(l, 2, typeof(System.Collections.Generic.IDictionary<int, string>)))
			{
				System.Collections.Generic.IDictionary<int, string> a1;
				checkType<System.Collections.Generic.IDictionary<int, string>>(l, 2, out a1);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 3 && argsMatch(l, 2, typeof(int), typeof(System.Collections.Generic.IEqualityComparer<int>)))
			{
				int a1;
				checkType(l, 2, out a1);
				System.Collections.Generic.IEqualityComparer<int> a2;
				checkType<System.Collections.Generic.IEqualityComparer<int>>(l, 3, out a2);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1, a2);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 3 && argsMatch(l, 2, typeof(System.Collections.Generic.IDictionary<int, string>), typeof(System.Collections.Generic.IEqualityComparer<int>)))
			{
				System.Collections.Generic.IDictionary<int, string> a1;
				checkType<System.Collections.Generic.IDictionary<int, string>>(l, 2, out a1);
				System.Collections.Generic.IEqualityComparer<int> a2;
				checkType<System.Collections.Generic.IEqualityComparer<int>>(l, 3, out a2);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1, a2);
				pushValue(l, (object)o);
				return 1;
			}
			LuaDLL.luaL_error(l, "no Dictionary constructor takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Add(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			self.Add(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Clear(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			self.Clear();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ContainsKey(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			bool ret = self.ContainsKey(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ContainsValue(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			bool ret = self.ContainsValue(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetEnumerator(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			System.Collections.Generic.Dictionary<int, string>.Enumerator ret = self.GetEnumerator();
			pushValue(l, (object)ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetObjectData(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			System.Runtime.Serialization.SerializationInfo a1;
			checkType<System.Runtime.Serialization.SerializationInfo>(l, 2, out a1);
			System.Runtime.Serialization.StreamingContext a2;
			checkType<System.Runtime.Serialization.StreamingContext>(l, 3, out a2);
			self.GetObjectData(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnDeserialization(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			object a1;
			checkType<object>(l, 2, out a1);
			self.OnDeserialization(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Remove(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			bool ret = self.Remove(a1);
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TryGetValue(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string a2;
			bool ret = self.TryGetValue(a1, out a2);
			pushValue(l, ret);
			// out and ref arguments come back to Lua as extra results, after the return value if any.
			pushValue(l, a2);
			return 2;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getItem(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string ret = self[a1];
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setItem(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			string v;
			checkType(l, 3, out v);
			self[a1] = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Comparer(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			pushValue(l, (object)self.Comparer);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Count(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			pushValue(l, self.Count);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Keys(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			pushValue(l, (object)self.Keys);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Values(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<int, string> self = (System.Collections.Generic.Dictionary<int, string>)checkSelf(l);
			pushValue(l, (object)self.Values);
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
		getTypeTable(l, "System.Collections.Generic.Dictionary_int_string");
		addMember(l, Add);
		addMember(l, Clear);
		addMember(l, ContainsKey);
		addMember(l, ContainsValue);
		addMember(l, GetEnumerator);
		addMember(l, GetObjectData);
		addMember(l, OnDeserialization);
		addMember(l, Remove);
		addMember(l, TryGetValue);
		addMember(l, getItem);
		addMember(l, setItem);
		addMember(l, "Comparer", get_Comparer, null, true);
		addMember(l, "Count", get_Count, null, true);
		addMember(l, "Keys", get_Keys, null, true);
		addMember(l, "Values", get_Values, null, true);
		createTypeMetatable(l, constructor, typeof(System.Collections.Generic.Dictionary<int, string>));
	}
}
