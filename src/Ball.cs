/*
 * Speeds the ball up by scaling its Rigidbody2D velocity by 1.2, which keeps its direction.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    public void Speedup()
    {
        // Needs a Rigidbody2D on the same object; (3, 4) becomes (3.60, 4.80), speed 5 to 6.
        gameObject.GetComponent<Rigidbody2D>().velocity *= 1.2f;
    }
}
