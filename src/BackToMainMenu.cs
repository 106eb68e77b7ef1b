/// <summary>
/// Loads the "Menus" scene on any frame in which the Escape key is released.
/// </summary>
[System.Serializable]
public class BackToMainMenu : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("Menus");
		}
	}
	
	public virtual void Main()
	{}
}
