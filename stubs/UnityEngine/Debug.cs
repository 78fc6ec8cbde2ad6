// Stand-in for the Unity engine: Debug (log to standard output, raising Application.logMessageReceived).
using System;
using System.Text;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Debug
    {
        static readonly object s_Lock = new object();
        [ThreadStatic] static bool s_InCallback;

        public static void Log(object message)
        {
            Write(LogType.Log, ToText(message), null);
        }

        /// <summary>
        /// The context object is dropped here and in the other context overloads, unlike Unity,
        /// which ties the console entry to that object and highlights it when the entry is
        /// selected.
        /// </summary>
        public static void Log(object message, Object context)
        {
            Write(LogType.Log, ToText(message), null);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, ToText(message), null);
        }

        public static void LogWarning(object message, Object context)
        {
            Write(LogType.Warning, ToText(message), null);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, ToText(message), new System.Diagnostics.StackTrace(1, true).ToString());
        }

        public static void LogError(object message, Object context)
        {
            Write(LogType.Error, ToText(message), new System.Diagnostics.StackTrace(1, true).ToString());
        }

        public static void LogException(Exception exception)
        {
            LogException(exception, null);
        }

        public static void LogException(Exception exception, Object context)
        {
            if (exception == null)
                return;
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, ScriptFrames(exception.StackTrace));
        }

        // Leaves out the reflection frames through which the loop calls scripts.
        static string ScriptFrames(string stackTrace)
        {
            if (string.IsNullOrEmpty(stackTrace))
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (string line in stackTrace.Split('\n'))
            {
                string t = line.TrimEnd('\r');
                if (t.Contains("System.Reflection.RuntimeMethodInfo") || t.Contains("System.Reflection.MethodBase.Invoke"))
                    continue;
                if (sb.Length > 0)
                    sb.Append('\n');
                sb.Append(t);
            }
            return sb.ToString();
        }

        /// <summary>Pauses the editor in Unity; a player (and this stand-in) goes on.</summary>
        public static void Break()
        {
        }

        static string ToText(object message)
        {
            if (message == null)
                return "Null";
            Object o = message as Object;
            if (!ReferenceEquals(o, null) && o.m_Destroyed)
                return "null";
            return message.ToString();
        }

        static void Write(LogType type, string text, string stackTrace)
        {
            string line;
            switch (type)
            {
                case LogType.Warning:
                    line = "[Warning] " + text;
                    break;
                case LogType.Error:
                case LogType.Assert:
                    line = "[Error] " + text;
                    break;
                case LogType.Exception:
                    line = "[Exception] " + text + Environment.NewLine + stackTrace;
                    break;
                default:
                    line = text;
                    break;
            }
            lock (s_Lock)
                Console.Out.WriteLine(line);
            if (s_InCallback)
                return;
            s_InCallback = true;
            try
            {
                Application.RaiseLogMessage(text, stackTrace ?? string.Empty, type);
            }
            catch (Exception e)
            {
                lock (s_Lock)
                    Console.Error.WriteLine("[Exception] in a log handler: " + e);
            }
            finally
            {
                s_InCallback = false;
            }
        }
    }
}

// NetEngine imports UnityEngine.Assertions without calling it; a namespace exists in an assembly only through a type.
namespace UnityEngine.Assertions
{
    public class AssertionException : System.Exception
    {
        public AssertionException(string message, string userMessage) : base(message + (userMessage == null ? "" : "\n" + userMessage))
        {
        }
    }
}
