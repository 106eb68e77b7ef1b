/// <summary>
/// Turret fires rockets after a target is set through FireAtPos, which TurretTrigger sends when a
/// vehicle enters its trigger. It fires at most once per reloadTime, and after 15 shots it fires a
/// pair side by side. Each rocket ignores collisions with the turret and with every "Parts"
/// collider, and is parented to the turret. Touching "Static Stuff" pins the turret where it is.
/// Touching a Tank, Boss Tank or Supply Truck spawns explosionPrefab and destroys the turret.
/// </summary>
[System.Serializable]
public enum RotationAxes
  {
    MouseXAndY,
    MouseX,
    MouseY,
  }

[System.Serializable]
public class Turret : UnityEngine.MonoBehaviour
  {
    public UnityEngine.GameObject rocketPrefab;
    public UnityEngine.GameObject explosionPrefab;
    public float reloadTime = 2.0F;
    /// <summary>
    /// Time of the last shot, measured against reloadTime in Update.
    /// </summary>
    private float m_TimeStamp;
    private float m_TimeStamp2;
    /// <summary>
    /// Boxed base reload time, copied from reloadTime in Start and restored into reloadTime after
    /// each shot.
    /// </summary>
    private object origReloadTime;
    private bool canFire;
    private int numReloads;
    private bool reducedReloadTime;
    /// <summary>
    /// Zero means not pinned, so a pin at exactly the world origin would act as no pin.
    /// </summary>
    private UnityEngine.Vector3 stayPoint;
    /// <summary>
    /// Zero means no pending target; Update only tests and clears it, and the rocket takes the
    /// turret's rotation.
    /// </summary>
    private UnityEngine.Vector3 targetPos;
    private bool fireTwoRockets;

    public float range = 3;

    public Turret()
      {
        m_TimeStamp = UnityEngine.Time.time;
        m_TimeStamp2 = UnityEngine.Time.time;
        canFire = false;
        numReloads = 0;
        reducedReloadTime = false;
        fireTwoRockets = false;
      }

    public void Start()
      {
        origReloadTime = reloadTime;
      }

    public void Update()
      {
        // Writing stayPoint back every frame holds the turret in place after it has landed.
        if (stayPoint != UnityEngine.Vector3.zero)
          {
            transform.position = stayPoint;
          }

        // A shot needs at least reloadTime since the last one and a pending target. With
        // reloadTime 2 and a last shot at 10.0, it waits at 11.9 and fires at 12.0.
        if (!(UnityEngine.Time.time - m_TimeStamp < reloadTime))
          if (targetPos != UnityEngine.Vector3.zero)
            {
              targetPos = UnityEngine.Vector3.zero;
              m_TimeStamp = UnityEngine.Time.time;
              reloadTime = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(origReloadTime);
              // numReloads counts shots and is never reset.
              numReloads = checked(numReloads + 1);
              object rocket;
              // The first rocket spawns 0.7 units left of the turret and 1 unit up; a second one
              // spawns 0.7 units right.
              rocket = UnityEngine.Object.Instantiate(rocketPrefab, new UnityEngine.Vector3(transform.position.x - 0.7F, transform.position.y + 1,
                            transform.position.z), transform.rotation);
              if (fireTwoRockets)
                {
                  object secondRocket;
                  secondRocket = UnityEngine.Object.Instantiate(rocketPrefab, new UnityEngine.Vector3(transform.position.x + 0.7F, transform.position.y + 1,
                                transform.position.z), transform.rotation);
                  UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                            Boo.Lang.Runtime.RuntimeServices.GetProperty(secondRocket, "collider"), typeof(UnityEngine.Collider)),
                            (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                            collider, typeof(UnityEngine.Collider)));
                }

              UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                        Boo.Lang.Runtime.RuntimeServices.GetProperty(rocket, "collider"), typeof(UnityEngine.Collider)),
                        (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                        collider, typeof(UnityEngine.Collider)));
              int partIndex;
              UnityEngine.GameObject[] parts;
              int partCount;
              object rocketTransform = Boo.Lang.Runtime.RuntimeServices.GetProperty(rocket, "transform");
              // Parenting to the turret needs the same write-back as a value-type change through
              // the late-bound transform.
              Boo.Lang.Runtime.RuntimeServices.SetProperty(rocketTransform, "parent", transform);
              UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(
                new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[1] {
                  new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(rocket, "transform", rocketTransform)
                  }
              );
              partIndex = 0;
              parts = UnityEngine.GameObject.FindGameObjectsWithTag("Parts");
              for (partCount = parts.Length; partIndex < partCount; partIndex = checked(partIndex + 1))
                if (Boo.Lang.Runtime.RuntimeServices.ToBool(parts[partIndex].collider))
                {
                  UnityEngine.Physics.IgnoreCollision((UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                            Boo.Lang.Runtime.RuntimeServices.GetProperty(rocket, "collider"), typeof(UnityEngine.Collider)),
                            (UnityEngine.Collider)Boo.Lang.Runtime.RuntimeServices.Coerce(
                            parts[partIndex].gameObject.collider, typeof(UnityEngine.Collider)));
                }
            }

        // From the 15th shot on, fireTwoRockets stays true for the life of the turret.
        if (!(numReloads < 15))
          {
            fireTwoRockets = true;
          }
      }

    public void OnCollisionEnter(object hitMe)
      {
        // Records where the turret touched "Static Stuff" so that Update keeps it there.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
            Boo.Lang.Runtime.RuntimeServices.GetProperty(
            Boo.Lang.Runtime.RuntimeServices.GetProperty(hitMe, "gameObject"), "tag"), "Static Stuff"))
          {
            stayPoint = transform.position;
          }

        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
                Boo.Lang.Runtime.RuntimeServices.GetProperty(
                Boo.Lang.Runtime.RuntimeServices.GetProperty(hitMe, "gameObject"), "tag"), "Tank")
                || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
                Boo.Lang.Runtime.RuntimeServices.GetProperty(
                Boo.Lang.Runtime.RuntimeServices.GetProperty(hitMe, "gameObject"), "tag"), "Boss Tank")
                || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
                Boo.Lang.Runtime.RuntimeServices.GetProperty(
                Boo.Lang.Runtime.RuntimeServices.GetProperty(hitMe, "gameObject"), "tag"), "Supply Truck"))
          {
            // The explosion is spawned at the turret's pose before the turret itself is destroyed.
            UnityEngine.Object.Instantiate(explosionPrefab, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
          }
      }

    /// <summary>
    /// Works only once. It lowers both the stored base and the current reloadTime by 0.5, so the
    /// restore after each shot keeps the reduction; for example, 2.0 becomes 1.5.
    /// </summary>
    public void ReduceReloadTime()
      {
        if (!reducedReloadTime)
          {
            origReloadTime = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", origReloadTime, 0.5F);
            reducedReloadTime = true;
            reloadTime -= 0.5F;
          }
      }

    /// <summary>
    /// Only stores the target; the shot happens in a later Update once reloading is done.
    /// </summary>
    public void FireAtPos(UnityEngine.Vector3 pos)
      {
        targetPos = pos;
      }

    public void Main()
      {
      }
  }
