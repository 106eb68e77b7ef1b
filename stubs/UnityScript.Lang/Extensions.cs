// Stand-in for UnityScript.Lang.Extensions: the `length` UnityScript gives every array.
namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(System.Array array)
		{
			return array.Length;
		}
	}
}
