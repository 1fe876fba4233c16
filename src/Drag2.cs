/*
 * Turns a press-and-release on the cob into an eight-stage sequence of sounds, particles, iTween
 * moves and sprite swaps. OnMouseDown records the press position and world y. OnMouseUp runs as a
 * coroutine and compares the release y against that value. For a vertical swipe of at least 0.3
 * world units it bumps the shared GameManager.Instance.corncob counter and plays the stage
 * matching the new value. The stopswap flag holds off further swipes while a stage's waits run,
 * and every stage except the last clears it at its end. Scene objects are looked up by name on
 * each use, so they must exist under exactly these names.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Handles vertical swipes on the cob; each accepted swipe advances
/// GameManager.Instance.corncob by one and plays steps 1 to 8, step 8 starting the level load.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
{
	/// <summary>
	/// Raised at the end of OnMouseDown, after prevy has been set.
	/// </summary>
	public event System.Action ActionDownEvent;     // 按下
	public event System.Action ActionMoveEvent;     // 按住并拖拽
	/// <summary>
	/// Raised at the end of OnMouseUp, either after the chosen stage has finished its waits or at
	/// once when the release was ignored.
	/// </summary>
	public event System.Action ActionUpEvent;       // 放开
	Vector3 screenPoint;
	Vector3 offset;
	/// <summary>
	/// Object position captured on press; OnMouseUp puts the object back there before any stage
	/// runs.
	/// </summary>
	Vector3 position;
	/// <summary>
	/// World-space y of the pointer at press time; the release y is measured against it to decide
	/// direction and length of the swipe.
	/// </summary>
	public float prevy;
	/// <summary>
	/// True while a stage is running: it is set on release and cleared when the stage ends, so a
	/// release during that time only raises ActionUpEvent. Stage 8 never clears it, so once the
	/// level load starts no further swipe is handled.
	/// </summary>
	public bool stopswap = false;
	void OnMouseDown()
	{
		position = transform.position;
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Only y of this world point is used; z is flattened to match how the release point is
		// treated.
		Vector3 a = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		a.z = 0;
		prevy = a.y;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag()
	{
	}
	/// <summary>
	/// Unity runs an IEnumerator OnMouseUp as a coroutine, so the yields below spread a stage over
	/// several seconds without blocking the frame loop.
	/// </summary>
	IEnumerator OnMouseUp()
	{
		if (!stopswap)
		{
			stopswap = true;
			// Restores the press-time position before anything else is animated.
			gameObject.transform.position = position;
			Vector3 location = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			location.z = 0;
			// Positive when the release point is lower than the press point. For example, a press
			// at y 1.0 and a release at 0.6 give sub 0.4, which passes the 0.3 check and takes the
			// first branch. A release at 0.8 gives 0.2 and falls to the final else.
			var sub = prevy - location.y;
			Cursor.visible = true;
			// Downward swipe. Only this branch plays the spi particles; both branches advance the
			// counter and walk through stages 1 to 8, with small differences in sound and timing.
			if (sub > 0 && Mathf.Abs(location.y - prevy) >= 0.3f)
			{
				GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
				// corncob is shared game state. Each accepted swipe adds one, and the blocks below
				// test the new value; only one block matches per release, since none of them
				// changes corncob.
				GameManager.Instance.corncob += 1;
				Debug.Log("greater dn 0");
				// Stage 1 slides the child Left down to local y -1.47 over one second, then waits
				// that second before allowing the next swipe.
				if (GameManager.Instance.corncob == 1)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
					iTween.MoveTo(transform.Find("Left").gameObject, iTween.Hash("y", -1.47f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 2)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					// Stage 2 turns off Corn Cub's collider and hides the Arrow hint while both
					// halves move, so that object takes no mouse input until the collider comes
					// back on below.
					GameObject.Find("Corn Cub").GetComponent<BoxCollider>().enabled = false;
					iTween.MoveTo(transform.Find("Right").gameObject, iTween.Hash("y", -1.47f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find("Arrow").GetComponent<Animator>().enabled = false;
					GameObject.Find("Arrow").GetComponent<SpriteRenderer>().enabled = false;
					yield return new WaitForSeconds(1);
					yield return new WaitForSeconds(1);
					// After two seconds, the Left and Right sprites are hidden and Left (1) and
					// Right (1) are shown in their place; the Left and Right objects themselves
					// are still moved below.
					GameObject.Find("Left").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Right").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Left (1)").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("Right (1)").GetComponent<SpriteRenderer>().enabled = true;
					yield return new WaitForSeconds(1);
					iTween.MoveTo(transform.Find("Left").gameObject, iTween.Hash("x", -0.088f, "y", -0.088f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo(transform.Find("Right").gameObject, iTween.Hash("x", 0.134f, "y", -0.087f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					// pickingmachine slides to local x 2.3 at the same time as the halves move.
					iTween.MoveTo(GameObject.Find("pickingmachine"), iTween.Hash("x", 2.3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1);
					GameObject.Find("Corn Cub").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find("Arrow").GetComponent<Animator>().enabled = true;
					stopswap = false;

				}
				// Stages 3 to 7 share one shape: a slide sound, both corn particle systems, then
				// the cob takes the sprite of a named scene object (f1, f2, f3, rb1, b2 in turn),
				// and a two-second wait passes before the next swipe.
				if (GameManager.Instance.corncob == 3)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f1").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 4)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f2").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 5)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f3").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 6)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("rb1").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 7)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("b2").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				// Stage 8 ends the sequence. Particles stop, the cob shows b3, the machine moves
				// to x -0.84, and the cob drops to local (-0.26, -4.94) and is hidden along with
				// Corn Cub (1). The machine then leaves to x -3.22 and the reward sounds play.
				if (GameManager.Instance.corncob == 8)
				{
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("Arrow").GetComponent<Animator>().enabled = false;
					GameObject.Find("Arrow").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("b3").GetComponent<SpriteRenderer>().sprite;
					iTween.MoveTo(GameObject.Find("pickingmachine"), iTween.Hash("x", -0.84f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1);
					iTween.MoveTo(GameObject.Find("Corn Cub"), iTween.Hash("x", -0.26f, "y", -4.94f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1);
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Corn Cub (1)").GetComponent<SpriteRenderer>().enabled = false;
					iTween.MoveTo(GameObject.Find("pickingmachine"), iTween.Hash("x", -3.22f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
					GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
					yield return new WaitForSeconds(1);
					// Starts loadlevel by name on the corncobcover component; stopswap is left
					// true here, so no later release starts another stage.
					GameObject.Find("corncobcover").GetComponent<corncobcover>().StartCoroutine("loadlevel");
				}
			}
			else if (sub < 0 && Mathf.Abs(location.y - prevy) >= 0.3f)
			{
				// Upward swipe: it uses the same counter and stages as the downward branch, but
				// plays no spi particles.
				GameManager.Instance.corncob += 1;
				Debug.Log("less dn 0");
				// Unlike the downward stage 1, stopswap is cleared at once without waiting for the
				// one-second slide, and goodwork is not played.
				if (GameManager.Instance.corncob == 1)
				{

					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					iTween.MoveTo(transform.Find("Left").gameObject, iTween.Hash("y", -1.47f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					stopswap = false;
				}
				// Matches the downward stage 2 except that the Arrow is neither hidden nor
				// re-enabled.
				if (GameManager.Instance.corncob == 2)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("Corn Cub").GetComponent<BoxCollider>().enabled = false;
					iTween.MoveTo(transform.Find("Right").gameObject, iTween.Hash("y", -1.47f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1);
					yield return new WaitForSeconds(1);
					GameObject.Find("Left").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Right").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Left (1)").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("Right (1)").GetComponent<SpriteRenderer>().enabled = true;
					yield return new WaitForSeconds(1);
					iTween.MoveTo(transform.Find("Left").gameObject, iTween.Hash("x", -0.088f, "y", -0.088f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo(transform.Find("Right").gameObject, iTween.Hash("x", 0.134f, "y", -0.087f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					iTween.MoveTo(GameObject.Find("pickingmachine"), iTween.Hash("x", 2.3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1);
					GameObject.Find("Corn Cub").GetComponent<BoxCollider>().enabled = true;
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 3)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f1").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 4)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f2").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 5)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("f3").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 6)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("rb1").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				if (GameManager.Instance.corncob == 7)
				{
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("b2").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(2);
					stopswap = false;
				}
				// Matches the downward stage 8 except that the Arrow is left as it is and one
				// extra second passes before the machine moves in.
				if (GameManager.Instance.corncob == 8)
				{
					GameObject.Find("cornpart1").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("cornpart").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().sprite = GameObject.Find("b3").GetComponent<SpriteRenderer>().sprite;
					yield return new WaitForSeconds(1);
					iTween.MoveTo(GameObject.Find("pickingmachine"), iTween.Hash("x", -0.84f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1);
					iTween.MoveTo(GameObject.Find("Corn Cub"), iTween.Hash("x", -0.26f, "y", -4.94f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					yield return new WaitForSeconds(1);
					GameObject.Find("Corn Cub").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Corn Cub (1)").GetComponent<SpriteRenderer>().enabled = false;
					iTween.MoveTo(GameObject.Find("pickingmachine"), iTween.Hash("x", -3.22f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
					GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
					yield return new WaitForSeconds(1);
					GameObject.Find("corncobcover").GetComponent<corncobcover>().StartCoroutine("loadlevel");
				}
			}
			else
			{
				// A swipe shorter than 0.3 in either direction advances nothing, and the next
				// release is accepted.
				stopswap = false;
			}
		}
		// Reached after the chosen stage's waits, or at once when stopswap was already set on
		// entry.
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
