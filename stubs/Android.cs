// Stand-in for the Java side of the Android build (the ad, sign-in, rank, log and billing SDKs): a device and
// outside services, not rebuilt. Each call prints one line (class, method, arguments) and returns the default value.
// The billing SDK answers unpaid: a frame after each pay call, as its own dialog would, it sends the game's Java
// receiver a failed result; only a test's own call (AnswerPay) may send another answer.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		const string BillingClass = "com.dorteza.PaymentSdkV2.PaymentJoy";
		// The object and method that the Java SDK is built to call back, as UnityPlayer.UnitySendMessage does.
		const string Receiver = "JavaInterface", ReceiverMethod = "OnPayResult";
		internal static List<object[]> pendingPays = new List<object[]>();
		readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void CallStatic(string methodName, params object[] args)
		{
			Console.WriteLine("[Java] " + className + "." + methodName + "(" + string.Join(", ", Array.ConvertAll(args, a => a == null ? "null" : a.ToString())) + ")");
			if (className == BillingClass && (methodName == "pay" || methodName == "largePay"))
			{
				object[] pay = { args[0] };
				pendingPays.Add(pay);
				Engine.nextFrame.Add(() => { if (pendingPays.Remove(pay)) Answer(-1, pay[0]); });
			}
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
			return default(T);
		}

		public T GetStatic<T>(string fieldName)
		{
			Console.WriteLine("[Java] " + className + "." + fieldName);
			return default(T);
		}

		public void Dispose() { }

		/// <summary>For tests only: the billing SDK answers the oldest pay call with this result code now.</summary>
		public static void AnswerPay(int resultCode)
		{
			if (pendingPays.Count == 0) return;
			object[] pay = pendingPays[0];
			pendingPays.RemoveAt(0);
			Answer(resultCode, pay[0]);
		}

		static void Answer(int resultCode, object chargeId)
		{
			GameObject receiver = GameObject.Find(Receiver);
			if (receiver != null) receiver.SendMessage(ReceiverMethod, resultCode + "," + chargeId + ",0");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
