// Stand-in for SLua (namespace SLua): LuaObject, the base of the Lua_* wrappers, with the static
// helpers they call, over a real Lua 5.4 state through KeraLua.
// A wrapper's reg(l) opens a type table (getTypeTable), adds methods and properties (addMember) and
// closes it (createTypeMetatable): the type then stands as a global (dotted names nest), calling it
// runs the constructor, and C# objects pushed to Lua are userdata whose metatable finds the members
// of their type and of the registered types above it. Each C# callback is reached through a small
// Lua function that turns an error reported with LuaDLL.luaL_error into a Lua error.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using LuaInterface;

namespace SLua
{
    /// <summary>
    /// Keeps one registration table per Lua state, built on first use by running Boot with the gc
    /// and tostring callbacks, and reaches its helpers through pushS. Every object handed to Lua
    /// gets a process-wide integer id stored in a four-byte userdata. s_ById maps ids back to
    /// objects, s_ByObj lets a reference-type object reuse its live userdata through the weak ud
    /// table, and GcObject drops both entries when Lua collects the userdata. For reading values
    /// back, checkVar converts a Lua value to a requested C# type or throws, while matchType reads
    /// each value as a plain object and compares its kind with the wanted types so wrappers can
    /// choose an overload. A C# exception inside a callback is returned as the err marker with its
    /// message, which the wrapping Lua function raises, and call runs a Lua function under
    /// debug.traceback and throws its error message.
    /// </summary>
    public class LuaObject
    {
        const string Boot = @"
local gc, tostr = ...
local S, classes, meta, ERR = {}, {}, {}, {}
S.err, S.meta = ERR, meta
S.ud = setmetatable({}, {__mode = 'v'})
S.traceback = debug and debug.traceback
local function chk(first, ...)
  if rawequal(first, ERR) then error((...), 2) end
  return first, ...
end
function S.wrap(cf) return function(...) return chk(cf(...)) end end
local function find(c, field, k)
  while c do
    local v = c[field][k]
    if v ~= nil then return v end
    c = c.parent and classes[c.parent]
  end
end
meta['*'] = {__slua = true, __gc = gc, __tostring = tostr, __name = 'object'}
function S.builder(name)
  return {name = name, methods = {}, getters = {}, setters = {}, sgetters = {}, ssetters = {}}
end
function S.finish(c, ctor, tname, pname)
  c.parent = pname
  classes[tname] = c
  local mt = {__slua = true, __gc = gc, __tostring = tostr, __name = c.name}
  mt.__index = function(self, k)
    local m = find(c, 'methods', k)
    if m ~= nil then return m end
    local g = find(c, 'getters', k)
    if g ~= nil then return g(self) end
  end
  mt.__newindex = function(self, k, v)
    local s = find(c, 'setters', k)
    if s == nil then error(c.name .. '.' .. tostring(k) .. ' cannot be set', 2) end
    s(self, v)
  end
  meta[tname] = mt
  local cls = setmetatable({}, {
    __index = function(t, k)
      local g = find(c, 'sgetters', k)
      if g ~= nil then return g(t) end
      return find(c, 'methods', k)
    end,
    __newindex = function(t, k, v)
      local s = find(c, 'ssetters', k)
      if s ~= nil then return s(t, v) end
      if find(c, 'sgetters', k) ~= nil then error(c.name .. '.' .. tostring(k) .. ' is read-only', 2) end
      rawset(t, k, v)
    end,
    __call = function(t, ...)
      if ctor == nil then error(c.name .. ' has no constructor', 2) end
      return ctor(t, ...)
    end,
  })
  local t, last = _G, nil
  for part in string.gmatch(c.name, '[^%.]+') do
    if last ~= nil then
      local nxt = rawget(t, last)
      if nxt == nil then nxt = {} rawset(t, last, nxt) end
      t = nxt
    end
    last = part
  end
  rawset(t, last, cls)
end
return S
";

        sealed class RefEq : IEqualityComparer<object>
        {
            bool IEqualityComparer<object>.Equals(object a, object b)
            {
                return ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return RuntimeHelpers.GetHashCode(o);
            }
        }

