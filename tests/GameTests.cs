/*
 * Checks the game scripts with xUnit against the stub engine, acting as the engine by calling
 * pointer handlers, SendMessage and Time.Advance directly. xUnit builds a new instance for each
 * test, so the constructor gives every test an emptied scene and a fresh "Racket" Rigidbody2D.
 * Each test then adds only the objects it needs and asserts on velocities, scale, which objects
 * remain and the active scene name. Time's clock is static and never reset, so timing checks
 * depend only on how far the clock advances within a test.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so the tests use the stand-in's single scene in turn.
public class GameTests
{
    private readonly Rigidbody2D racket;

    public GameTests()
    {
        // Clears whatever the previous test left in the shared scene list.
        SceneManager.LoadScene("Level");
        racket = new GameObject { tag = "Racket" }.AddComponent<Rigidbody2D>();
    }

    private static PointerEventData Finger(int id) => new PointerEventData { pointerId = id };

    [Fact]
    public void LeftPadMovesRacketUntilItsOwnFingerLifts()
    {
        TouchPad pad = new GameObject().AddComponent<TouchPad>();
        RightTouchPad right = new GameObject().AddComponent<RightTouchPad>();
        pad.OnPointerDown(Finger(1));
        pad.OnPointerUp(Finger(2));
        // Lifting finger 2, which never touched this pad, must not stop the racket.
        Assert.Equal(-5f, racket.velocity.x);
        right.OnPointerDown(Finger(2));
        pad.OnPointerUp(Finger(1));
        // The expected steps are -5 while finger 1 holds the left pad and +5 once the right pad's
        // finger is the one held. The racket stops only after the last held finger lifts.
        Assert.Equal(5f, racket.velocity.x);
        pad.OnPointerDown(Finger(1));
        right.OnPointerUp(Finger(2));
        Assert.Equal(-5f, racket.velocity.x);
        pad.OnPointerUp(Finger(1));
        Assert.Equal(0f, racket.velocity.x);
    }

    [Fact]
    public void RightPadMovesRacketAndIgnoresASecondFinger()
    {
        RightTouchPad pad = new GameObject().AddComponent<RightTouchPad>();
        pad.OnPointerDown(Finger(1));
        pad.OnPointerDown(Finger(2));
        pad.OnPointerUp(Finger(2));
        // The second finger changes nothing, so lifting it leaves the racket moving.
        Assert.Equal(5f, racket.velocity.x);
        pad.OnPointerUp(Finger(1));
        Assert.Equal(0f, racket.velocity.x);
    }

    [Fact]
    public void PadsDoNothingWithoutARacket()
    {
        // The stub destroys at once, so both pads are made with no racket; the test passes if no
        // call throws.
        Object.Destroy(racket.gameObject);
        TouchPad left = new GameObject().AddComponent<TouchPad>();
        left.OnPointerDown(Finger(1));
        left.OnPointerUp(Finger(1));
        RightTouchPad right = new GameObject().AddComponent<RightTouchPad>();
        right.OnPointerDown(Finger(1));
        right.OnPointerUp(Finger(1));
    }

    [Fact]
    public void RedBlocksGoAndLeaveTheRacketAtFourFifths()
    {
        for (int hit = 0; hit < 2; hit++)
        {
            // The tag is "Red", not the "RedBlock" that Program uses, so the null check below sees
            // only these blocks.
            GameObject block = new GameObject { tag = "Red" };
            block.AddComponent<RedBlock>();
            block.SendMessage("OnCollisionExit2D", new Collision2D());
        }
        Assert.Null(GameObject.FindWithTag("Red"));
        Vector3 scale = racket.gameObject.transform.localScale;
        // After two hits, x and y must equal 0.8 exactly with z untouched at 1; the tuple
        // comparison uses exact float equality.
        Assert.Equal((0.8f, 0.8f, 1f), (scale.x, scale.y, scale.z));
    }

    [Fact]
    public void YellowBlockGoesAndSpeedsTheBallUp()
    {
        GameObject ball = new GameObject { tag = "Ball" };
        ball.AddComponent<Rigidbody2D>().velocity = new Vector2(3f, 4f);
        ball.AddComponent<Ball>();
        GameObject block = new GameObject { tag = "Yellow" };
        block.AddComponent<YellowBlock>();
        block.SendMessage("OnCollisionExit2D", new Collision2D());
        Assert.Null(GameObject.FindWithTag("Yellow"));
        Vector2 velocity = ball.GetComponent<Rigidbody2D>().velocity;
        // This only checks that both components grew; the 1.2 factor in Ball.Speedup would give
        // (3.60, 4.80).
        Assert.True(velocity.x > 3f && velocity.y > 4f);
    }

    [Fact]
    public void SecondBoundaryRemovesWhatEntersIt()
    {
        GameObject ball = new GameObject { tag = "Ball" };
        // The ball's new collider is the trigger argument, and SendMessage finds OnTriggerEnter2D
        // on SecondBoundary by reflection.
        new GameObject().AddComponent<SecondBoundary>().gameObject.SendMessage("OnTriggerEnter2D", ball.AddComponent<Collider2D>());
        Assert.Null(GameObject.FindWithTag("Ball"));
    }

    [Fact]
    public void WinScreenLoadsDisplayLevelAfterSixSeconds()
    {
        new GameObject().AddComponent<WinController>();
        // This first Advance runs WinController's Start, so the load is expected after more than 5
        // and at most 6 seconds of stub time.
        Time.Advance(5f);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
        Time.Advance(1f);
        Assert.Equal("DisplayLevel", SceneManager.GetActiveScene().name);
    }
}
