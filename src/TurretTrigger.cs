/// <summary>
/// When an object tagged "Tank", "Boss Tank" or "Supply Truck" enters this trigger, its position is
/// sent as FireAtPos to the parent GameObject, where Turret stores it as its target.
/// </summary>
[System.Serializable]
public class TurretTrigger : UnityEngine.MonoBehaviour
  {
    public void OnTriggerEnter(object hitMe)
      {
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
            // SendMessage is called without DontRequireReceiver, so Unity logs an error if no
            // component on the parent handles FireAtPos.
            transform.parent.gameObject.SendMessage("FireAtPos",
                Boo.Lang.Runtime.RuntimeServices.GetProperty(
                Boo.Lang.Runtime.RuntimeServices.GetProperty(hitMe, "transform"),
                        "position"));
          }
      }

    public void Main()
      {
      }
  }
