/// <summary>
/// Every LateUpdate, this object's collider is set to ignore collisions with the collider of each
/// object tagged "Parts", "Tank", "Supply Truck" or "Boss Tank". Running every frame also covers
/// objects that appear after the first pass. Each tag is found and handled by the same loop
/// pattern.
/// </summary>
[System.Serializable]
public class SphereIgnoreCollision : UnityEngine.MonoBehaviour
  {
    public void LateUpdate()
      {
        // All four tag searches run again each frame, so the cost grows with the number of tagged
        // objects.
        UnityEngine.GameObject[] parts = UnityEngine.GameObject.FindGameObjectsWithTag("Parts");
        int partIndex = 0;
        int partCount;
        // checked makes an index overflow throw rather than wrap, though the array length keeps it
        // far below that limit.
        for (partCount = parts.Length; partIndex < partCount; partIndex = checked(partIndex + 1))
          if (Boo.Lang.Runtime.RuntimeServices.ToBool(parts[partIndex].collider))
          {
            // Objects without a collider are skipped by the test above, because IgnoreCollision
            // needs two colliders.
            UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    parts[partIndex].collider, typeof(UnityEngine.Collider)), (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    collider, typeof(UnityEngine.Collider)));
          }

        // Same as the Parts loop, for tanks.
        UnityEngine.GameObject[] tanks = UnityEngine.GameObject.FindGameObjectsWithTag("Tank");
        int tankIndex = 0;
        int tankCount;
        for (tankCount = tanks.Length; tankIndex < tankCount; tankIndex = checked(tankIndex + 1))
          if (Boo.Lang.Runtime.RuntimeServices.ToBool(tanks[tankIndex].collider))
          {
            UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    tanks[tankIndex].collider, typeof(UnityEngine.Collider)), (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    collider, typeof(UnityEngine.Collider)));
          }

        // Same pattern for supply trucks.
        UnityEngine.GameObject[] trucks = UnityEngine.GameObject.FindGameObjectsWithTag("Supply Truck");
        int truckIndex = 0;
        int truckCount;
        for (truckCount = trucks.Length; truckIndex < truckCount; truckIndex = checked(truckIndex + 1))
          if (Boo.Lang.Runtime.RuntimeServices.ToBool(trucks[truckIndex].collider))
          {
            UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    trucks[truckIndex].collider, typeof(UnityEngine.Collider)), (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                    collider, typeof(UnityEngine.Collider)));
          }

        // Same pattern for boss tanks.
        UnityEngine.GameObject[] bossTanks = UnityEngine.GameObject.FindGameObjectsWithTag("Boss Tank");
        int bossIndex = 0;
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
