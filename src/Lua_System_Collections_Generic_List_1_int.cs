/*
 * Exposes List<int> to Lua through SLua. Each wrapper takes the list from index 1 with checkSelf,
 * converts the remaining slots with checkType, or with checkDelegate for predicates, actions and
 * comparisons, and calls the standard List member. It pushes any result and returns the number of
 * Lua results. Overloaded List methods share one wrapper that chooses by argument count, with self
 * included in the count. Sort and the constructor also use matchType when two overloads have the
 * same count. All indexes pass straight through to List, so they are zero-based even from Lua.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for System.Collections.Generic.List<int>, registered in Lua as "System.Collections.Generic.List_int".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_System_Collections_Generic_List_1_int : LuaObject
{
	/// <summary>
	/// As in the other constructors, slot 1 is not an argument. With two slots, int is tested
	/// before IEnumerable&lt;int&gt;. A number therefore sets the initial capacity: passing 8 gives
	/// an empty list with Capacity 8 and Count 0. A value that converts to IEnumerable&lt;int&gt;
	/// has its elements copied in instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				System.Collections.Generic.List<int> o = new System.Collections.Generic.List<int>();
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(int)))
			{
				int a1;
				checkType(l, 2, out a1);
				System.Collections.Generic.List<int> o = new System.Collections.Generic.List<int>(a1);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(System.Collections.Generic.IEnumerable<int>)))
			{
				System.Collections.Generic.IEnumerable<int> a1;
				checkType<System.Collections.Generic.IEnumerable<int>>(l, 2, out a1);
				System.Collections.Generic.List<int> o = new System.Collections.Generic.List<int>(a1);
				pushValue(l, (object)o);
				return 1;
			}
			// Reached for three or more slots, or a single value that is neither an int nor an
			// IEnumerable<int>.
			LuaDLL.luaL_error(l, "no List constructor takes these arguments");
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
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			self.Add(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Appends every element of the source in its enumeration order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddRange(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Collections.Generic.IEnumerable<int> a1;
			checkType<System.Collections.Generic.IEnumerable<int>>(l, 2, out a1);
			self.AddRange(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Returns a read-only wrapper over this same list, not a copy, so later changes made through
	/// the list show through it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AsReadOnly(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Collections.ObjectModel.ReadOnlyCollection<int> ret = self.AsReadOnly();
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
	/// The overload is chosen by argument count alone, with no type check. Two slots search with
	/// the default comparer, three add an IComparer&lt;int&gt;, and five take index, count, item
	/// and comparer in that order. The list must already be sorted in the comparer's order. A hit
	/// returns the index; a miss returns the bitwise complement of the insertion point. For
	/// example, searching for 4 in {1, 3, 5} returns ~2, which is -3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int BinarySearch(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int ret = self.BinarySearch(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				System.Collections.Generic.IComparer<int> a2;
				checkType<System.Collections.Generic.IComparer<int>>(l, 3, out a2);
				int ret = self.BinarySearch(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 5)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				System.Collections.Generic.IComparer<int> a4;
				checkType<System.Collections.Generic.IComparer<int>>(l, 5, out a4);
				int ret = self.BinarySearch(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			// One slot, or four, matches no overload and ends here.
			LuaDLL.luaL_error(l, "no List.BinarySearch takes these arguments");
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
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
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
	public static int Contains(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			bool ret = self.Contains(a1);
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
	/// argc 2 copies the whole list to the start of the array, and argc 3 starts at the given array
	/// index. argc 5 takes the source index, the array, the array index and the count. The target
	/// array needs room, or List.CopyTo throws and Lua gets the error. For example, three elements
	/// copied with argc 3 at array index 2 need an array of length 5 or more.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CopyTo(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int[] a1;
				checkType<int[]>(l, 2, out a1);
				self.CopyTo(a1);
				return 0;
			}
			else if (argc == 3)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int[] a1;
				checkType<int[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				self.CopyTo(a1, a2);
				return 0;
			}
			else if (argc == 5)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int[] a2;
				checkType<int[]>(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int a4;
				checkType(l, 5, out a4);
				self.CopyTo(a1, a2, a3, a4);
				return 0;
			}
			LuaDLL.luaL_error(l, "no List.CopyTo takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// checkDelegate turns slot 2 into a Predicate&lt;int&gt;. List calls it element by element
	/// until one returns true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Exists(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Predicate<int> a1;
			checkDelegate(l, 2, out a1);
			bool ret = self.Exists(a1);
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
	/// Returns default(int), which is 0, when nothing matches, so a result of 0 cannot tell a miss
	/// from a matching 0. FindIndex returns -1 on a miss instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Find(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Predicate<int> a1;
			checkDelegate(l, 2, out a1);
			int ret = self.Find(a1);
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
	/// Builds a new list of the matches. An empty list, not null, means nothing matched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FindAll(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Predicate<int> a1;
			checkDelegate(l, 2, out a1);
			System.Collections.Generic.List<int> ret = self.FindAll(a1);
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
	/// argc 2 searches the whole list, argc 3 from start index a1 to the end, and argc 4 from a1
	/// for a2 elements. Returns -1 when nothing matches. For example, {5, 6, 7} with start 1 and
	/// the predicate x &gt; 4 returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FindIndex(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				System.Predicate<int> a1;
				checkDelegate(l, 2, out a1);
				int ret = self.FindIndex(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				System.Predicate<int> a2;
				checkDelegate(l, 3, out a2);
				int ret = self.FindIndex(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				System.Predicate<int> a3;
				checkDelegate(l, 4, out a3);
				int ret = self.FindIndex(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no List.FindIndex takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Follows the same rule as Find, returning 0 on a miss, but keeps the last match instead of
	/// the first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FindLast(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Predicate<int> a1;
			checkDelegate(l, 2, out a1);
			int ret = self.FindLast(a1);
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
	/// Searches backward. With argc 3, a1 is the index the backward search starts from; with argc
	/// 4, a2 counts elements back from it. For example, {5, 6, 7} with start 1 and count 2 looks
	/// only at indexes 1 and 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FindLastIndex(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				System.Predicate<int> a1;
				checkDelegate(l, 2, out a1);
				int ret = self.FindLastIndex(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				System.Predicate<int> a2;
				checkDelegate(l, 3, out a2);
				int ret = self.FindLastIndex(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				System.Predicate<int> a3;
				checkDelegate(l, 4, out a3);
				int ret = self.FindLastIndex(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no List.FindLastIndex takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Calls the Action&lt;int&gt; from slot 2 once per element in index order, and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ForEach(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Action<int> a1;
			checkDelegate(l, 2, out a1);
			self.ForEach(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// List&lt;int&gt;.Enumerator is a struct boxed by the (object) cast, so Lua holds one copy
	/// with its own position. Changing the list afterwards makes further MoveNext calls throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetEnumerator(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Collections.Generic.List<int>.Enumerator ret = self.GetEnumerator();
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
	/// Copies a2 elements starting at index a1 into a new list; a range that runs past Count
	/// throws. For example, {1, 2, 3, 4} with 1 and 2 returns {2, 3}.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetRange(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			System.Collections.Generic.List<int> ret = self.GetRange(a1, a2);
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
	/// argc 2 searches the whole list, argc 3 from index a2 to the end, and argc 4 from a2 for a3
	/// elements. Each returns -1 on a miss.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IndexOf(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int ret = self.IndexOf(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int ret = self.IndexOf(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int ret = self.IndexOf(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no List.IndexOf takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes the index a1 and the value a2. Inserting at index Count appends, and any larger index
	/// throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Insert(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			self.Insert(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Inserts every element of a2 before index a1, shifting later elements up by the number
	/// inserted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int InsertRange(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			System.Collections.Generic.IEnumerable<int> a2;
			checkType<System.Collections.Generic.IEnumerable<int>>(l, 3, out a2);
			self.InsertRange(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Searches backward. argc 3 starts at index a2, and argc 4 starts at a2 and covers a3 elements
	/// toward index 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LastIndexOf(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int ret = self.LastIndexOf(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int ret = self.LastIndexOf(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int ret = self.LastIndexOf(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no List.LastIndexOf takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Removes only the first element equal to a1 and returns whether one was found. For example,
	/// {2, 2} becomes {2}, and the result is true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Remove(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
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
	/// Returns how many elements the predicate removed; 0 leaves the list unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveAll(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Predicate<int> a1;
			checkDelegate(l, 2, out a1);
			int ret = self.RemoveAll(a1);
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
	/// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException, which Lua receives as an
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveAt(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			self.RemoveAt(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Removes a2 elements starting at a1; a range past the end throws instead of trimming.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveRange(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int a2;
			checkType(l, 3, out a2);
			self.RemoveRange(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// argc 1 reverses the whole list, and argc 3 reverses a2 elements starting at a1. argc 2 has
	/// no overload and ends in the error below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Reverse(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				self.Reverse();
				return 0;
			}
			else if (argc == 3)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				self.Reverse(a1, a2);
				return 0;
			}
			LuaDLL.luaL_error(l, "no List.Reverse takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Two-slot calls are told apart by matchType. IComparer&lt;int&gt; is tried before a
	/// Comparison&lt;int&gt; delegate, and a value that matches neither falls through to the error.
	/// argc 4 sorts a2 elements from index a1 using the comparer at slot 4. List.Sort is not
	/// stable, so elements a comparer calls equal may change order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Sort(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				self.Sort();
				return 0;
			}
			else if (argc == 2 && matchType(l, 2, typeof(System.Collections.Generic.IComparer<int>)))
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				System.Collections.Generic.IComparer<int> a1;
				checkType<System.Collections.Generic.IComparer<int>>(l, 2, out a1);
				self.Sort(a1);
				return 0;
			}
			else if (argc == 2 && matchType(l, 2, typeof(System.Comparison<int>)))
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				System.Comparison<int> a1;
				checkDelegate(l, 2, out a1);
				self.Sort(a1);
				return 0;
			}
			else if (argc == 4)
			{
				System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				System.Collections.Generic.IComparer<int> a3;
				checkType<System.Collections.Generic.IComparer<int>>(l, 4, out a3);
				self.Sort(a1, a2, a3);
				return 0;
			}
			LuaDLL.luaL_error(l, "no List.Sort takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Returns a new array copy, so later changes to the list do not reach it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToArray(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int[] ret = self.ToArray();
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
	/// Shrinks Capacity toward Count. List may leave Capacity as it is when the list is already
	/// nearly full.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TrimExcess(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			self.TrimExcess();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Returns true for an empty list, since no element fails the predicate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TrueForAll(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			System.Predicate<int> a1;
			checkDelegate(l, 2, out a1);
			bool ret = self.TrueForAll(a1);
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
	/// The index goes straight to the zero-based List indexer. For {10, 20}, getItem(1) returns 20,
	/// and getItem(2) throws ArgumentOutOfRangeException, which is reported as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getItem(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int ret = self[a1];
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
	/// Only replaces an existing element: an index equal to Count throws rather than appending.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int setItem(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			int v;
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
	public static int get_Capacity(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			pushValue(l, self.Capacity);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// A value below Count throws ArgumentOutOfRangeException; any other value resizes the backing
	/// storage to exactly that capacity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_Capacity(IntPtr l)
	{
		try
		{
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.Capacity = v;
			return 0;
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
			System.Collections.Generic.List<int> self = (System.Collections.Generic.List<int>)checkSelf(l);
			pushValue(l, self.Count);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Count gets a null setter, while Capacity has both accessors. Each overloaded List method is
	/// registered once, because its wrapper makes the overload choice itself.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "System.Collections.Generic.List_int");
		addMember(l, Add);
		addMember(l, AddRange);
		addMember(l, AsReadOnly);
		addMember(l, BinarySearch);
		addMember(l, Clear);
		addMember(l, Contains);
		addMember(l, CopyTo);
		addMember(l, Exists);
		addMember(l, Find);
		addMember(l, FindAll);
		addMember(l, FindIndex);
		addMember(l, FindLast);
		addMember(l, FindLastIndex);
		addMember(l, ForEach);
		addMember(l, GetEnumerator);
		addMember(l, GetRange);
		addMember(l, IndexOf);
		addMember(l, Insert);
		addMember(l, InsertRange);
		addMember(l, LastIndexOf);
		addMember(l, Remove);
		addMember(l, RemoveAll);
		addMember(l, RemoveAt);
		addMember(l, RemoveRange);
		addMember(l, Reverse);
		addMember(l, Sort);
		addMember(l, ToArray);
		addMember(l, TrimExcess);
		addMember(l, TrueForAll);
		addMember(l, getItem);
		addMember(l, setItem);
		addMember(l, "Capacity", get_Capacity, set_Capacity, true);
		addMember(l, "Count", get_Count, null, true);
		createTypeMetatable(l, constructor, typeof(System.Collections.Generic.List<int>));
	}
}
