/*
 * Destroys any object whose collider enters this trigger.
 */
using UnityEngine;

public class SecondBoundary : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(other.gameObject);
    }
}
