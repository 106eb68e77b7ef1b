/*
 * Fires one rocket, or a fan of three, toward the cursor on each left click once the reload delay
 * has passed and play is running. Fast reload and triple fire are timed upgrades that share one
 * timer. CheckEffectTime turns both off when that timer runs out, and it runs at the start of
 * every Update.
 */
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
        // oldWaitTime keeps the base delay, and Update derives waitTime from it each frame, so
        // values written to waitTime directly are overwritten; for example, 1.3 becomes 0.65 while
        // fast rockets are on.
        oldWaitTime = waitTime;
    }

    public void Update()
    {
        CheckEffectTime();
        // Fast rockets reload in half the time.
        waitTime = fastProjectile ? oldWaitTime / 2 : oldWaitTime;
        bool gameOver = ((ClassicCounter)classicCounter).gameOver || counter.gameOver;

        if (Input.GetMouseButtonDown(0) && !gameOver && !Manager.gamePaused && (Time.time - m_TimeStamp) >= waitTime)
        {
            m_TimeStamp = Time.time;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // Without a raycast hit, the rocket aims at a point 100 units along the ray.
            Vector3 targetPoint = ray.GetPoint(100);
            if (Physics.Raycast(ray, out hit))
                targetPoint = hit.point;
            var targetDir = (targetPoint - transform.position).normalized;

            // Triple rockets start side by side, the outer two turned 10 degrees outward.
            int spread = useTrippleProjectile ? 1 : 0;
            // With triple fire, i runs -1, 0, 1, giving local x offsets of -1, 0 and 1 and turns
            // of -10, 0 and 10 degrees about world up; without it, only i = 0 fires.
            for (int i = -spread; i <= spread; i++)
            {
                var dir = Quaternion.AngleAxis(i * 10, Vector3.up) * targetDir;
                GameObject rocket = Instantiate(projectile, transform.TransformPoint(new Vector3(i, 0, 0)), Quaternion.FromToRotation(Vector3.forward, dir)) as GameObject;
                rocket.rigidbody.velocity = dir * speed;
                Destroy(rocket, autoDestroySeconds);
            }
        }
    }

    public void OnGUI()
    {
    }

    public void SetFastProjectile(bool setting)
    {
        fastProjectile = setting;
    }

    public void SetTrippleProjectile(bool setting)
    {
        useTrippleProjectile = setting;
    }

    public void CheckEffectTime()
    {
        // The window restarts every upgradeEffectTime seconds whether or not an upgrade is active,
        // so an upgrade switched on without ResetEffectTime ends at the next boundary, possibly
        // sooner than a full period.
        if ((Time.time - m_TimeStamp2) >= upgradeEffectTime)
        {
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

    public void ResetEffectTime()
    {
        // Restarts the shared window, giving any active upgrades a full upgradeEffectTime from
        // now.
        m_TimeStamp2 = Time.time;
    }


}
