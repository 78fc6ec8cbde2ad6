/*
 * Lets Lua scripts call .NET string operations through static callbacks. Each callback reads its
 * arguments from the Lua stack, calls the matching string member, and pushes any result back.
 * Overloads are chosen first by the argument count from lua_gettop and then, where counts collide,
 * by type tests tried top to bottom, so the first branch that matches wins. Each callback catches
 * every exception and reports it through luaL_error, as it does for calls that match no branch; on
 * those paths it returns 0 values. reg must run against a state before Lua can use any of this: it
 * fills the type table, adds the two properties, and attaches the constructor last.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for System.String, registered in Lua as "System.String".
/// Instance methods take the object at stack index 1 (Lua colon syntax) and their arguments after
/// it; static methods (named with _s) take theirs from index 1.
/// A C# string reaches Lua as a Lua string, so instance methods are called as System.String.M(s, ...).
/// </summary>
public class Lua_System_String : LuaObject
{
	/// <summary>
	/// Builds a new string from the arguments and pushes it as the single result. Arguments are
	/// read from index 2 upward, so argc is one more than the number of constructor parameters, and
	/// argc alone picks the overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// One argument: the string is built from a char array, so {'a','b'} gives "ab".
			if (argc == 2)
			{
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				string o = new string(a1);
				// The cast to object routes the call to an object-typed pushValue overload rather
				// than a string-typed one.
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 3)
			{
				// A char and a count repeat the char, so ('x', 3) gives "xxx". A negative count
				// throws in the string constructor, and the catch below turns that into a Lua
				// error.
				char a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				string o = new string(a1, a2);
				pushValue(l, (object)o);
				return 1;
			}
			else if (argc == 4)
			{
				// Takes a slice of the array: ({'a','b','c','d'}, 1, 2) gives "bc". A start or
				// length outside the array throws and is reported as a Lua error.
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				string o = new string(a1, a2, a3);
				pushValue(l, (object)o);
				return 1;
			}
			// Reached for argc 1 or above 4, since no branch covers a bare call or more than three
			// constructor arguments.
			LuaDLL.luaL_error(l, "no String constructor takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			// Exception.ToString includes the exception type and stack trace as well as the
			// message, so Lua sees the full .NET failure text.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static Join: the separator is at index 1 and the values follow. With two arguments, the
	/// IEnumerable&lt;string&gt; test runs before the string[] and object[] tests, so those later
	/// two-argument branches only run when the earlier test rejects index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Join_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2 && matchType(l, 1, typeof(string), typeof(System.Collections.Generic.IEnumerable<string>)))
			{
				string a1;
				checkType(l, 1, out a1);
				System.Collections.Generic.IEnumerable<string> a2;
				checkType<System.Collections.Generic.IEnumerable<string>>(l, 2, out a2);
				string ret = string.Join(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 1, typeof(string), typeof(string[]), typeof(int), typeof(int)))
			{
				string a1;
				checkType(l, 1, out a1);
				string[] a2;
				checkType<string[]>(l, 2, out a2);
				int a3;
				checkType(l, 3, out a3);
				int a4;
				checkType(l, 4, out a4);
				string ret = string.Join(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 1, typeof(string), typeof(string[])))
			{
				string a1;
				checkType(l, 1, out a1);
				string[] a2;
				checkType<string[]>(l, 2, out a2);
				string ret = string.Join(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 1, typeof(string), typeof(object[])))
			{
				string a1;
				checkType(l, 1, out a1);
				object[] a2;
				checkType<object[]>(l, 2, out a2);
				string ret = string.Join(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc >= 1 && matchType(l, 1, typeof(string)) && matchRest(l, 2, argc, typeof(string)))
			{
				string a1;
				checkType(l, 1, out a1);
				// The array leaves out the separator's slot, so its size is argc - 1. The guard
				// gives a zero-length array when only the separator was passed, and the result is
				// then an empty string.
				string[] a2 = new string[argc < 2 ? 0 : argc - 1];
				for (int i = 0; i < a2.Length; i++)
				{
					// Stack slot 2 + i fills element i, so the order of Lua arguments is the order
					// in the joined text.
					checkType(l, 2 + i, out a2[i]);
				}
				string ret = string.Join(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc >= 1 && matchType(l, 1, typeof(string)) && matchRest(l, 2, argc, typeof(object)))
			{
				string a1;
				checkType(l, 1, out a1);
				object[] a2 = new object[argc < 2 ? 0 : argc - 1];
				for (int i = 0; i < a2.Length; i++)
				{
					checkType<object>(l, 2 + i, out a2[i]);
				}
				string ret = string.Join(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			// Also reached with argc 0, because every branch needs at least the separator.
			LuaDLL.luaL_error(l, "no String.Join takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Instance equality, with self at index 1. At argc 2 the string test comes first, so the
	/// object overload handles only values that fail it; a non-string object compares unequal. If
	/// self arrives null, the instance call throws and the catch reports it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Equals(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2 && matchType(l, 2, typeof(string)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				bool ret = self.Equals(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(object)))
			{
				string self;
				checkType(l, 1, out self);
				object a1;
				checkType<object>(l, 2, out a1);
				bool ret = self.Equals(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				System.StringComparison a2;
				checkEnum(l, 3, out a2);
				bool ret = self.Equals(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Equals takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static string.Equals, chosen only by argc with no type tests. Unlike the instance Equals, it
	/// takes two null strings as equal and returns false for one null, rather than throwing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Equals_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				bool ret = string.Equals(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				System.StringComparison a3;
				checkEnum(l, 3, out a3);
				bool ret = string.Equals(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Equals takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Copies count chars from self, starting at sourceIndex, into the char[] read from index 3 at
	/// destinationIndex. There is no argc check, so all five slots must be present. Nothing is
	/// pushed; the only effect is the write into that array. Indexes that run past either end
	/// throw, and the catch reports it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CopyTo(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			int a1;
			checkType(l, 2, out a1);
			char[] a2;
			checkType<char[]>(l, 3, out a2);
			int a3;
			checkType(l, 4, out a3);
			int a4;
			checkType(l, 5, out a4);
			self.CopyTo(a1, a2, a3, a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Returns the chars of self as a char[], either all of them or a slice. argc 2 matches no
	/// branch and ends in the error below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToCharArray(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				string self;
				checkType(l, 1, out self);
				char[] ret = self.ToCharArray();
				pushValue(l, (object)ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				char[] ret = self.ToCharArray(a1, a2);
				pushValue(l, (object)ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.ToCharArray takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static check with no argc test: only index 1 is read and any extra arguments are ignored.
	/// Both null and "" give true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsNullOrEmpty_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			bool ret = string.IsNullOrEmpty(a1);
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
	/// Like IsNullOrEmpty_s, but a string made only of whitespace, such as " \t", also gives true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsNullOrWhiteSpace_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			bool ret = string.IsNullOrWhiteSpace(a1);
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
	/// Pushes the hash of self. Equal contents give equal hashes within one process, but distinct
	/// strings can share a hash, so equal hashes do not prove equal strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetHashCode(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			int ret = self.GetHashCode();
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
	/// Instance Split. Overloads are chosen by argc and then by the types from index 2 on. At argc
	/// 3 the (char[], int) test comes before (char[], StringSplitOptions), so a value that passes
	/// both the int and enum tests is taken as a count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Split(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			// The count caps how many pieces come back, and the last piece keeps the rest: "a,b,c"
			// split on {','} with count 2 gives {"a", "b,c"}.
			if (argc == 3 && matchType(l, 2, typeof(char[]), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				string[] ret = self.Split(a1, a2);
				pushValue(l, (object)ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(char[]), typeof(System.StringSplitOptions)))
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				System.StringSplitOptions a2;
				checkEnum(l, 3, out a2);
				string[] ret = self.Split(a1, a2);
				pushValue(l, (object)ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(string[]), typeof(System.StringSplitOptions)))
			{
				string self;
				checkType(l, 1, out self);
				string[] a1;
				checkType<string[]>(l, 2, out a1);
				System.StringSplitOptions a2;
				checkEnum(l, 3, out a2);
				string[] ret = self.Split(a1, a2);
				pushValue(l, (object)ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 2, typeof(char[]), typeof(int), typeof(System.StringSplitOptions)))
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				System.StringSplitOptions a3;
				checkEnum(l, 4, out a3);
				string[] ret = self.Split(a1, a2, a3);
				pushValue(l, (object)ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 2, typeof(string[]), typeof(int), typeof(System.StringSplitOptions)))
			{
				string self;
				checkType(l, 1, out self);
				string[] a1;
				checkType<string[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				System.StringSplitOptions a3;
				checkEnum(l, 4, out a3);
				string[] ret = self.Split(a1, a2, a3);
				pushValue(l, (object)ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(char[])))
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				string[] ret = self.Split(a1);
				pushValue(l, (object)ret);
				return 1;
			}
			else if (argc >= 1 && matchRest(l, 2, argc, typeof(char)))
			{
				string self;
				checkType(l, 1, out self);
				// Size argc - 1 leaves out self at index 1; the guard keeps it at zero when argc
				// is below 2.
				char[] a1 = new char[argc < 2 ? 0 : argc - 1];
				for (int i = 0; i < a1.Length; i++)
				{
					checkType(l, 2 + i, out a1[i]);
				}
				string[] ret = self.Split(a1);
				pushValue(l, (object)ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Split takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Indexes are zero-based, unlike Lua's string.sub: ("hello", 1) gives "ello" and ("hello", 1,
	/// 3) gives "ell". A start or length past the end throws and the catch reports it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Substring(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				string ret = self.Substring(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				string ret = self.Substring(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Substring takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Trims both ends. argc 1 trims whitespace. At argc 2 the char[] test runs before the variadic
	/// char branch, so an array is used as the whole trim set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Trim(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				string self;
				checkType(l, 1, out self);
				string ret = self.Trim();
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(char[])))
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				string ret = self.Trim(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc >= 1 && matchRest(l, 2, argc, typeof(char)))
			{
				string self;
				checkType(l, 1, out self);
				char[] a1 = new char[argc < 2 ? 0 : argc - 1];
				for (int i = 0; i < a1.Length; i++)
				{
					checkType(l, 2 + i, out a1[i]);
				}
				string ret = self.Trim(a1);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Trim takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Trims the start only, with no overload dispatch. Every slot after self is read as a single
	/// char, so there is no char[] form here. With only self, the array is empty and TrimStart
	/// removes leading whitespace. For example, ("--x", '-') gives "x".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TrimStart(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			string self;
			checkType(l, 1, out self);
			char[] a1 = new char[argc < 2 ? 0 : argc - 1];
			for (int i = 0; i < a1.Length; i++)
			{
				checkType(l, 2 + i, out a1[i]);
			}
			string ret = self.TrimStart(a1);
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
	/// Same as TrimStart but at the end: ("x..", '.') gives "x". With only self present, trailing
	/// whitespace is removed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TrimEnd(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			string self;
			checkType(l, 1, out self);
			char[] a1 = new char[argc < 2 ? 0 : argc - 1];
			for (int i = 0; i < a1.Length; i++)
			{
				checkType(l, 2 + i, out a1[i]);
			}
			string ret = self.TrimEnd(a1);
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
	/// argc 1 tests against the default Unicode form, which is Form C. argc 2 reads a
	/// NormalizationForm through checkEnum, so a specific form such as FormD can be tested.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsNormalized(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				string self;
				checkType(l, 1, out self);
				bool ret = self.IsNormalized();
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				System.Text.NormalizationForm a1;
				checkEnum(l, 2, out a1);
				bool ret = self.IsNormalized(a1);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.IsNormalized takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Returns self converted to a Unicode normalization form, Form C when argc is 1 and the form
	/// read from index 2 otherwise. Text already in that form comes back with the same contents.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Normalize(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				string self;
				checkType(l, 1, out self);
				string ret = self.Normalize();
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				System.Text.NormalizationForm a1;
				checkEnum(l, 2, out a1);
				string ret = self.Normalize(a1);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Normalize takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static Compare, pushing an int that is negative, zero or positive as the first string sorts
	/// before, equal to, or after the second. argc 2 compares with the current culture. At each
	/// count where two overloads share a length, they are tried in a fixed order, and the first
	/// type match decides.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Compare_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				int ret = string.Compare(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 1, typeof(string), typeof(string), typeof(bool)))
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				bool a3;
				checkType(l, 3, out a3);
				int ret = string.Compare(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 1, typeof(string), typeof(string), typeof(System.StringComparison)))
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				System.StringComparison a3;
				checkEnum(l, 3, out a3);
				int ret = string.Compare(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 1, typeof(string), typeof(string), typeof(System.Globalization.CultureInfo), typeof(System.Globalization.CompareOptions)))
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				System.Globalization.CultureInfo a3;
				checkType<System.Globalization.CultureInfo>(l, 3, out a3);
				System.Globalization.CompareOptions a4;
				checkEnum(l, 4, out a4);
				int ret = string.Compare(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 1, typeof(string), typeof(string), typeof(bool), typeof(System.Globalization.CultureInfo)))
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				bool a3;
				checkType(l, 3, out a3);
				System.Globalization.CultureInfo a4;
				checkType<System.Globalization.CultureInfo>(l, 4, out a4);
				int ret = string.Compare(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 5)
			{
				string a1;
				checkType(l, 1, out a1);
				int a2;
				checkType(l, 2, out a2);
				string a3;
				checkType(l, 3, out a3);
				int a4;
				checkType(l, 4, out a4);
				int a5;
				checkType(l, 5, out a5);
				int ret = string.Compare(a1, a2, a3, a4, a5);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 6 && matchType(l, 1, typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(bool)))
			{
				string a1;
				checkType(l, 1, out a1);
				int a2;
				checkType(l, 2, out a2);
				string a3;
				checkType(l, 3, out a3);
				int a4;
				checkType(l, 4, out a4);
				int a5;
				checkType(l, 5, out a5);
				bool a6;
				checkType(l, 6, out a6);
				int ret = string.Compare(a1, a2, a3, a4, a5, a6);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 6 && matchType(l, 1, typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(System.StringComparison)))
			{
				string a1;
				checkType(l, 1, out a1);
				int a2;
				checkType(l, 2, out a2);
				string a3;
				checkType(l, 3, out a3);
				int a4;
				checkType(l, 4, out a4);
				int a5;
				checkType(l, 5, out a5);
				System.StringComparison a6;
				checkEnum(l, 6, out a6);
				int ret = string.Compare(a1, a2, a3, a4, a5, a6);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 7 && matchType(l, 1, typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(System.Globalization.CultureInfo)))
			{
				string a1;
				checkType(l, 1, out a1);
				int a2;
				checkType(l, 2, out a2);
				string a3;
				checkType(l, 3, out a3);
				int a4;
				checkType(l, 4, out a4);
				int a5;
				checkType(l, 5, out a5);
				bool a6;
				checkType(l, 6, out a6);
				System.Globalization.CultureInfo a7;
				checkType<System.Globalization.CultureInfo>(l, 7, out a7);
				int ret = string.Compare(a1, a2, a3, a4, a5, a6, a7);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 7 && matchType(l, 1, typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(System.Globalization.CultureInfo), typeof(System.Globalization.CompareOptions)))
			{
				string a1;
				checkType(l, 1, out a1);
				int a2;
				checkType(l, 2, out a2);
				string a3;
				checkType(l, 3, out a3);
				int a4;
				checkType(l, 4, out a4);
				int a5;
				checkType(l, 5, out a5);
				System.Globalization.CultureInfo a6;
				checkType<System.Globalization.CultureInfo>(l, 6, out a6);
				System.Globalization.CompareOptions a7;
				checkEnum(l, 7, out a7);
				int ret = string.Compare(a1, a2, a3, a4, a5, a6, a7);
				pushValue(l, ret);
				return 1;
			}
			// Reached for argc 0, 1 or above 7, and for any count whose type tests all fail.
			LuaDLL.luaL_error(l, "no String.Compare takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Instance comparison with the same sign convention as Compare_s. In the object branch, a null
	/// argument sorts before self, while any non-null value that is not a string makes CompareTo
	/// throw, which is reported as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CompareTo(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2 && matchType(l, 2, typeof(string)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int ret = self.CompareTo(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(object)))
			{
				string self;
				checkType(l, 1, out self);
				object a1;
				checkType<object>(l, 2, out a1);
				int ret = self.CompareTo(a1);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.CompareTo takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static ordinal comparison by UTF-16 code unit value, ignoring culture. "a" against "B" is
	/// positive because 'a' is 97 and 'B' is 66. argc 5 compares substrings, as in Compare_s.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CompareOrdinal_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				int ret = string.CompareOrdinal(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 5)
			{
				string a1;
				checkType(l, 1, out a1);
				int a2;
				checkType(l, 2, out a2);
				string a3;
				checkType(l, 3, out a3);
				int a4;
				checkType(l, 4, out a4);
				int a5;
				checkType(l, 5, out a5);
				int ret = string.CompareOrdinal(a1, a2, a3, a4, a5);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.CompareOrdinal takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Ordinal substring test with no argc check. An empty needle gives true, and a null needle
	/// throws ArgumentNullException, which is reported.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Contains(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			string a1;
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
	/// argc alone picks the overload, so a value of the wrong type in a slot fails inside checkType
	/// or checkEnum rather than moving on to another branch. argc 2 uses the current culture, argc
	/// 3 a StringComparison, and argc 4 ignoreCase with a CultureInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int EndsWith(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				bool ret = self.EndsWith(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				System.StringComparison a2;
				checkEnum(l, 3, out a2);
				bool ret = self.EndsWith(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				bool a2;
				checkType(l, 3, out a2);
				System.Globalization.CultureInfo a3;
				checkType<System.Globalization.CultureInfo>(l, 4, out a3);
				bool ret = self.EndsWith(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.EndsWith takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes a zero-based position, or -1 when the value is not found. "hello" with 'l' gives 2,
	/// which a Lua caller would see as position 3. At each count, char tests come before string
	/// tests, so a value that passes the char test is searched as one char.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IndexOf(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2 && matchType(l, 2, typeof(char)))
			{
				string self;
				checkType(l, 1, out self);
				char a1;
				checkType(l, 2, out a1);
				int ret = self.IndexOf(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(string)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int ret = self.IndexOf(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(char), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				char a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int ret = self.IndexOf(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(string), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int ret = self.IndexOf(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(string), typeof(System.StringComparison)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				System.StringComparison a2;
				checkEnum(l, 3, out a2);
				int ret = self.IndexOf(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 2, typeof(char), typeof(int), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				char a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int ret = self.IndexOf(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 2, typeof(string), typeof(int), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int ret = self.IndexOf(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 2, typeof(string), typeof(int), typeof(System.StringComparison)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				System.StringComparison a3;
				checkEnum(l, 4, out a3);
				int ret = self.IndexOf(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 5)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				System.StringComparison a4;
				checkEnum(l, 5, out a4);
				int ret = self.IndexOf(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.IndexOf takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the first position of any char from the array, or -1. "hello" with {'o','l'} gives 2.
	/// Optional startIndex and count narrow the search, chosen by argc alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IndexOfAny(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int ret = self.IndexOfAny(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int ret = self.IndexOfAny(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4)
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int ret = self.IndexOfAny(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.IndexOfAny takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Searches backward and pushes a zero-based position or -1: "hello" with 'l' gives 3. The
	/// branch order mirrors IndexOf, with char tested before string at each count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LastIndexOf(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2 && matchType(l, 2, typeof(char)))
			{
				string self;
				checkType(l, 1, out self);
				char a1;
				checkType(l, 2, out a1);
				int ret = self.LastIndexOf(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 2, typeof(string)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int ret = self.LastIndexOf(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(char), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				char a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int ret = self.LastIndexOf(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(string), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int ret = self.LastIndexOf(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(string), typeof(System.StringComparison)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				System.StringComparison a2;
				checkEnum(l, 3, out a2);
				int ret = self.LastIndexOf(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 2, typeof(char), typeof(int), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				char a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int ret = self.LastIndexOf(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 2, typeof(string), typeof(int), typeof(int)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int ret = self.LastIndexOf(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 2, typeof(string), typeof(int), typeof(System.StringComparison)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				System.StringComparison a3;
				checkEnum(l, 4, out a3);
				int ret = self.LastIndexOf(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 5)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				System.StringComparison a4;
				checkEnum(l, 5, out a4);
				int ret = self.LastIndexOf(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.LastIndexOf takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Backward version of IndexOfAny: "hello" with {'h','l'} gives 3. startIndex and count are
	/// read just as in LastIndexOf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LastIndexOfAny(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int ret = self.LastIndexOfAny(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int ret = self.LastIndexOfAny(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4)
			{
				string self;
				checkType(l, 1, out self);
				char[] a1;
				checkType<char[]>(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				int a3;
				checkType(l, 4, out a3);
				int ret = self.LastIndexOfAny(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.LastIndexOfAny takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pads on the left up to totalWidth, with spaces or the char at index 3: ("7", 3, '0') gives
	/// "007". A width below the current length returns the text unchanged, and a negative width
	/// throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PadLeft(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				string ret = self.PadLeft(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				char a2;
				checkType(l, 3, out a2);
				string ret = self.PadLeft(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.PadLeft takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pads on the right: ("ab", 4, '.') gives "ab..". The width rules are the same as for PadLeft.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PadRight(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				string ret = self.PadRight(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				char a2;
				checkType(l, 3, out a2);
				string ret = self.PadRight(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.PadRight takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same argc-only dispatch as EndsWith. argc 2 checks the prefix with the current culture, so
	/// the result can vary with the culture in effect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StartsWith(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				bool ret = self.StartsWith(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				System.StringComparison a2;
				checkEnum(l, 3, out a2);
				bool ret = self.StartsWith(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4)
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				bool a2;
				checkType(l, 3, out a2);
				System.Globalization.CultureInfo a3;
				checkType<System.Globalization.CultureInfo>(l, 4, out a3);
				bool ret = self.StartsWith(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.StartsWith takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// argc 1 lowers case with the current culture. argc 2 uses the CultureInfo at index 2, whose
	/// casing rules can differ for some letters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToLower(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				string self;
				checkType(l, 1, out self);
				string ret = self.ToLower();
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				System.Globalization.CultureInfo a1;
				checkType<System.Globalization.CultureInfo>(l, 2, out a1);
				string ret = self.ToLower(a1);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.ToLower takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// No argc check: self is lowered with invariant-culture rules, so the result does not depend
	/// on the thread's culture.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToLowerInvariant(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			string ret = self.ToLowerInvariant();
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
	/// Upper-case counterpart of ToLower, with the same argc 1 and argc 2 choice between the
	/// current culture and a given one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToUpper(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				string self;
				checkType(l, 1, out self);
				string ret = self.ToUpper();
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				System.Globalization.CultureInfo a1;
				checkType<System.Globalization.CultureInfo>(l, 2, out a1);
				string ret = self.ToUpper(a1);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.ToUpper takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Invariant-culture upper-casing. Arguments after self are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToUpperInvariant(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			string ret = self.ToUpperInvariant();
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
	/// For a string both branches give the same text as self; the IFormatProvider read at index 2
	/// does not change the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ToString(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				string self;
				checkType(l, 1, out self);
				string ret = self.ToString();
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				System.IFormatProvider a1;
				checkType<System.IFormatProvider>(l, 2, out a1);
				string ret = self.ToString(a1);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.ToString takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// string.Clone returns the same instance rather than a copy, and it is pushed as object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Clone(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			object ret = self.Clone();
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
	/// Inserts a2 at zero-based index a1: ("abc", 1, "X") gives "aXbc". An index above Length
	/// throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Insert(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			int a1;
			checkType(l, 2, out a1);
			string a2;
			checkType(l, 3, out a2);
			string ret = self.Insert(a1, a2);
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
	/// The char pair is tested before the string pair, so values that pass the char test replace
	/// single chars: ("a.b", '.', '-') gives "a-b". In the string form, an empty old value throws
	/// ArgumentException, which is reported.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Replace(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 3 && matchType(l, 2, typeof(char), typeof(char)))
			{
				string self;
				checkType(l, 1, out self);
				char a1;
				checkType(l, 2, out a1);
				char a2;
				checkType(l, 3, out a2);
				string ret = self.Replace(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 2, typeof(string), typeof(string)))
			{
				string self;
				checkType(l, 1, out self);
				string a1;
				checkType(l, 2, out a1);
				string a2;
				checkType(l, 3, out a2);
				string ret = self.Replace(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Replace takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Removes from a zero-based index, either to the end or for a count: ("hello", 2) gives "he"
	/// and ("hello", 1, 2) gives "hlo". Out-of-range values throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Remove(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				string ret = self.Remove(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3)
			{
				string self;
				checkType(l, 1, out self);
				int a1;
				checkType(l, 2, out a1);
				int a2;
				checkType(l, 3, out a2);
				string ret = self.Remove(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Remove takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Static Format. The format string is at index 1, or at index 2 when an IFormatProvider comes
	/// first. At each count the fixed-arity forms are tried first, and the variadic forms take
	/// whatever is left. For example, ("{0}-{1}", 1, 2) has argc 3 and, unless index 1 passes the
	/// IFormatProvider test, uses the (string, object, object) branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Format_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2 && matchType(l, 1, typeof(string), typeof(object)))
			{
				string a1;
				checkType(l, 1, out a1);
				object a2;
				checkType<object>(l, 2, out a2);
				string ret = string.Format(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 1, typeof(System.IFormatProvider), typeof(string), typeof(object)))
			{
				System.IFormatProvider a1;
				checkType<System.IFormatProvider>(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				object a3;
				checkType<object>(l, 3, out a3);
				string ret = string.Format(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 1, typeof(string), typeof(object), typeof(object)))
			{
				string a1;
				checkType(l, 1, out a1);
				object a2;
				checkType<object>(l, 2, out a2);
				object a3;
				checkType<object>(l, 3, out a3);
				string ret = string.Format(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 1, typeof(System.IFormatProvider), typeof(string), typeof(object), typeof(object)))
			{
				System.IFormatProvider a1;
				checkType<System.IFormatProvider>(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				object a3;
				checkType<object>(l, 3, out a3);
				object a4;
				checkType<object>(l, 4, out a4);
				string ret = string.Format(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 1, typeof(string), typeof(object), typeof(object), typeof(object)))
			{
				string a1;
				checkType(l, 1, out a1);
				object a2;
				checkType<object>(l, 2, out a2);
				object a3;
				checkType<object>(l, 3, out a3);
				object a4;
				checkType<object>(l, 4, out a4);
				string ret = string.Format(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 5 && matchType(l, 1, typeof(System.IFormatProvider), typeof(string), typeof(object), typeof(object), typeof(object)))
			{
				System.IFormatProvider a1;
				checkType<System.IFormatProvider>(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				object a3;
				checkType<object>(l, 3, out a3);
				object a4;
				checkType<object>(l, 4, out a4);
				object a5;
				checkType<object>(l, 5, out a5);
				string ret = string.Format(a1, a2, a3, a4, a5);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 1, typeof(string), typeof(object[])))
			{
				string a1;
				checkType(l, 1, out a1);
				object[] a2;
				checkType<object[]>(l, 2, out a2);
				string ret = string.Format(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 1, typeof(System.IFormatProvider), typeof(string), typeof(object[])))
			{
				System.IFormatProvider a1;
				checkType<System.IFormatProvider>(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				object[] a3;
				checkType<object[]>(l, 3, out a3);
				string ret = string.Format(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc >= 1 && matchType(l, 1, typeof(string)) && matchRest(l, 2, argc, typeof(object)))
			{
				string a1;
				checkType(l, 1, out a1);
				// Size argc - 1 leaves out the format string at index 1.
				object[] a2 = new object[argc < 2 ? 0 : argc - 1];
				for (int i = 0; i < a2.Length; i++)
				{
					checkType<object>(l, 2 + i, out a2[i]);
				}
				string ret = string.Format(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc >= 2 && matchType(l, 1, typeof(System.IFormatProvider), typeof(string)) && matchRest(l, 3, argc, typeof(object)))
			{
				System.IFormatProvider a1;
				checkType<System.IFormatProvider>(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				object[] a3 = new object[argc < 3 ? 0 : argc - 2];
				for (int i = 0; i < a3.Length; i++)
				{
					checkType<object>(l, 3 + i, out a3[i]);
				}
				string ret = string.Format(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Format takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// string.Copy returns a new instance with the same contents as the argument. A null argument
	/// throws, and the catch reports it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Copy_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			string ret = string.Copy(a1);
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
	/// Static Concat. The order of the tests decides the overload: at argc 1,
	/// IEnumerable&lt;string&gt; is tried before object, and the object[] and string[] branches
	/// after them run only when both earlier tests fail. For two to four arguments, the string
	/// tests run before the object tests.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Concat_s(IntPtr l)
	{
		try
		{
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1 && matchType(l, 1, typeof(System.Collections.Generic.IEnumerable<string>)))
			{
				System.Collections.Generic.IEnumerable<string> a1;
				checkType<System.Collections.Generic.IEnumerable<string>>(l, 1, out a1);
				string ret = string.Concat(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 1 && matchType(l, 1, typeof(object)))
			{
				object a1;
				checkType<object>(l, 1, out a1);
				string ret = string.Concat(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 1, typeof(string), typeof(string)))
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				string ret = string.Concat(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 2 && matchType(l, 1, typeof(object), typeof(object)))
			{
				object a1;
				checkType<object>(l, 1, out a1);
				object a2;
				checkType<object>(l, 2, out a2);
				string ret = string.Concat(a1, a2);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 1, typeof(string), typeof(string), typeof(string)))
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				string a3;
				checkType(l, 3, out a3);
				string ret = string.Concat(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 3 && matchType(l, 1, typeof(object), typeof(object), typeof(object)))
			{
				object a1;
				checkType<object>(l, 1, out a1);
				object a2;
				checkType<object>(l, 2, out a2);
				object a3;
				checkType<object>(l, 3, out a3);
				string ret = string.Concat(a1, a2, a3);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 4 && matchType(l, 1, typeof(string), typeof(string), typeof(string), typeof(string)))
			{
				string a1;
				checkType(l, 1, out a1);
				string a2;
				checkType(l, 2, out a2);
				string a3;
				checkType(l, 3, out a3);
				string a4;
				checkType(l, 4, out a4);
				string ret = string.Concat(a1, a2, a3, a4);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 1 && matchType(l, 1, typeof(object[])))
			{
				object[] a1;
				checkType<object[]>(l, 1, out a1);
				string ret = string.Concat(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc == 1 && matchType(l, 1, typeof(string[])))
			{
				string[] a1;
				checkType<string[]>(l, 1, out a1);
				string ret = string.Concat(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc >= 0 && matchRest(l, 1, argc, typeof(object)))
			{
				// The size is argc, because values start at index 1; subtracting 0 leaves it
				// unchanged. With argc 0 the array is empty and the result is "".
				object[] a1 = new object[argc < 1 ? 0 : argc - 0];
				for (int i = 0; i < a1.Length; i++)
				{
					checkType<object>(l, 1 + i, out a1[i]);
				}
				string ret = string.Concat(a1);
				pushValue(l, ret);
				return 1;
			}
			else if (argc >= 0 && matchRest(l, 1, argc, typeof(string)))
			{
				string[] a1 = new string[argc < 1 ? 0 : argc - 0];
				for (int i = 0; i < a1.Length; i++)
				{
					checkType(l, 1 + i, out a1[i]);
				}
				string ret = string.Concat(a1);
				pushValue(l, ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "no String.Concat takes these arguments");
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the runtime's interned instance for the argument's contents, adding it to the intern
	/// pool if it is not already there.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Intern_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			string ret = string.Intern(a1);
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
	/// Pushes the interned instance when the contents are already in the pool, and null otherwise.
	/// Unlike Intern_s, it never adds to the pool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsInterned_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			string ret = string.IsInterned(a1);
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
	/// Always yields TypeCode.String for a string self. It is boxed as object for pushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTypeCode(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			System.TypeCode ret = self.GetTypeCode();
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
	/// Pushes a CharEnumerator over the chars of self. The enumerator starts before the first char,
	/// so MoveNext must be called before Current is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetEnumerator(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			System.CharEnumerator ret = self.GetEnumerator();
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
	/// Zero-based char access: ("abc", 0) gives 'a'. An index outside 0 to Length - 1 throws
	/// IndexOutOfRangeException, which is reported as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int getItem(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			int a1;
			checkType(l, 2, out a1);
			char ret = self[a1];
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
	/// Reads nothing from the stack and always pushes the empty string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Empty(IntPtr l)
	{
		try
		{
			pushValue(l, string.Empty);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Length counts UTF-16 code units, so for text outside ASCII it need not equal the byte count
	/// that Lua's # operator reports on the same text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Length(IntPtr l)
	{
		try
		{
			string self;
			checkType(l, 1, out self);
			pushValue(l, self.Length);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Every addMember call sits between getTypeTable and createTypeMetatable, because the members
	/// are added to the table that getTypeTable opens and createTypeMetatable finishes last.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// Opens the table named "System.String", which the addMember calls that follow fill in.
		getTypeTable(l, "System.String");
		addMember(l, Join_s);
		addMember(l, Equals);
		addMember(l, Equals_s);
		addMember(l, CopyTo);
		addMember(l, ToCharArray);
		addMember(l, IsNullOrEmpty_s);
		addMember(l, IsNullOrWhiteSpace_s);
		addMember(l, GetHashCode);
		addMember(l, Split);
		addMember(l, Substring);
		addMember(l, Trim);
		addMember(l, TrimStart);
		addMember(l, TrimEnd);
		addMember(l, IsNormalized);
		addMember(l, Normalize);
		addMember(l, Compare_s);
		addMember(l, CompareTo);
		addMember(l, CompareOrdinal_s);
		addMember(l, Contains);
		addMember(l, EndsWith);
		addMember(l, IndexOf);
		addMember(l, IndexOfAny);
		addMember(l, LastIndexOf);
		addMember(l, LastIndexOfAny);
		addMember(l, PadLeft);
		addMember(l, PadRight);
		addMember(l, StartsWith);
		addMember(l, ToLower);
		addMember(l, ToLowerInvariant);
		addMember(l, ToUpper);
		addMember(l, ToUpperInvariant);
		addMember(l, ToString);
		addMember(l, Clone);
		addMember(l, Insert);
		addMember(l, Replace);
		addMember(l, Remove);
		addMember(l, Format_s);
		addMember(l, Copy_s);
		addMember(l, Concat_s);
		addMember(l, Intern_s);
		addMember(l, IsInterned_s);
		addMember(l, GetTypeCode);
		addMember(l, GetEnumerator);
		// getItem is registered as an ordinary member, so char access is an explicit call with a
		// zero-based index.
		addMember(l, getItem);
		// Both property entries pass null where a setter would go. The final flag is false for
		// Empty, whose getter reads no instance, and true for Length, whose getter reads self from
		// index 1.
		addMember(l, "Empty", get_Empty, null, false);
		addMember(l, "Length", get_Length, null, true);
		// Runs last so the type table is complete. It attaches constructor as the construction
		// callback and binds the table to typeof(string).
		createTypeMetatable(l, constructor, typeof(string));
	}
}
