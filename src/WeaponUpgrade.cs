/// <summary>
/// The pickup removes itself after 20 seconds. When an object tagged "Projectile" hits it, it turns
/// on fast or triple projectiles in LaunchProjectileMouse, resets that component's effect timer and
/// destroys itself. Its Destroy method lets a spawner remove it by message.
/// </summary>
[System.Serializable]
public enum UpgradeType
  {
    Speed,
    Tripple,
  }

[System.Serializable]
public class WeaponUpgrade : UnityEngine.MonoBehaviour
  {
    public UpgradeType upgradeType = UpgradeType.Speed;
    private object upgradeManager;

    public WeaponUpgrade()
      {
      }

    public void Start()
      {
        // The LaunchProjectileMouse lookup happens once, in Start, and the late-bound calls below
        // reuse it.
        upgradeManager = UnityEngine.Object.FindObjectOfType(typeof(LaunchProjectileMouse));
        UnityEngine.Object.Destroy(gameObject, 20);
      }

    public void OnCollisionEnter(UnityEngine.Collision collision)
      {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
            Boo.Lang.Runtime.RuntimeServices.GetProperty(collision.gameObject, "tag"), "Projectile"))
          {
            if (upgradeType == UpgradeType.Speed)
              {
                UnityScript.Lang.UnityRuntimeServices.Invoke(upgradeManager, "SetFastProjectile", new object[] { true }, typeof(UnityEngine.MonoBehaviour));
              }
            else
              if (upgradeType == UpgradeType.Tripple)
              {
                UnityScript.Lang.UnityRuntimeServices.Invoke(upgradeManager, "SetTrippleProjectile", new object[] { true }, typeof(UnityEngine.MonoBehaviour));
              }

            // The effect timer is reset for either upgrade type, so a new pickup extends the
            // active effect.
            UnityScript.Lang.UnityRuntimeServices.Invoke(upgradeManager, "ResetEffectTime", new object[0], typeof(UnityEngine.MonoBehaviour));
            UnityEngine.Object.Destroy(gameObject);
          }
      }

    public void Destroy()
      {
        UnityEngine.Object.Destroy(gameObject);
      }

    public void Main()
      {
      }
  }
