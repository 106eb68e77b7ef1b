/*
 * Counts explosions within fixed windows of bonusTime seconds and passes the running count to the
 * scene's Counter as its score multiplier. When a window ends, Update resets both the count and
 * the multiplier.
 */
using UnityScript.Lang;

[System.Serializable]
public class ExplosionMeter : UnityEngine.MonoBehaviour
{
	private float m_TimeStamp = UnityEngine.Time.time;

	public float bonusTime = 3f;

	public int explosions = 0;

	private object counter;

	public virtual void Start()
	{
		counter = UnityEngine.Object.FindObjectOfType(typeof(Counter));
	}

	public virtual void Update()
	{
		float currentTime = UnityEngine.Time.time;
		// The window is timed from m_TimeStamp, not from the last explosion, so calling
		// AddExplosion does not extend it.
		if (!(currentTime - m_TimeStamp < bonusTime))
		{
			m_TimeStamp = UnityEngine.Time.time;
			explosions = 0;
			UnityRuntimeServices.Invoke(counter, "ResetMultiplier", new object[]{}, typeof(UnityEngine.MonoBehaviour));
		}
	}

	public virtual void AddExplosion()
	{
		explosions = checked(explosions + 1);
		UnityRuntimeServices.Invoke(counter, "ScoreMultiplier", new object[]{explosions}, typeof(UnityEngine.MonoBehaviour));
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{}
}
