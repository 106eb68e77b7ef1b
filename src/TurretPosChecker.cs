/// <summary>
/// Casts a ray up to 300 units along this object's local down direction and returns true only when
/// the first thing hit is tagged "Turret"; a miss or any other tag gives false.
/// </summary>
[System.Serializable]
public class TurretPosChecker : UnityEngine.MonoBehaviour
  {
    public bool IsActive()
      {
        UnityEngine.RaycastHit hit;
        hit = default(UnityEngine.RaycastHit);
        UnityEngine.Vector3 down = transform.TransformDirection((-UnityEngine.Vector3.up));
        bool isActive = default(bool);
        if (UnityEngine.Physics.Raycast(transform.position, down, out hit, 300))
          {
            if (hit.transform.gameObject.tag == "Turret")
              {
                isActive = true;
              }
            else
              {
                isActive = false;
              }
          }

        return isActive;
      }

    public void Main()
      {
      }
  }
