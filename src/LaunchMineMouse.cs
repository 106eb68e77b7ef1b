/*
 * Fires a mine toward the point under the mouse cursor when the right mouse button is pressed or
 * Jump is released. It only fires while neither counter reports game over, the game is unpaused
 * and the cooldown has passed. Ammunition comes from the classic counter in classic mode and from
 * the regular counter otherwise.
 */
using UnityEngine;

[System.Serializable]
public class LaunchMineMouse : MonoBehaviour
{
	public GameObject mine;
	public float waitTime = 0.5f;
	public float m_TimeStamp = Time.time;
	public int speed = 25;

	private Counter counter;
	private ClassicCounter classicCounter;

	public void Start()
	{
		counter = FindObjectOfType(typeof(Counter)) as Counter;
		classicCounter = FindObjectOfType(typeof(ClassicCounter)) as ClassicCounter;
	}
	
	public void Update()
	{
		bool jumpButton = Input.GetButtonUp("Jump");
		bool rightMouseButton = Input.GetMouseButtonDown(1);
		Ray ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		Vector3 targetPoint = new Vector3();
		// If the ray hits nothing, targetPoint stays at the world origin, so the mine is aimed
		// there.
		if(Physics.Raycast(ray, out hit))
			targetPoint = hit.point;
		var targetDir = targetPoint - transform.position;
		
		bool gameOver = false;
		
		if(classicCounter.gameOver == true || counter.gameOver == true)
			gameOver = true;
		
		if((rightMouseButton) || (jumpButton))
		{
			if((gameOver == false) && (Manager.gamePaused == false) && ((Time.time - m_TimeStamp) >= waitTime))
			{
				// The cooldown restarts on every accepted press, even when no mine is left to
				// fire.
				m_TimeStamp = Time.time;
				
				if(counter.classicMode == true)
				{
					if(classicCounter.mines > 0)
					{
						classicCounter.RemoveMine();
						GameObject newMine = Instantiate(mine, transform.position, Quaternion.FromToRotation(Vector3.forward, targetDir)) as GameObject;
						newMine.rigidbody.velocity = targetDir.normalized * speed;
					}
				}
				else
				{
					// Outside classic mode, mines only launch from wave 3 onward.
					if((counter.wave > 2) && (counter.mines > 0))
					{
						counter.RemoveMine();
						GameObject newMine = Instantiate(mine, transform.position, Quaternion.FromToRotation(Vector3.forward, targetDir)) as GameObject;
						newMine.rigidbody.velocity = targetDir.normalized * speed;
					}
				}
			}
		}
	}
}
