// Stand-in for SLua (namespace SLua): LuaState (a real Lua 5.4 state through KeraLua, with the
// standard libraries), the references to Lua values that C# keeps (LuaTable, LuaFunction) and
// LuaDelegation, through which the Lua_* wrappers turn Lua functions into C# delegates.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using KeraLua;

namespace SLua
{
    public class LuaState : IDisposable
    {
        /// <summary>The first state opened (SLua's LuaState.main).</summary>
        public static LuaState main;

        static readonly HashSet<IntPtr> s_Open = new HashSet<IntPtr>();
        Lua m_Lua;

        public IntPtr L { get; private set; }

        public LuaState()
        {
            m_Lua = new Lua(true);
            m_Lua.Encoding = Encoding.UTF8;
            L = m_Lua.Handle;
            LuaObject.init(L);
            lock (s_Open)
                s_Open.Add(L);
            if (main == null)
                main = this;
        }

        internal static bool isOpen(IntPtr l)
        {
            lock (s_Open)
                return s_Open.Contains(l);
        }

        /// <summary>Runs a chunk of Lua source; returns its results (null, one value, or object[]).</summary>
        public object doString(string chunk, string chunkName = "chunk")
        {
            return doBuffer(Encoding.UTF8.GetBytes(chunk), chunkName);
        }

        /// <summary>Runs a Lua source file.</summary>
        public object doFile(string fn)
        {
            return doBuffer(File.ReadAllBytes(fn), "@" + fn);
        }

        object doBuffer(byte[] chunk, string chunkName)
        {
            if (m_Lua.LoadBuffer(chunk, chunkName) != LuaStatus.OK)
            {
                string msg = m_Lua.ToString(-1, false);
                m_Lua.Pop(1);
                throw new Exception(msg);
            }
            return LuaObject.call(L, 0);
        }

        /// <summary>A global, or a field path such as "a.b.c" from the globals.</summary>
        public object this[string path]
        {
            get
            {
                string[] keys = path.Split('.');
                m_Lua.PushGlobalTable();
                for (int i = 0; i < keys.Length; i++)
                {
                    if (m_Lua.Type(-1) != LuaType.Table)
                    {
                        m_Lua.Pop(1);
                        return null;
                    }
                    m_Lua.GetField(-1, keys[i]);
                    m_Lua.Remove(-2);
                }
                object v = LuaObject.toObject(L, -1);
                m_Lua.Pop(1);
                return v;
            }
            set
            {
                int dot = path.LastIndexOf('.');
                if (dot < 0)
                {
                    m_Lua.PushGlobalTable();
                }
                else
                {
                    LuaTable owner = this[path.Substring(0, dot)] as LuaTable;
                    if (owner == null)
                        throw new Exception("no table at " + path.Substring(0, dot));
                    owner.push(L);
                    owner.Dispose();
                }
                LuaObject.pushValue(L, value);
                m_Lua.SetField(-2, path.Substring(dot + 1));
                m_Lua.Pop(1);
            }
        }

        public LuaFunction getFunction(string key)
        {
            return this[key] as LuaFunction;
        }

        public void Dispose()
        {
            if (m_Lua == null)
                return;
            lock (s_Open)
                s_Open.Remove(L);
            if (main == this)
                main = null;
            m_Lua.Close();
            m_Lua = null;
        }
    }

    /// <summary>A C# reference to a Lua value (kept in the Lua registry until Dispose).</summary>
    public abstract class LuaVar : IDisposable
    {
        readonly IntPtr m_State;
        int m_Ref;

        protected LuaVar(IntPtr l, int p)
        {
            Lua s = Lua.FromIntPtr(l);
            m_State = s.MainThread.Handle;
            s.PushCopy(p);
            m_Ref = s.Ref(LuaRegistry.Index);
        }

        internal void push(IntPtr l)
        {
            if (m_Ref == 0)
                throw new ObjectDisposedException(GetType().Name);
            Lua.FromIntPtr(l).RawGetInteger(LuaRegistry.Index, m_Ref);
        }

        internal IntPtr state
        {
            get { return m_State; }
        }

        public void Dispose()
        {
            if (m_Ref != 0 && LuaState.isOpen(m_State))
                Lua.FromIntPtr(m_State).Unref(LuaRegistry.Index, m_Ref);
            m_Ref = 0;
        }
    }

    public class LuaTable : LuaVar, IEnumerable<LuaTable.TablePair>
    {
        public struct TablePair
        {
            public object key;
            public object value;
        }

        public LuaTable(IntPtr l, int p) : base(l, p)
        {
        }

        /// <summary>The table's pairs in Lua's traversal order, read when the loop starts.</summary>
        public IEnumerator<TablePair> GetEnumerator()
        {
            Lua s = Lua.FromIntPtr(state);
            List<TablePair> pairs = new List<TablePair>();
            push(state);
            int t = s.GetTop();
            s.PushNil();
            while (s.Next(t))
            {
                pairs.Add(new TablePair { key = LuaObject.toObject(state, -2), value = LuaObject.toObject(state, -1) });
                s.Pop(1);
            }
            s.Pop(1);
            return pairs.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class LuaFunction : LuaVar
    {
        public LuaFunction(IntPtr l, int p) : base(l, p)
        {
        }

        /// <summary>Calls the function; a Lua error comes back as an exception with its traceback.
        /// Returns null, the one result, or object[] for several.</summary>
        public object call(params object[] args)
        {
            push(state);
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
                LuaObject.pushValue(state, args[i]);
            return LuaObject.call(state, n);
        }
    }

    /// <summary>checkDelegate (inherited from LuaObject) turns a Lua function into a delegate of
    /// any type the wrappers ask for.</summary>
    public class LuaDelegation : LuaObject
    {
    }
}