        // Objects handed to Lua, by the id their userdata holds. Ids are unique across states.
        static readonly object s_Lock = new object();
        static readonly Dictionary<int, object> s_ById = new Dictionary<int, object>();
        static readonly Dictionary<object, int> s_ByObj = new Dictionary<object, int>(new RefEq());
        static int s_NextId;
        // Delegates handed to native Lua as function pointers must stay alive.
        static readonly List<Delegate> s_Keep = new List<Delegate>();
        static readonly Dictionary<string, Delegate> s_Delegates = new Dictionary<string, Delegate>();
        static readonly KeraLua.LuaFunction s_Gc = GcObject;
        static readonly KeraLua.LuaFunction s_ToString = ObjectToString;
        [ThreadStatic] static string s_PendingError;

        internal static Lua lua(IntPtr l)
        {
            return Lua.FromIntPtr(l);
        }

        internal static int setPendingError(string message)
        {
            s_PendingError = message ?? "error";
            return 0;
        }

        /// <summary>Sets up the registration tables in a new state (done once per state).</summary>
        internal static void init(IntPtr l)
        {
            Lua s = lua(l);
            s.GetField(LuaRegistry.Index, "slua");
            bool ready = !s.IsNil(-1);
            s.Pop(1);
            if (ready)
                return;
            s.LoadBuffer(Encoding.UTF8.GetBytes(Boot), "=slua");
            s.PushCFunction(s_Gc);
            s.PushCFunction(s_ToString);
            if (s.PCall(2, 1, 0) != LuaStatus.OK)
                throw new Exception(s.ToString(-1, false));
            s.SetField((int)LuaRegistry.Index, "slua");
        }

        /// <summary>Pushes field name of the registration table.</summary>
        static void pushS(Lua s, string name)
        {
            s.GetField(LuaRegistry.Index, "slua");
            s.GetField(-1, name);
            s.Remove(-2);
        }

        static void pcall(Lua s, int nargs, int nresults)
        {
            if (s.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                string msg = s.ToString(-1, false);
                s.Pop(1);
                throw new Exception(msg);
            }
        }

        /// <summary>Pushes a C# callback as a Lua function.</summary>
        internal static void pushFunction(IntPtr l, LuaCSFunction f)
        {
            KeraLua.LuaFunction trampoline = ptr =>
            {
                s_PendingError = null;
                int n;
                try
                {
                    n = f(ptr);
                }
                catch (Exception e)
                {
                    s_PendingError = e.ToString();
                    n = 0;
                }
                if (s_PendingError == null)
                    return n;
                string msg = s_PendingError;
                s_PendingError = null;
                Lua t = lua(ptr);
                t.SetTop(0);
                pushS(t, "err");
                pushString(t, msg);
                return 2;
            };
            lock (s_Lock)
                s_Keep.Add(trampoline);
            init(l);
            Lua s = lua(l);
            pushS(s, "wrap");
            s.PushCFunction(trampoline);
            pcall(s, 1, 1);
        }

        public static void getTypeTable(IntPtr l, string t)
        {
            init(l);
            Lua s = lua(l);
            pushS(s, "builder");
            pushString(s, t);
            pcall(s, 1, 1);
            s.SetField((int)LuaRegistry.Index, "slua.builder");
        }

        /// <summary>Adds an instance method under the C# method's name.</summary>
        /// <summary>Whether the values from index from on can be read as the given types, one each:
        /// the wrappers pick an overload with it.</summary>
        public static bool matchType(IntPtr l, int from, params Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
            {
                if (!argFits(l, from + i, types[i]))
                    return false;
            }
            return true;
        }

        /// <summary>Whether every value from index from to argc can be read as t (the items of a
        /// params array).</summary>
        public static bool matchRest(IntPtr l, int from, int argc, Type t)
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

        public static void addMember(IntPtr l, LuaCSFunction func)
        {
            // The wrappers name a static method's function X_s; Lua calls it X.
            string name = func.Method.Name;
            if (name.EndsWith("_s"))
                name = name.Substring(0, name.Length - 2);
            setBuilderField(l, "methods", name, func);
        }

        /// <summary>Adds a property: get and set may be null (write-only or read-only).</summary>
        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            if (get != null)
                setBuilderField(l, instance ? "getters" : "sgetters", name, get);
            if (set != null)
                setBuilderField(l, instance ? "setters" : "ssetters", name, set);
        }

