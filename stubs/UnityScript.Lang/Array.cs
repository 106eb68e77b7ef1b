// Stand-in for UnityScript.Lang.Array: UnityScript's growable list of anything.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length
		{
			get { return items.Count; }
		}

		/// <summary>
		/// Read-only here; UnityScript's Array indexer also sets.
		/// </summary>
		public object this[int index]
		{
			get { return items[index]; }
		}

		public void Add(object value)
		{
			items.Add(value);
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}
	}
}
