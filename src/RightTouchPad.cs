/*
 * Mirrors the left pad. Holding this element pushes the Racket-tagged paddle right at moveSpeed,
 * and lifting the same pointer stops it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;

public class RightTouchPad : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public float moveSpeed = 5f;

    /// <summary>
    /// Blocks a second pointer from restarting the hold before the first one lifts.
    /// </summary>
    private bool touched;
    private int pointerID;

    private void Awake()
    {
        touched = false;
    }


    public void OnPointerDown(PointerEventData data)
    {
        if (!touched)
        {
            touched = true;
            pointerID = data.pointerId;
            GameObject racket = GameObject.FindGameObjectWithTag("Racket");
            if (racket != null)
            {
                racket.GetComponent<Rigidbody2D>().velocity = Vector2.right * moveSpeed;
            }
        }
    }

    public void OnPointerUp(PointerEventData data)
    {
        if (data.pointerId == pointerID)
        {
            GameObject racket = GameObject.FindGameObjectWithTag("Racket");
            // Stops the paddle only if it is moving right, so a left-pad press made during this
            // hold keeps its motion after this release.
            if (racket != null && racket.GetComponent<Rigidbody2D>().velocity.x > 0f)
            {
                racket.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            }
            touched = false;

        }
    }
}
