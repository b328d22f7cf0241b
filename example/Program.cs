// Plays the engine's part: builds a level, delivers touches and collisions, lets time pass.
using static System.Console;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

// Loading first matters because the stub's LoadScene clears every object already created, so
// everything built below makes up the whole level, and the active scene name becomes "Level".
SceneManager.LoadScene("Level");
Rigidbody2D racket = new GameObject { tag = "Racket" }.AddComponent<Rigidbody2D>();
GameObject ball = new GameObject { tag = "Ball" };
// This velocity is the base that a yellow-block hit changes; Ball.Speedup's factor of 1.2 would
// print it as (3.60, 4.80).
ball.AddComponent<Rigidbody2D>().velocity = new Vector2(3f, 4f);
ball.AddComponent<Ball>();
TouchPad leftPad = new GameObject().AddComponent<TouchPad>();
RightTouchPad rightPad = new GameObject().AddComponent<RightTouchPad>();
GameObject yellowBlock = new GameObject { tag = "YellowBlock" };
yellowBlock.AddComponent<YellowBlock>();
GameObject redBlock = new GameObject { tag = "RedBlock" };
redBlock.AddComponent<RedBlock>();
SecondBoundary boundary = new GameObject().AddComponent<SecondBoundary>();
new GameObject().AddComponent<WinController>();

rightPad.OnPointerDown(Finger(1));
WriteLine($"right pad, finger 1 down: paddle {racket.velocity}");
leftPad.OnPointerDown(Finger(2));
WriteLine($"left pad, finger 2 down: paddle {racket.velocity}");
leftPad.OnPointerUp(Finger(1));
WriteLine($"left pad, finger 1 up: paddle {racket.velocity}");
leftPad.OnPointerUp(Finger(2));
WriteLine($"left pad, finger 2 up: paddle {racket.velocity}");
yellowBlock.SendMessage("OnCollisionExit2D", new Collision2D());
WriteLine($"yellow block hit: ball {ball.GetComponent<Rigidbody2D>().velocity}, block in scene: {GameObject.FindWithTag("YellowBlock") != null}");
redBlock.SendMessage("OnCollisionExit2D", new Collision2D());
WriteLine($"red block hit: paddle scale {racket.gameObject.transform.localScale}, block in scene: {GameObject.FindWithTag("RedBlock") != null}");
// AddComponent both puts a collider on the ball and supplies the trigger argument, whose
// gameObject is the ball.
boundary.gameObject.SendMessage("OnTriggerEnter2D", ball.AddComponent<Collider2D>());
WriteLine($"ball in boundary: ball in scene: {GameObject.FindWithTag("Ball") != null}");
// No script has started yet, so this first Advance runs every Start, WinController's included,
// before the clock moves.
Time.Advance(5f);
WriteLine($"after 5 s: scene {SceneManager.GetActiveScene().name}");
Time.Advance(1f);
WriteLine($"after 6 s: scene {SceneManager.GetActiveScene().name}");

static PointerEventData Finger(int id) => new PointerEventData { pointerId = id };