        static void setBuilderField(IntPtr l, string part, string name, LuaCSFunction f)
        {
            Lua s = lua(l);
            s.GetField(LuaRegistry.Index, "slua.builder");
            s.GetField(-1, part);
            pushFunction(l, f);
            s.SetField(-2, name);
            s.Pop(2);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        /// <summary>Closes the type table: members not found on self are looked up on parent (by
        /// default self's base class) once that type is registered.</summary>
        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            Lua s = lua(l);
            pushS(s, "finish");
            s.GetField(LuaRegistry.Index, "slua.builder");
            if (con != null)
                pushFunction(l, con);
            else
                s.PushNil();
            pushString(s, self.FullName);
            Type p = parent ?? self.BaseType;
            if (p != null)
                pushString(s, p.FullName);
            else
                s.PushNil();
            pcall(s, 4, 0);
            s.PushNil();
            s.SetField((int)LuaRegistry.Index, "slua.builder");
        }

        // ---- values from C# to Lua ----

        internal static void pushString(Lua s, string str)
        {
            s.PushBuffer(Encoding.UTF8.GetBytes(str));
        }

        public static void pushValue(IntPtr l, object o)
        {
            Lua s = lua(l);
            if (o == null)
            {
                s.PushNil();
                return;
            }
            string str = o as string;
            if (str != null)
            {
                pushString(s, str);
                return;
            }
            LuaStringBuffer sb = o as LuaStringBuffer;
            if (sb != null)
            {
                s.PushBuffer(sb.buffer ?? new byte[0]);
                return;
            }
            LuaVar v = o as LuaVar;
            if (v != null)
            {
                v.push(l);
                return;
            }
            if (o is bool)
            {
                s.PushBoolean((bool)o);
                return;
            }
            if (o is Enum)
            {
                s.PushInteger(Convert.ToInt64(o));
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    s.PushInteger(Convert.ToInt64(o));
                    return;
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    s.PushNumber(Convert.ToDouble(o));
                    return;
            }
            pushObject(s, o);
        }

