/*
 * Runs a steam-drying step with three handles, each starting its own steam jet. The handle whose
 * coroutine brings the shared GameManager.washctr to exactly 3 plays the whole conveyor sequence.
 * The corn is carried in while the gear sprites and belt animators run for 7 seconds, then they
 * stop. After 3 seconds all three steam jets and the steam sound are shut off, the success sound
 * and particles play, the corn is carried out under the same gear motion, and the Next object
 * slides in. Start must zero washctr first, because the GameManager singleton keeps it from
 * earlier scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DryingScene : MonoBehaviour
{
	void Start () {
		
		// washctr lives on the singleton, so without this reset a value left from another run
		// would make the == 3 tests below fire early, late or never.
		GameManager.Instance.washctr = 0;

		// Fixes the camera to a 3:2 aspect whatever the real screen shape, so the hard-coded x
		// positions used by the tweens below map to the same view on every device.
		Camera.main.aspect = 3.0f / 2.0f;

	}
	 /// <summary>
	 /// Coroutine for the first handle, which owns Steam, Handleoff and hand. onhandle2 and
	 /// onhandle3 do the same with Steam1, Handleoff1, hand1 and Steam2, Handleoff2, hand2, and
	 /// share the rest of the body.
	 /// </summary>
	 IEnumerator onhandle1()
	{
		GameObject.Find ("steamsound").GetComponent<AudioSource> ().Play ();

		// Disabling this button stops further clicks on it from firing the handle again.
		GameObject.Find ("Handleoff").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Play ();

		// The counter moves only after a 1 second wait, so the steam shows before the sequence can
		// start; e.g. presses in the order 2, 1, 3 give washctr 1, 2, 3 and onhandle3 runs the
		// sequence.
		yield return new WaitForSeconds (1f);
		GameManager.Instance.washctr++;
		// Exact match, so only the coroutine that lifts the count from 2 to 3 enters and earlier
		// ones end here; a count already past 3 would skip the sequence in every coroutine.
		if (GameManager.Instance.washctr == 3)
		{
			// World-space move of corn to x -0.03 over 7 seconds, matched to the 7 second wait
			// below so the gears stop as it arrives.
			iTween.MoveTo (GameObject.Find("corn"), iTween.Hash ("x", -0.03f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			// i runs 0 to 15 inclusive, so this addresses 16 objects named Gear (0) to Gear (15).
			for (int i = 0; i <= 15; i++) {
				// Each gear turns -45 degrees on z at speed 200 and loops, so it keeps spinning
				// until the iTween.Stop calls below.
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
			}
			// The line and line1 animators run only while the corn moves and are switched off
			// again together with the gears.
			GameObject.Find("line").GetComponent<Animator>().enabled=true;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <= 15; i++) {
			
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}

			GameObject.Find("line").GetComponent<Animator>().enabled=false;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=false;

			// 3 second pause with the corn parked before the steam is shut off.
			yield return new WaitForSeconds(3f);
			// Stops all three jets, not just this handle's, since each has been started by the
			// time washctr reaches 3.
			GameObject.Find("Steam1").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("Steam2").GetComponent<ParticleSystem>().Stop();

			GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("steamsound").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1f);

			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();

			GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
			GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
			// Second leg: same gear and belt motion while the corn travels on to x 10.23, again 7
			// seconds to match the wait below.
			iTween.MoveTo (GameObject.Find("corn"), iTween.Hash ("x", 10.23f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <= 15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
			}
			GameObject.Find("line").GetComponent<Animator>().enabled=true;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <= 15; i++) {
				
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			
			GameObject.Find("line").GetComponent<Animator>().enabled=false;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=false;
			// Next slides to local x 4.07 in 1 second, starting about 19 seconds after the last
			// handle was pressed (1 + 7 + 3 + 1 + 7).
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			
		
		
		}
		
	}
	/// <summary>
	/// Second handle's copy of the sequence; the timing and the washctr rule are as in onhandle1.
	/// </summary>
	IEnumerator onhandle2()
	{
		GameObject.Find ("steamsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Handleoff1").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("Steam1").GetComponent<ParticleSystem> ().Play ();
		
		yield return new WaitForSeconds (1f);
		GameManager.Instance.washctr++;
		if (GameManager.Instance.washctr == 3)
		{
			iTween.MoveTo (GameObject.Find("corn"), iTween.Hash ("x", -0.03f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <= 15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
			}
			GameObject.Find("line").GetComponent<Animator>().enabled=true;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <= 15; i++) {
				
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			
			GameObject.Find("line").GetComponent<Animator>().enabled=false;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=false;
			yield return new WaitForSeconds(3f);
			GameObject.Find("Steam1").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("Steam2").GetComponent<ParticleSystem>().Stop();
			
			GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("steamsound").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1f);


			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
			GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo (GameObject.Find("corn"), iTween.Hash ("x", 10.23f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <= 15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
			}
			GameObject.Find("line").GetComponent<Animator>().enabled=true;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <= 15; i++) {
				
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			
			GameObject.Find("line").GetComponent<Animator>().enabled=false;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=false;
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));


		}
	}

	/// <summary>
	/// Third handle; like the others it plays the spi and Gud effects when it is the one
	/// that reaches 3.
	/// </summary>
	IEnumerator onhandle3()
	{
		GameObject.Find ("steamsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Handleoff2").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		
		GameObject.Find ("Steam2").GetComponent<ParticleSystem> ().Play ();
		
		yield return new WaitForSeconds (1f);
		GameManager.Instance.washctr++;
		if (GameManager.Instance.washctr == 3)
		{
			iTween.MoveTo (GameObject.Find("corn"), iTween.Hash ("x", -0.03f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <= 15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
			}
			GameObject.Find("line").GetComponent<Animator>().enabled=true;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <= 15; i++) {
				
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			
			GameObject.Find("line").GetComponent<Animator>().enabled=false;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=false;
			yield return new WaitForSeconds(3f);
			GameObject.Find("Steam1").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("Steam2").GetComponent<ParticleSystem>().Stop();
			
			GameObject.Find ("Steam").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("steamsound").GetComponent<AudioSource> ().Stop ();
			yield return new WaitForSeconds (1f);

			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
			
			GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
			GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
			iTween.MoveTo (GameObject.Find("corn"), iTween.Hash ("x", 10.23f, "time", 7f, "easetype", iTween.EaseType.linear, "islinear", true));
			for (int i = 0; i <= 15; i++) {
				iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
			}
			GameObject.Find("line").GetComponent<Animator>().enabled=true;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=true;
			yield return new WaitForSeconds (7f);
			for (int i = 0; i <= 15; i++) {
				
				iTween.Stop (GameObject.Find ("Gear ("+i+")"));
			}
			
			GameObject.Find("line").GetComponent<Animator>().enabled=false;
			
			GameObject.Find("line1").GetComponent<Animator>().enabled=false;
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));

	
		}

		
	}
	/// <summary>
	/// Loads the scene at build index 13 in the build settings order.
	/// </summary>
	public void play()
	{
		Application.LoadLevel (13);
	}
	// Update is called once per frame
	void Update () {

		// Set every frame, so the screen stays in LandscapeLeft even if something else changes the
		// orientation.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
