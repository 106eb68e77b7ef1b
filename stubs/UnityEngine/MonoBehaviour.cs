// Stand-in for UnityEngine.MonoBehaviour: coroutines, delayed calls and print.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			// If Engine.Callback finds neither overload and gives null, the Invoke below throws;
			// Unity instead logs that the coroutine couldn't be started and starts nothing.
			MethodInfo method = Engine.Callback(GetType(), methodName, 1) ?? Engine.Callback(GetType(), methodName, 0);
			object routine = method.Invoke(this, method.GetParameters().Length == 1 ? new object[] { value } : new object[0]);
			return StartCoroutine((IEnumerator)routine);
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Delayed(methodName, time));
		}

		IEnumerator Delayed(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	/// <summary>A running coroutine: its owner, its stack of nested routines and what it waits on.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal object wait;
		internal float resumeAt;
		internal int yieldFrame;
		internal bool done;
	}
}