        /// <summary>Pushes a C# object as userdata; the same object keeps one userdata while Lua
        /// holds it.</summary>
        static void pushObject(Lua s, object o)
        {
            init(s.Handle);
            s.GetField(LuaRegistry.Index, "slua");
            int sIdx = s.GetTop();
            s.GetField(sIdx, "ud");
            int udIdx = s.GetTop();
            int id;
            lock (s_Lock)
            {
                if (s_ByObj.TryGetValue(o, out id))
                {
                    if (s.RawGetInteger(udIdx, id) != LuaType.Nil)
                    {
                        s.Replace(sIdx);
                        s.SetTop(sIdx);
                        return;
                    }
                    s.Pop(1);
                }
                id = ++s_NextId;
                s_ById[id] = o;
                if (!o.GetType().IsValueType)
                    s_ByObj[o] = id;
                Marshal.WriteInt32(s.NewUserData(4), id);
            }
            s.GetField(sIdx, "meta");
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                if (t == null)
                {
                    s.GetField(-1, "*");
                    break;
                }
                if (s.GetField(-1, t.FullName) != LuaType.Nil)
                    break;
                s.Pop(1);
            }
            s.SetMetaTable(-3);
            s.Pop(1);
            s.PushCopy(-1);
            s.RawSetInteger(udIdx, id);
            s.Replace(sIdx);
            s.SetTop(sIdx);
        }

        static int idOf(Lua s, int index)
        {
            return Marshal.ReadInt32(s.ToUserData(index));
        }

        static int GcObject(IntPtr l)
        {
            int id = idOf(lua(l), 1);
            lock (s_Lock)
            {
                object o;
                if (s_ById.TryGetValue(id, out o))
                {
                    s_ById.Remove(id);
                    int current;
                    if (!o.GetType().IsValueType && s_ByObj.TryGetValue(o, out current) && current == id)
                        s_ByObj.Remove(o);
                }
            }
            return 0;
        }

        static int ObjectToString(IntPtr l)
        {
            Lua s = lua(l);
            object o = getObject(s, 1);
            pushString(s, o == null ? "null" : o.ToString());
            return 1;
        }

        // ---- values from Lua to C# ----

        /// <summary>The C# object of one of our userdata, or null.</summary>
        static object getObject(Lua s, int p)
        {
            if (s.Type(p) != LuaType.UserData)
                return null;
            if (s.GetMetaField(p, "__slua") == LuaType.Nil)
                return null;
            s.Pop(1);
            lock (s_Lock)
            {
                object o;
                s_ById.TryGetValue(idOf(s, p), out o);
                return o;
            }
        }

        static string toString(Lua s, int p)
        {
            byte[] b = s.ToBuffer(p, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        /// <summary>Any Lua value as a C# object (numbers as double, as in SLua).</summary>
        internal static object toObject(IntPtr l, int p)
        {
            Lua s = lua(l);
            switch (s.Type(p))
            {
                case LuaType.Boolean:
                    return s.ToBoolean(p);
                case LuaType.Number:
                    return s.ToNumber(p);
                case LuaType.String:
                    return toString(s, p);
                case LuaType.Table:
                    return new LuaTable(l, p);
                case LuaType.Function:
                    return new LuaFunction(l, p);
                case LuaType.UserData:
                    return getObject(s, p);
                case LuaType.LightUserData:
                    return s.ToUserData(p);
                default:
                    return null;
            }
        }

        public static object checkSelf(IntPtr l)
        {
            object o = getObject(lua(l), 1);
            if (o == null)
                throw new Exception("expect self, but get null");
            return o;
        }

        public static bool checkType<T>(IntPtr l, int p, out T v)
        {
            v = (T)checkVar(l, p, typeof(T));
            return true;
        }

        public static bool checkEnum<T>(IntPtr l, int p, out T o) where T : struct
        {
            o = (T)checkVar(l, p, typeof(T));
            return true;
        }

        /// <summary>Converts the value at p to type t, or throws if it can't stand for one.</summary>
        internal static object checkVar(IntPtr l, int p, Type t)
        {
            Lua s = lua(l);
            LuaType lt = s.Type(p);
            if (t == typeof(object))
                return toObject(l, p);
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                if (!t.IsValueType || Nullable.GetUnderlyingType(t) != null)
                    return null;
                throw new Exception("expect " + t.Name + " at argument " + p + ", but get nil");
            }
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(string) && (lt == LuaType.String || lt == LuaType.Number))
                return toString(s, p);
            if (t == typeof(bool))
                return s.ToBoolean(p);
            if ((t == typeof(byte[]) || t == typeof(LuaStringBuffer)) && lt == LuaType.String)
            {
                byte[] bytes = s.ToBuffer(p, false);
                return t == typeof(byte[]) ? (object)bytes : new LuaStringBuffer(bytes);
            }
            if (lt == LuaType.Number && (t.IsEnum || t.IsPrimitive))
            {
                // Integral targets truncate a float, as a C cast would.
                object n = s.IsInteger(p) ? (object)s.ToInteger(p) : s.ToNumber(p);
                if (t.IsEnum)
                    return Enum.ToObject(t, Convert.ToInt64(n is double ? Math.Truncate((double)n) : n));
                if (n is double && t != typeof(float) && t != typeof(double))
                    n = (long)(double)n;
                return Convert.ChangeType(n, t);
            }
            if (t.IsEnum && lt == LuaType.String)
                return Enum.Parse(t, toString(s, p));
            if (t == typeof(LuaTable) && lt == LuaType.Table)
                return new LuaTable(l, p);
            if (t == typeof(LuaFunction) && lt == LuaType.Function)
                return new LuaFunction(l, p);
            if (typeof(Delegate).IsAssignableFrom(t) && lt == LuaType.Function)
                return toDelegate(l, p, t);
            if (lt == LuaType.UserData)
            {
                object o = getObject(s, p);
                if (o != null && t.IsInstanceOfType(o))
                    return o;
            }
            if (lt == LuaType.Table && typeof(IList).IsAssignableFrom(t))
                return tableToList(l, p, t);
            throw new Exception("expect " + t.Name + " at argument " + p + ", but get " + s.TypeName(lt));
        }

        /// <summary>A Lua array (1..n) as a C# array, List&lt;T&gt; or ArrayList.</summary>
        static object tableToList(IntPtr l, int p, Type t)
        {
            Lua s = lua(l);
            p = s.AbsIndex(p);
            int n = (int)s.RawLen(p);
            Type elem = t.IsArray ? t.GetElementType() : (t.IsGenericType ? t.GetGenericArguments()[0] : typeof(object));
            IList list = t.IsArray ? (IList)Array.CreateInstance(elem, n) : (IList)Activator.CreateInstance(t);
            for (int i = 1; i <= n; i++)
            {
                s.RawGetInteger(p, i);
                try
                {
                    object v = checkVar(l, s.GetTop(), elem);
                    if (t.IsArray)
                        list[i - 1] = v;
                    else
                        list.Add(v);
                }
                finally
                {
                    s.Pop(1);
                }
            }
            return list;
        }

        /// <summary>Converts a Lua function argument for a delegate-typed parameter or event.
        /// Returns 0 for a plain function or nil (assign), 1 for {"+=", f} (add) and 2 for
        /// {"-=", f} (remove). One Lua function always gives the same delegate, so a removal
        /// finds what was added.</summary>
        public static int checkDelegate<T>(IntPtr l, int p, out T ua) where T : class
        {
            Lua s = lua(l);
            int op = 0;
            p = s.AbsIndex(p);
            if (s.Type(p) == LuaType.Table)
            {
                s.RawGetInteger(p, 1);
                string tag = toString(s, -1);
                s.Pop(1);
                op = tag == "+=" ? 1 : (tag == "-=" ? 2 : 0);
                s.RawGetInteger(p, 2);
                try
                {
                    ua = (T)checkVar(l, s.GetTop(), typeof(T));
                }
                finally
                {
                    s.Pop(1);
                }
                return op;
            }
            ua = (T)checkVar(l, p, typeof(T));
            return op;
        }

        static Delegate toDelegate(IntPtr l, int p, Type t)
        {
            Lua s = lua(l);
            string key = s.MainThread.Handle.ToInt64() + ":" + s.ToPointer(p).ToInt64() + ":" + t.AssemblyQualifiedName;
            lock (s_Lock)
            {
                Delegate d;
                if (s_Delegates.TryGetValue(key, out d))
                    return d;
            }
            LuaFunction fn = new LuaFunction(l, p);
            MethodInfo invoke = t.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            ParameterExpression[] args = new ParameterExpression[ps.Length];
            Expression[] boxed = new Expression[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                args[i] = Expression.Parameter(ps[i].ParameterType, ps[i].Name);
                boxed[i] = Expression.Convert(args[i], typeof(object));
            }
            Expression body = Expression.Call(Expression.Constant(fn), typeof(LuaFunction).GetMethod("call", new[] { typeof(object[]) }),
                Expression.NewArrayInit(typeof(object), boxed));
            if (invoke.ReturnType != typeof(void))
                body = Expression.Convert(Expression.Call(typeof(LuaObject).GetMethod("changeType", BindingFlags.NonPublic | BindingFlags.Static),
                    body, Expression.Constant(invoke.ReturnType)), invoke.ReturnType);
            Delegate created = Expression.Lambda(t, body, args).Compile();
            lock (s_Lock)
                s_Delegates[key] = created;
            return created;
        }

        /// <summary>A Lua function's result as the return type a delegate asks for.</summary>
        static object changeType(object o, Type t)
        {
            if (o == null)
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(o))
                return o;
            if (t.IsEnum)
                return Enum.ToObject(t, Convert.ToInt64(o));
            return Convert.ChangeType(o, t);
        }

        /// <summary>Calls the function just below nargs arguments on the stack, with a traceback on
        /// error (thrown as an exception); returns its results (null, one value, or object[]).</summary>
        internal static object call(IntPtr l, int nargs)
        {
            Lua s = lua(l);
            int func = s.GetTop() - nargs;
            pushS(s, "traceback");
            s.Insert(func);
            int status = (int)s.PCall(nargs, -1, func);
            if (status != (int)LuaStatus.OK)
            {
                string msg = toString(s, -1) ?? "error in Lua";
                s.SetTop(func - 1);
                throw new Exception(msg);
            }
            int n = s.GetTop() - func;
            object result = null;
            if (n == 1)
                result = toObject(l, func + 1);
            else if (n > 1)
            {
                object[] all = new object[n];
                for (int i = 0; i < n; i++)
                    all[i] = toObject(l, func + 1 + i);
                result = all;
            }
            s.SetTop(func - 1);
            return result;
        }
    }
}
