[System.Serializable]
public class SphereIgnoreCollision : UnityEngine.MonoBehaviour
  {
    /// <summary>
    /// Runs every frame because tagged objects may be spawned or destroyed at any time; each pass
    /// searches the scene for four tags.
    /// </summary>
    public void LateUpdate()
      {
        UnityEngine.GameObject[] found;
        found = UnityEngine.GameObject.FindGameObjectsWithTag("Parts");
        int partIndex = 0;
        UnityEngine.GameObject[] parts = found;
        int partCount;
        // Objects without a collider are skipped, so IgnoreCollision never receives a null
        // collider.
        for (partCount = parts.Length; partIndex < partCount; partIndex = checked(partIndex + 1))
          if (Boo.Lang.Runtime.RuntimeServices.ToBool(parts[partIndex].collider))
          {
            UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    parts[partIndex].collider, typeof(UnityEngine.Collider)), (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    collider, typeof(UnityEngine.Collider)));
          }

        // The same pairing is applied to tanks, supply trucks and boss tanks in turn.
        found = UnityEngine.GameObject.FindGameObjectsWithTag("Tank");
        int tankIndex = 0;
        UnityEngine.GameObject[] tanks = found;
        int tankCount;
        for (tankCount = tanks.Length; tankIndex < tankCount; tankIndex = checked(tankIndex + 1))
          if (Boo.Lang.Runtime.RuntimeServices.ToBool(tanks[tankIndex].collider))
          {
            UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    tanks[tankIndex].collider, typeof(UnityEngine.Collider)), (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    collider, typeof(UnityEngine.Collider)));
          }

        found = UnityEngine.GameObject.FindGameObjectsWithTag("Supply Truck");
        int truckIndex = 0;
        UnityEngine.GameObject[] trucks = found;
        int truckCount;
        for (truckCount = trucks.Length; truckIndex < truckCount; truckIndex = checked(truckIndex + 1))
          if (Boo.Lang.Runtime.RuntimeServices.ToBool(trucks[truckIndex].collider))
          {
            UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    trucks[truckIndex].collider, typeof(UnityEngine.Collider)), (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    collider, typeof(UnityEngine.Collider)));
          }

        found = UnityEngine.GameObject.FindGameObjectsWithTag("Boss Tank");
        int bossIndex = 0;
        UnityEngine.GameObject[] bossTanks = found;
        for (int bossCount = bossTanks.Length; bossIndex < bossCount; bossIndex = checked(bossIndex + 1))
          if (Boo.Lang.Runtime.RuntimeServices.ToBool(bossTanks[bossIndex].collider))
          {
            UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    bossTanks[bossIndex].collider, typeof(UnityEngine.Collider)), (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    collider, typeof(UnityEngine.Collider)));
          }
      }

    public void Main()
      {
      }
  }
