/// <summary>
/// Every waitTime seconds, a random prefab from upgrades is spawned at this object's pose. Any
/// earlier pickup below this object is removed by broadcasting Destroy. The new pickup is then
/// parented to this object so that the next broadcast reaches it.
/// </summary>
[System.Serializable]
public class WeaponsUpgradesSpawn : UnityEngine.MonoBehaviour
  {
    public UnityEngine.GameObject[] upgrades;
    public float waitTime = 20f;
    private int lastUpgrade;
    private float m_TimeStamp;
    private object upgradeChoice;

    public WeaponsUpgradesSpawn()
      {
        // The timestamp is taken at construction, so the first spawn comes waitTime seconds after
        // that.
        m_TimeStamp = UnityEngine.Time.time;
      }

    public void Update()
      {
        if (!(UnityEngine.Time.time - m_TimeStamp < waitTime))
          {
            m_TimeStamp = UnityEngine.Time.time;
            upgradeChoice = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(upgrades));
            object upgrade;
            upgrade = UnityEngine.Object.Instantiate(upgrades[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(upgrades,
                        Boo.Lang.Runtime.RuntimeServices.UnboxInt32(upgradeChoice))], transform.position, transform.rotation);
            // The broadcast runs before the new pickup is parented, so only older pickups receive
            // Destroy.
            BroadcastMessage("Destroy", UnityEngine.SendMessageOptions.DontRequireReceiver);
            object upgradeTransform = Boo.Lang.Runtime.RuntimeServices.GetProperty(upgrade, "transform");
            Boo.Lang.Runtime.RuntimeServices.SetProperty(upgradeTransform, "parent", transform);
            UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(
                new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[1] {
                  new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(upgrade, "transform", upgradeTransform)
                }
             );
          }
      }

    public void Main()
      {
      }
  }
