using UnityEngine;

[System.Serializable]
public class LaunchProjectileMouse : MonoBehaviour
{
    public GameObject projectile;
    public GameObject silentProjectile;
    public bool useTrippleProjectile = false;
    public GameObject tankProjectile;
    private GameObject oldProjectile;
    public float waitTime = 1.3f;
    public int speed = 10;
    public float m_TimeStamp = Time.time;

    public string enteredString = string.Empty;
    public bool driveMode = false;
    public int autoDestroySeconds = 5;
    private Counter counter;
    private object classicCounter;
    private object HUD;
    private float m_TimeStamp2 = Time.time;
    public float oldWaitTime;
    public bool fastProjectile = false;
    public bool armageddon = false;
    public bool prinolorBrain = false;
    public float upgradeEffectTime = 5;

    public void Start()
    {
        oldProjectile = projectile;
        counter = FindObjectOfType(typeof(Counter)) as Counter;
        classicCounter = FindObjectOfType(typeof(ClassicCounter));
        HUD = FindObjectOfType(typeof(TipsHUD));
        oldWaitTime = waitTime;
    }

    public void OnGUI()
    {
        var fakeCheats = counter.fakeCheats;
    }

    public void SetFastProjectile(bool setting)
    {
        fastProjectile = setting;
    }

    public void SetTrippleProjectile(bool setting)
    {
        useTrippleProjectile = setting;
    }

    /// <summary>
    /// Ends the fast and triple projectile upgrades once upgradeEffectTime seconds have passed
    /// since the last reset or expiry.
    /// </summary>
    public void CheckEffectTime()
    {
        if ((Time.time - m_TimeStamp2) >= upgradeEffectTime)
        {
            // Restarting the timer here means the next expiry comes a full upgradeEffectTime
            // later, even if no upgrade is active.
            m_TimeStamp2 = Time.time;

            if (fastProjectile == true)
            {
                fastProjectile = false;
            }

            if (useTrippleProjectile == true)
            {
                useTrippleProjectile = false;
            }
        }
    }

    /// <summary>
    /// Call when an upgrade is granted so it lasts the full upgradeEffectTime.
    /// </summary>
    public void ResetEffectTime()
    {
        m_TimeStamp2 = Time.time;
    }


}
