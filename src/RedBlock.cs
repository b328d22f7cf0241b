/*
 * Removes this block when a collision with it ends, and shrinks the Racket-tagged paddle to 0.8
 * scale.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class RedBlock : MonoBehaviour
{
    private void OnCollisionExit2D(Collision2D collision)
    {
        Destroy(gameObject);
        GameObject.FindWithTag("Racket").transform.localScale = new Vector3(0.8f, 0.8f, 1f);
    }
}
