/// <summary>
/// After ResetSpawn, each frame picks a random child spot and asks its TurretPosChecker whether a
/// turret is already there. If not, it instantiates turretGameObject at that spot, parented to this
/// object. Spawning stops after a success or after as many frames as there are children, until the
/// next ResetSpawn.
/// </summary>
[System.Serializable]
public class TurretSpawn : UnityEngine.MonoBehaviour
  {
    public UnityEngine.Transform[] children;
    public UnityEngine.GameObject turretGameObject;
    public TurretSpawn()
      {
        // Starting true means nothing spawns until ResetSpawn is called.
        hasSpawned = true;
        canSpawn = false;
        spawnTries = 0;
      }
    public bool hasSpawned;
    private bool canSpawn;
    private int spawnTries;

    public void Update()
      {
        // Counts frames and is incremented even while idle; ResetSpawn and a successful spawn set
        // it to 0.
        spawnTries = checked(spawnTries + 1);
        if (!hasSpawned)
          {
            // Giving up does not skip this frame's attempt. With 4 children, the 4th frame sets
            // hasSpawned and still tries one spot.
            if (!(spawnTries < UnityScript.Lang.Extensions.get_length(children)))
              {
                hasSpawned = true;
                spawnTries = 0;
              }

            // The int overload of Random.Range excludes its upper bound, so every child index can
            // be chosen.
            UnityEngine.Transform spot = children[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(children, UnityEngine.Random.Range(0,
                        UnityScript.Lang.Extensions.get_length(children)))];
            object occupied;
            occupied = UnityScript.Lang.UnityRuntimeServices.Invoke(spot.GetComponent(typeof(TurretPosChecker)),
                        "IsActive",
                        new object[0],
                        typeof(UnityEngine.MonoBehaviour));
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(occupied, false))
              {
                object turret;
                turret = UnityEngine.Object.Instantiate(turretGameObject, spot.transform.position, spot.transform.rotation);
                object turretTransform = Boo.Lang.Runtime.RuntimeServices.GetProperty(turret, "transform");
                Boo.Lang.Runtime.RuntimeServices.SetProperty(turretTransform, "parent", transform);
                UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(
                    new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[1] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(turret, "transform", turretTransform) }
               );
                hasSpawned = true;
                spawnTries = 0;
              }
          }
      }

    public void ResetSpawn()
      {
        hasSpawned = false;
        spawnTries = 0;
      }

    public void Main()
      {
      }
  }
