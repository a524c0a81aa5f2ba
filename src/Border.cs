using UnityEngine;

/// <summary>
/// The edge that the missed coins reach. Each coin that touches it is destroyed and counted in
/// uniceni, which SpawnObstacles adds to the score to end the round.
/// </summary>
public class Border : MonoBehaviour
{
    public int uniceni;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Obstacle")
        {
            Destroy(collision.gameObject);
            uniceni += 1;
        }
    }
}
