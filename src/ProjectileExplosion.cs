/*
 * Starting the explosion finds the Counter, shakes the camera and collects every collider within
 * explosionRadius of this object. Each hit that has a rigidbody is pushed by an explosion force. A
 * hit tagged "Tank" also scores through the Counter, is sent Burn and is passed to BlowUp. BlowUp
 * strips the tank's movement and physics, lifts it, frees its children and destroys it. If a
 * particle emitter is attached, it emits for explosionTime seconds.
 */
using System.Collections;

[System.Serializable]
public class ProjectileExplosion : UnityEngine.MonoBehaviour
  {
    public float explosionTime = 0.5F;
    public float explosionRadius = 5.0F;

    public void BlowUp(object @object)
      {
        // Removes the hit object's VehicleMove, rigidbody and collider.
        UnityScript.Lang.UnityRuntimeServices.Invoke(@object, "Destroy", new object[] { Boo.Lang.Runtime.RuntimeServices.Invoke(@object, "GetComponent", new object[] { typeof(VehicleMove) }) }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(@object, "Destroy", new object[] { Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "rigidbody") }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(@object, "Destroy", new object[] { Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "collider") }, typeof(UnityEngine.MonoBehaviour));
        // DontRequireReceiver lets children without a RemoveTreadScrolling or Explode handler be skipped
        // without an error.
        UnityScript.Lang.UnityRuntimeServices.Invoke(@object, "BroadcastMessage",
            new object[] { "RemoveTreadScrolling", UnityEngine.SendMessageOptions.DontRequireReceiver }, typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(@object, "BroadcastMessage",
            new object[] { "Explode", 0.5F, UnityEngine.SendMessageOptions.DontRequireReceiver }, typeof(UnityEngine.MonoBehaviour));
        // Position is a Vector3 value, so setting y on the fetched copy moves nothing until
        // PropagateValueTypeChanges writes it back through transform; for example, y 2.0 becomes
        // 2.5.
        object raisedY = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition",
            Boo.Lang.Runtime.RuntimeServices.GetProperty(
            Boo.Lang.Runtime.RuntimeServices.GetProperty(
            Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "transform"), "position"), "y"), 0.5F);
        object objectTransform = Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "transform");
        object objectPosition = Boo.Lang.Runtime.RuntimeServices.GetProperty(objectTransform, "position");
        Boo.Lang.Runtime.RuntimeServices.SetProperty(objectPosition, "y", raisedY);
        UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(
            new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[2] {
              new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(objectTransform, "position", objectPosition),
              new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(@object, "transform", objectTransform)
            }
        );
        // Destroying a GameObject also destroys its children, so detaching them first keeps the
        // parts that were just sent Explode alive after the hull is gone.
        UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "transform"),
            "DetachChildren", new object[0], typeof(UnityEngine.MonoBehaviour));
        UnityScript.Lang.UnityRuntimeServices.Invoke(@object, "Destroy",
            new object[] { Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "gameObject") }, typeof(UnityEngine.MonoBehaviour));
      }

    public System.Collections.IEnumerator Start()
      {
        object counter = UnityEngine.Object.FindObjectOfType(typeof(Counter));
        UnityEngine.Collider[] hits = UnityEngine.Physics.OverlapSphere(transform.position, explosionRadius);
        // bossTank is read once before the loop, so every hit in this explosion uses the value it
        // had at that moment.
        object bossTank = Boo.Lang.Runtime.RuntimeServices.GetProperty(counter, "bossTank");
        UnityScript.Lang.UnityRuntimeServices.Invoke(counter, "CameraShake", new object[] { 0.3F }, typeof(UnityEngine.MonoBehaviour));
        for (int i = 0; i < hits.Length; i++)
          if (hits[i].rigidbody)
          {
            // The force is applied to any rigidbody in range, not only to tanks.
            hits[i].rigidbody.AddExplosionForce(2, transform.position, explosionRadius);
            if (hits[i].gameObject.tag == "Tank")
            {
              // A kill is counted only while bossTank equals false, but AddSmallVehicleScore runs
              // for every tank hit.
              if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(bossTank, false))
                {
                  UnityScript.Lang.UnityRuntimeServices.Invoke(counter, "AddKill", new object[0], typeof(UnityEngine.MonoBehaviour));
                }

              UnityScript.Lang.UnityRuntimeServices.Invoke(counter, "AddSmallVehicleScore", new object[0], typeof(UnityEngine.MonoBehaviour));
              // Burn is broadcast before BlowUp, while the children are still attached and can
              // receive it.
              hits[i].gameObject.BroadcastMessage("Burn", UnityEngine.SendMessageOptions.DontRequireReceiver);
              BlowUp(hits[i].gameObject);
            }
          }

        // Start is a coroutine, so the wait suspends it without blocking the frame; emission is
        // turned off after explosionTime, 0.5 s by default.
        if (particleEmitter)
          {
            particleEmitter.emit = true;
            yield return new UnityEngine.WaitForSeconds(explosionTime);
            particleEmitter.emit = false;
          }
      }

    public void Main()
      {
      }
  }
