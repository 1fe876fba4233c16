/*
 * Runs a three-tap washing step in which each of three handles starts its own coroutine. Each
 * coroutine turns on its water, waits one second and bumps the shared
 * GameManager.Instance.washctr, which Start resets to 0. Whichever coroutine brings the counter to
 * 3 plays the finale: the corn travels along the line with gears and animators running, the water
 * shuts off, praise effects play, the corn leaves and the Next button slides in. The three
 * coroutines differ only in which hand, handle and water objects they touch, and play then loads
 * build index 12.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class Washingcorn : MonoBehaviour {
	/// <summary>
	/// on is set on a handle when its coroutine starts, and off is put back on all three handles
	/// once the corn has been washed.
	/// </summary>
	public Sprite on, off;
	// Use this for initialization
	void Start () {
		// The finale checks for washctr == 3 exactly, so the counter must start at 0 on each load
		// of this scene.
		GameManager.Instance.washctr=0;
		// Aspect is width over height, so 1.5 gives a 3:2 view.
		Camera.main.aspect=1.5f;
	}
	IEnumerator onhandle1(){
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		// This handle's tk2dButton is turned off at once, before the wait, so the handle cannot be
		// pressed again through that component while or after its water runs.
		GameObject.Find ("Handleoff").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Handleoff").GetComponent<SpriteRenderer> ().sprite = on;
		GameObject.Find ("waterpart").GetComponent<ParticleSystem> ().Play ();
		// The count rises only after this second, so three taps within the same second still each
		// count. Only the coroutine whose increment makes 3 runs the finale.
		yield return new WaitForSeconds (1f);
		GameManager.Instance.washctr++;
		if (GameManager.Instance.washctr == 3) {
			// On the first pass the corn moves to world x -0.03 in 7 seconds with linear easing,
			// matching the 7-second wait below.
			iTween.MoveTo (GameObject.Find ("corn"), iTween.Hash ("x", -0.03f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			// i runs from 0 to 15, so 16 objects named "Gear (0)" to "Gear (15)" must exist. Each
			// spins -45 degrees on z at speed 200 and loops until iTween.Stop.
			for (int i = 0; i <=15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype",	iTween.EaseType.linear));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = true;
			// From here the timeline runs 7 s of travel, a 3 s pause, 1 s after the water stops
			// and 7 s of exit travel, so Next moves in 18 seconds after the third count.
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <=15; i++) {
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds (3f);
			// All three handles and all three water systems are reset here, whichever handle came
			// last.
			GameObject.Find ("Handleoff").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("Handleoff1").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("Handleoff2").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("waterpart1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("waterpart2").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("waterpart").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("watersound").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1f);
			// At the praise moment two particle systems play along with the task and praise
			// sounds.
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("goodwork").GetComponent<AudioSource> ().Play ();
			// The second pass carries the corn on to world x 10.23, again over 7 seconds with the
			// gears and line animators running.
			iTween.MoveTo (GameObject.Find ("corn"), iTween.Hash ("x", 10.23f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <=15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype",	iTween.EaseType.linear));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <=15; i++) {
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = false;
			// Next slides in local space to x 4.07 over one second, ending the step.
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
	}
	/// <summary>
	/// Same as onhandle1 for hand1, Handleoff1 and waterpart1; the shared counter makes the finale
	/// run from whichever handle is tapped third.
	/// </summary>
	IEnumerator onhandle2(){
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Handleoff1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Handleoff1").GetComponent<SpriteRenderer> ().sprite = on;
		GameObject.Find ("waterpart1").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		GameManager.Instance.washctr++;
		if (GameManager.Instance.washctr == 3) {
			iTween.MoveTo (GameObject.Find ("corn"), iTween.Hash ("x", -0.03f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <=15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype",	iTween.EaseType.linear));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (7f);
			// Here the line animators are stopped before the gears, unlike in the other two
			// handlers. Both happen in the same frame, so the order has no visible effect.
			GameObject.Find ("line").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = false;
			for (int i = 0; i <=15; i++) {
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			yield return new WaitForSeconds (3f);
			GameObject.Find ("Handleoff").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("Handleoff1").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("Handleoff2").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("waterpart1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("waterpart2").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("waterpart").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("watersound").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1f);
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("goodwork").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("corn"), iTween.Hash ("x", 10.23f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <=15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype",	iTween.EaseType.linear));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <=15; i++) {
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
	}
	/// <summary>
	/// Handler for the third tap; like the others it plays the "spi" and "Gud" particles at the praise
	/// moment.
	/// </summary>
	IEnumerator onhandle3(){
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Play ();
		// Uses hand2, Handleoff2 and waterpart2, and everything after the increment matches the
		// other two handlers.
		GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Handleoff2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Handleoff2").GetComponent<SpriteRenderer> ().sprite = on;
		GameObject.Find ("waterpart2").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		GameManager.Instance.washctr++;
		if (GameManager.Instance.washctr == 3) {
			iTween.MoveTo (GameObject.Find ("corn"), iTween.Hash ("x", -0.03f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <=15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype",	iTween.EaseType.linear));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <=15; i++) {
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds (3f);
			GameObject.Find ("Handleoff").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("Handleoff1").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("Handleoff2").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("waterpart1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("waterpart2").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("waterpart").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("watersound").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1f);
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("goodwork").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("corn"), iTween.Hash ("x", 10.23f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <=15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype",	iTween.EaseType.linear));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <=15; i++) {
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			GameObject.Find ("line").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("line1").GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		}
	}
	/// <summary>
	/// Loads the scene at build index 12 by number, so the build scene order decides where the
	/// player goes next.
	/// </summary>
	public void play(){
		Application.LoadLevel (12);
	}
	// Update is called once per frame
	void Update () {
		// Set every frame rather than once, so landscape-left is reapplied each frame this object
		// is active.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
