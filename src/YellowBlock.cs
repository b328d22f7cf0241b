using UnityEngine;

public class YellowBlock : MonoBehaviour
{
    public GameObject ball;
    private Ball ballScript;

    // Start is called before the first frame update
    void Start()
    {
        ball = GameObject.FindWithTag("Ball");
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        
        // Destroy takes effect at the end of the frame, so the speed-up below still runs.
        Destroy(gameObject);
        GameObject.FindGameObjectWithTag("Ball").GetComponent<Ball>().Speedup();
    }
}
