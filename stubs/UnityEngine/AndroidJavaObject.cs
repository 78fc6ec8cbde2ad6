// Stand-in for the Unity engine: AndroidJavaObject and AndroidJavaClass, the bridge to Java on Android. There is no
// Android (or Java) here: a payment on the current activity goes to the billing stand-in (AndroidBilling); any other
// call logs that it was not made and returns a default. A static object field reads as
// a stand-in object, so a call on it is logged the same way.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string m_Name;

        internal AndroidJavaObject(string name, bool unused)
        {
            m_Name = name;
        }

        /// <summary>A payment goes to the billing stand-in; otherwise logs that the Java method was not called.</summary>
        public void Call(string methodName, params object[] args)
        {
            if (AndroidBilling.Call(m_Name, methodName, args))
                return;
            Debug.LogWarning("No Android here: " + m_Name + "." + methodName + "(" + (args != null ? args.Length : 0) + " arguments) was not called.");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, false)
        {
        }

        /// <summary>A stand-in object for an object field (its calls are logged), otherwise the type's default.</summary>
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            Debug.LogWarning("No Android here: " + m_Name + "." + fieldName + " was not read.");
            if (typeof(FieldType) == typeof(AndroidJavaObject))
                return (FieldType)(object)new AndroidJavaObject(m_Name + "." + fieldName, false);
            return default(FieldType);
        }
    }
}
