/*
 * Exposes Dictionary<int, string> to Lua through SLua. Each wrapper takes the dictionary from
 * index 1 with checkSelf and converts later slots to int, string or object types with checkType.
 * It then calls the standard Dictionary member, pushes the result and returns the number of Lua
 * results. An overloaded C# member shares one wrapper, which picks the overload by argument count
 * and, when counts tie, by matchType on the stack values. reg registers the methods plus four
 * read-only properties under one type name.
 */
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
	/// Slot 1 is not a constructor argument, so argc includes it: argc 1 means no arguments, and
	/// arguments are read from index 2 on. Branches are tried from top to bottom, so with two slots
	/// an int wins before a comparer or a source dictionary. For example, a call with the number 16
	/// has argc 2, matches int first and gets a dictionary with room for 16 entries. matchType with
	/// two types checks indexes 2 and 3 in turn.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>();
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(int)))
			{
				int a1;
				checkType(l, 2, out a1);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(System.Collections.Generic.IEqualityComparer<int>)))
			{
				System.Collections.Generic.IEqualityComparer<int> a1;
				checkType<System.Collections.Generic.IEqualityComparer<int>>(l, 2, out a1);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(System.Collections.Generic.IDictionary<int, string>)))
			{
				System.Collections.Generic.IDictionary<int, string> a1;
				checkType<System.Collections.Generic.IDictionary<int, string>>(l, 2, out a1);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(int), typeof(System.Collections.Generic.IEqualityComparer<int>)))
			{
				int a1;
				checkType(l, 2, out a1);
				System.Collections.Generic.IEqualityComparer<int> a2;
				checkType<System.Collections.Generic.IEqualityComparer<int>>(l, 3, out a2);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1, a2);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(System.Collections.Generic.IDictionary<int, string>), typeof(System.Collections.Generic.IEqualityComparer<int>)))
			{
				System.Collections.Generic.IDictionary<int, string> a1;
				checkType<System.Collections.Generic.IDictionary<int, string>>(l, 2, out a1);
				System.Collections.Generic.IEqualityComparer<int> a2;
				checkType<System.Collections.Generic.IEqualityComparer<int>>(l, 3, out a2);
				System.Collections.Generic.Dictionary<int, string> o = new System.Collections.Generic.Dictionary<int, string>(a1, a2);
				pushValue(l, (object)o);
				return 1;
			}
			// Reached when no branch matched, for example four arguments or a lone string. The
			// fixed message is raised as a Lua error.
			LuaDLL.luaL_error(l, "no Dictionary constructor takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Dictionary.Add throws when the key is already present, which surfaces as a Lua error. For
	/// example, Add(1, "a") followed by Add(1, "b") fails, while setItem(1, "b") replaces "a".
	/// </summary>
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

	/// <summary>
	/// The Enumerator is a struct, and the (object) cast boxes it. Lua therefore holds one boxed
	/// copy that advances with its own MoveNext calls. Changing the dictionary afterwards makes
	/// further enumeration throw InvalidOperationException.
	/// </summary>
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

	/// <summary>
	/// Forwards the serialization hook unchanged. Slots 2 and 3 must already hold a
	/// SerializationInfo and a StreamingContext.
	/// </summary>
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

	/// <summary>
	/// Returns false when the key is absent, instead of raising an error.
	/// </summary>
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

	/// <summary>
	/// Always pushes two values: the found flag, then the string. On a miss, the out string is left
	/// at its default, null. For example, on an empty dictionary, TryGetValue(5) yields false
	/// followed by null.
	/// </summary>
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

	/// <summary>
	/// Unlike TryGetValue, a missing key makes the indexer throw KeyNotFoundException, which
	/// becomes a Lua error.
	/// </summary>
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

	/// <summary>
	/// Takes the key from index 2 and the value from index 3. It adds the pair when the key is
	/// absent and overwrites it otherwise, so a duplicate key never fails here.
	/// </summary>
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

	/// <summary>
	/// Comparer, Count, Keys and Values get a null setter, so Lua can read them but has no wrapper
	/// to assign them. Keys and Values are pushed as Dictionary's own key and value collections,
	/// which reflect later changes to the dictionary.
	/// </summary>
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
