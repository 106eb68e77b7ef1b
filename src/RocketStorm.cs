/// <summary>
/// Once started, the object sinks 0.3 units every frame and is destroyed once its y drops below 49,
/// so its fall speed depends on the frame rate.
/// </summary>
[System.Serializable]
public class RocketStorm : UnityEngine.MonoBehaviour
  {
    private bool fall;

    public RocketStorm()
      {
        fall = false;
      }

    public void Start()
      {
        fall = true;
      }

    public void Update()
      {
        if (fall)
          {
            UnityEngine.Vector3 position = transform.position;
            position.y -= 0.3F;
            transform.position = position;
          }

        if (transform.position.y < 49)
          {
            UnityEngine.Object.Destroy(gameObject);
          }
      }

    public void Main()
      {
      }
  }
