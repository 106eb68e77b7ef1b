/*
 * Shows a fixed title label, 300 pixels wide and centred horizontally at y 200, then loads the
 * "Menus" scene after waitTime seconds.
 */
using System.Collections;

[System.Serializable]
public class Signature : UnityEngine.MonoBehaviour
{
    public float waitTime = 3.5f;

    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(waitTime);
        UnityEngine.Application.LoadLevel("Menus");
        yield break;
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.Label(new UnityEngine.Rect(checked(UnityEngine.Screen.width - 300) / 2, 200, 300, 100), "Open Fire Gold: Signature Edition");

    }

    public virtual void Main()
    {}
}
