// Stand-in for UnityScript.Lang.UnityRuntimeServices: late-bound calls that start coroutines, and value-type write-back.
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// As RuntimeServices.Invoke; an IEnumerator returned by a script's method is started as a coroutine on it.
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			object result = RuntimeServices.Invoke(target, name, args);
			if (result is IEnumerator routine && target is MonoBehaviour behaviour && scriptBaseType.IsInstanceOfType(target))
				return behaviour.StartCoroutine_Auto(routine);
			return result;
		}

		// Writes each changed copy back into the member it came from, innermost first, up to the
		// first value that is not a value type (a reference needs no write-back).
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange change in changes)
			{
				if (!(change.Value is ValueType))
					break;
				change.Propagate();
			}
		}

		public abstract class ValueTypeChange
		{
			public object Target;
			public object Value;

			protected ValueTypeChange(object target, object value)
			{
				Target = target;
				Value = value;
			}

			public abstract void Propagate();
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			public string Member;

			public MemberValueTypeChange(object target, string member, object value) : base(target, value)
			{
				Member = member;
			}

			public override void Propagate()
			{
				RuntimeServices.SetProperty(Target, Member, Value);
			}
		}
	}
}
