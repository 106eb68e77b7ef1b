// Stand-in for Boo.Lang.Runtime.RuntimeServices: the late-bound member access, calls, operators and conversions of converted UnityScript, by reflection.
using System;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			MemberInfo member = FindMember(target, name);
			object instance = target is Type ? null : target;
			if (member is FieldInfo field)
				return field.GetValue(instance);
			return ((PropertyInfo)member).GetGetMethod().Invoke(instance, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		public static void SetProperty(object target, string name, object value)
		{
			MemberInfo member = FindMember(target, name);
			object instance = target is Type ? null : target;
			if (member is FieldInfo field)
				field.SetValue(instance, Coerce(value, field.FieldType));
			else if (((PropertyInfo)member).GetSetMethod() is MethodInfo setter)
				setter.Invoke(instance, BindingFlags.DoNotWrapExceptions, null, new[] { Coerce(value, ((PropertyInfo)member).PropertyType) }, null);
			else
				throw new MissingMemberException(member.DeclaringType.FullName, name + " (read-only)");
		}

		// A Type target reaches that type's statics; any other target its own public members, statics included.
		static MemberInfo FindMember(object target, string name)
		{
			Type type = target as Type;
			BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly;
			if (type == null)
			{
				type = target.GetType();
				flags |= BindingFlags.Instance;
			}
			for (Type t = type; t != null; t = t.BaseType)
				foreach (MemberInfo member in t.GetMember(name, MemberTypes.Field | MemberTypes.Property, flags))
					if (!(member is PropertyInfo property) || property.GetIndexParameters().Length == 0)
						return member;
			throw new MissingMemberException(type.FullName, name);
		}

		public static object Invoke(object target, string name, object[] args)
		{
			Type type = target as Type;
			BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
			if (type == null)
			{
				type = target.GetType();
				flags |= BindingFlags.Instance;
			}
			return Call(type.GetMethods(flags).Where(m => m.Name == name), target is Type ? null : target, args, type.FullName + "." + name);
		}

		// Calls the candidate that fits the arguments' run-time types best: exact types, then
		// reference conversions, then object, then number conversions; a params array expanded last.
		static object Call(System.Collections.Generic.IEnumerable<MethodInfo> candidates, object instance, object[] args, string what)
		{
			MethodInfo best = null;
			bool bestExpanded = false;
			int bestCost = int.MaxValue;
			foreach (MethodInfo method in candidates)
			{
				if (method.ContainsGenericParameters)
					continue;
				ParameterInfo[] parameters = method.GetParameters();
				foreach (bool expanded in new[] { false, true })
				{
					int cost = Cost(parameters, args, expanded);
					if (cost >= 0 && cost < bestCost)
					{
						best = method;
						bestExpanded = expanded;
						bestCost = cost;
					}
				}
			}
			if (best == null)
				throw new MissingMethodException("No " + what + " takes (" + string.Join(", ", args.Select(a => a == null ? "null" : a.GetType().Name)) + ")");
			ParameterInfo[] ps = best.GetParameters();
			object[] callArgs = new object[ps.Length];
			int fixedCount = bestExpanded ? ps.Length - 1 : ps.Length;
			for (int i = 0; i < fixedCount; i++)
				callArgs[i] = Coerce(args[i], ps[i].ParameterType);
			if (bestExpanded)
			{
				Type element = ps[fixedCount].ParameterType.GetElementType();
				Array rest = Array.CreateInstance(element, args.Length - fixedCount);
				for (int i = fixedCount; i < args.Length; i++)
					rest.SetValue(Coerce(args[i], element), i - fixedCount);
				callArgs[fixedCount] = rest;
			}
			return best.Invoke(best.IsStatic ? null : instance, BindingFlags.DoNotWrapExceptions, null, callArgs, null);
		}

		static int Cost(ParameterInfo[] parameters, object[] args, bool expanded)
		{
			int fixedCount = parameters.Length;
			Type element = null;
			if (expanded)
			{
				if (fixedCount == 0 || !parameters[fixedCount - 1].IsDefined(typeof(ParamArrayAttribute)))
					return -1;
				element = parameters[--fixedCount].ParameterType.GetElementType();
				if (args.Length < fixedCount)
					return -1;
			}
			else if (args.Length != fixedCount)
				return -1;
			int total = expanded ? 1 : 0;
			for (int i = 0; i < args.Length; i++)
			{
				int cost = Cost(i < fixedCount ? parameters[i].ParameterType : element, args[i]);
				if (cost < 0)
					return -1;
				total += cost;
			}
			return total;
		}

		static int Cost(Type parameter, object arg)
		{
			if (arg == null)
				return !parameter.IsValueType || Nullable.GetUnderlyingType(parameter) != null ? 1 : -1;
			Type type = arg.GetType();
			if (type == parameter)
				return 0;
			if (parameter.IsAssignableFrom(type))
				return parameter == typeof(object) ? 2 : 1;
			return IsNumber(type) && IsNumber(parameter) ? 3 : -1;
		}

		static bool IsNumber(Type type)
		{
			TypeCode code = Type.GetTypeCode(type);
			return !type.IsEnum && code >= TypeCode.SByte && code <= TypeCode.Double;
		}

		static bool IsNumber(object value)
		{
			return value != null && IsNumber(value.GetType());
		}

		public static object InvokeBinaryOperator(string name, object lhs, object rhs)
		{
			if (name == "op_Addition" && (lhs is string || rhs is string))
				return string.Concat(lhs, rhs);
			object result = IsNumber(lhs) && IsNumber(rhs) ? Numbers(name, lhs, rhs) : null;
			if (result != null)
				return result;
			var operators = new[] { lhs, rhs }.Where(o => o != null).SelectMany(o => o.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static)).Where(m => m.Name == name);
			return Call(operators, null, new[] { lhs, rhs }, name);
		}

		// Both numbers promoted to the wider of double, float, long and int.
		static object Numbers(string name, object lhs, object rhs)
		{
			TypeCode a = Type.GetTypeCode(lhs.GetType()), b = Type.GetTypeCode(rhs.GetType());
			if (a == TypeCode.Double || b == TypeCode.Double)
				return Apply(name, Convert.ToDouble(lhs), Convert.ToDouble(rhs));
			if (a == TypeCode.Single || b == TypeCode.Single)
				return Apply(name, Convert.ToSingle(lhs), Convert.ToSingle(rhs));
			if (a >= TypeCode.UInt32 || b >= TypeCode.UInt32)
				return Apply(name, Convert.ToInt64(lhs), Convert.ToInt64(rhs));
			return Apply(name, Convert.ToInt32(lhs), Convert.ToInt32(rhs));
		}

		/// <summary>
		/// Only these six operators are computed here. Any other, such as op_Multiply or
		/// op_GreaterThan, gives null, and InvokeBinaryOperator then searches the operands' own
		/// public static methods of that name, whereas Boo's runtime computes those operators for
		/// numbers itself.
		/// </summary>
		static object Apply<T>(string name, T a, T b) where T : INumber<T>
		{
			switch (name)
			{
				case "op_Addition": return a + b;
				case "op_Subtraction": return a - b;
				case "op_Division": return a / b;
				case "op_LessThan": return a < b;
				case "op_LessThanOrEqual": return a <= b;
				case "op_Equality": return a == b;
			}
			return null;
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static object Coerce(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
				return value;
			if (IsNumber(value) && IsNumber(type))
				return Convert.ChangeType(value, type);
			// Only null, a value already of the type, or a number going to another number type
			// gets through; anything else throws here, whereas Boo's own coercion also tries the
			// types' implicit conversion operators.
			throw new InvalidCastException("Cannot coerce " + value.GetType().FullName + " to " + type.FullName);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if ((lhs == null || lhs is UnityEngine.Object) && (rhs == null || rhs is UnityEngine.Object))
				return (UnityEngine.Object)lhs == (UnityEngine.Object)rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return (bool)Numbers("op_Equality", lhs, rhs);
			return Equals(lhs, rhs);
		}

		public static bool ToBool(object value)
		{
			switch (value)
			{
				case null: return false;
				case bool b: return b;
				case string s: return s.Length != 0;
				case UnityEngine.Object o: return o;
			}
			return !IsNumber(value) || Convert.ToDouble(value) != 0;
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}

		public static bool UnboxBoolean(object value)
		{
			return Convert.ToBoolean(value);
		}

		// An array element, or the default indexer ("" as name) of any other target.
		public static object GetSlice(object target, string name, object[] args)
		{
			if (name.Length != 0)
				target = GetProperty(target, name);
			if (target is Array array)
				return array.GetValue(args.Select(UnboxInt32).ToArray());
			string indexer = target.GetType().GetCustomAttribute<DefaultMemberAttribute>()?.MemberName ?? "Item";
			var getters = target.GetType().GetProperties().Where(p => p.Name == indexer && p.GetIndexParameters().Length != 0).Select(p => p.GetGetMethod());
			return Call(getters, target, args, target.GetType().FullName + "[]");
		}

		public static int NormalizeArrayIndex(Array array, int index)
		{
			return index < 0 ? index + array.Length : index;
		}
	}
}
