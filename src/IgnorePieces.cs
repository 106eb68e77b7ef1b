/// <summary>
/// Adds no behaviour: the component defines only an empty Main.
/// </summary>
[System.Serializable]
public class IgnorePieces : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}
}
