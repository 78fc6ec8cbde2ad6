// Stand-in for the Java side of the game's billing: the Android activity's Pay, ThirdPay and SmsPay (the channel
// SDKs' payment screens). AndroidJavaObject hands it those calls on the current activity. It keeps each order with
// the arguments the code built (order number, pay index, money, role, server, notify address) and answers as the
// Java side does, with UnitySendMessage(Receiver, "onJavaCallBack", result) on a later frame. No payment can be made
// here, so it answers unpaid; only PayNext, a test's own call, makes the next order answer "Success". Nothing
// connects to the notify address.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class AndroidBilling
    {
        public const string Paid = "Success";
        public const string Unpaid = "Cancel";

        /// <summary>One payment the code started: the activity's method and its arguments.</summary>
        public sealed class Order
        {
            public string method;
            public object[] args;
        }

        /// <summary>The scene object the Java side sends its answers to.</summary>
        public static string Receiver = "GameController";
        public static readonly List<Order> Orders = new List<Order>();
        static bool s_PayNext;

        /// <summary>The next order answers paid.</summary>
        public static void PayNext()
        {
            s_PayNext = true;
        }

        /// <summary>Takes a call on the current activity if it is a payment; false otherwise.</summary>
        internal static bool Call(string objectName, string methodName, object[] args)
        {
            if (objectName != "com.unity3d.player.UnityPlayer.currentActivity" || (methodName != "Pay" && methodName != "ThirdPay" && methodName != "SmsPay"))
                return false;
            Orders.Add(new Order { method = methodName, args = args });
            string result = s_PayNext ? Paid : Unpaid;
            s_PayNext = false;
            GameObject receiver = GameObject.Find(Receiver);
            MonoBehaviour script = receiver != null ? receiver.GetComponent<MonoBehaviour>() : null;
            if (script == null)
            {
                Debug.LogError("UnitySendMessage: object " + Receiver + " not found!");
                return true;
            }
            script.StartCoroutine(SendLater(receiver, result));
            return true;
        }

        static IEnumerator SendLater(GameObject receiver, string result)
        {
            yield return null;
            receiver.SendMessage("onJavaCallBack", result);
        }
    }
}
