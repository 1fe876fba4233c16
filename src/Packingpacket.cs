/*
 * Plays a conveyor-packing animation. Start slides packets to local x 4.91 over 2 seconds while
 * Gear (0) to Gear (15) spin, and afterpacket stops them after the same 2 seconds and shows btn
 * with its hand hint. onbtn moves the packets in four one-second steps to x 6.97, 8.91, 11.39 and
 * 14.78. During each move the gears and the line and line1 animators run, and they stop during
 * each one-second pause. The sequence ends by sliding Next in and playing the success effects, and
 * play loads scene 17.
 */
using UnityEngine;
using System.Collections;

public class Packingpacket : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Fixes the camera at a 3:2 aspect, width 1.5 times height, whatever the screen shape.
		Camera.main.aspect = 1.5f;
		iTween.MoveTo(GameObject.Find("packets"),iTween.Hash("x",4.91f,"time",2.0f,"easetype",iTween.EaseType.linear,"islocal",true));

		// i runs from 0 to 15 inclusive, so 16 gears turn, and the looped rotation keeps going
		// until iTween.Stop is called on each gear.
		for(int i=0;i<=15;i++)
		{
			iTween.RotateBy(GameObject.Find("Gear ("+i+")"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		}

		// Its 2-second wait matches the 2-second MoveTo above, so gears and lines stop as the
		// packets reach x 4.91.
		StartCoroutine ("afterpacket");

	}

	IEnumerator afterpacket()
	{
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("line").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("line1").GetComponent<Animator> ().enabled = false;
		for(int i=0;i<=15;i++)
		{
			iTween.Stop(GameObject.Find("Gear ("+i+")"));
		}
		// The button and its hand hint appear only after the intro move, and onbtn turns both off
		// again as it starts.
		GameObject.Find ("btn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
	}


	/// <summary>
	/// Each step follows one pattern: start the gears and line animators, move the packets for 1
	/// second, wait 1 second so the MoveTo finishes, stop them, then wait another second. The
	/// yields only take effect when this runs as a coroutine.
	/// </summary>
	IEnumerator onbtn()
	{

		GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("rubsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("btn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		// movingtop animates through the whole sequence and is disabled only at the last step,
		// where rubsound also stops.
		GameObject.Find ("movingtop").GetComponent<Animator>().enabled = true;
		GameObject.Find ("line").GetComponent<Animator>().enabled = true;
		GameObject.Find ("line1").GetComponent<Animator>().enabled = true;
		for(int i=0;i<=15;i++)
		{
			iTween.RotateBy(GameObject.Find("Gear ("+i+")"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		}
		iTween.MoveTo(GameObject.Find("packets"),iTween.Hash("x",6.97f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1.0f);
		for(int i=0;i<=15;i++)
		{
			iTween.Stop(GameObject.Find("Gear ("+i+")"));
		}
		GameObject.Find ("line").GetComponent<Animator>().enabled = false;
		GameObject.Find ("line1").GetComponent<Animator>().enabled = false;
		yield return new WaitForSeconds(1.0f);
		for(int i=0;i<=15;i++)
		{
			iTween.RotateBy(GameObject.Find("Gear ("+i+")"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		}
		GameObject.Find ("line").GetComponent<Animator>().enabled = true;
		GameObject.Find ("line1").GetComponent<Animator>().enabled = true;
		// Each step hides the next packet top before moving: top, then top1, then top2.
		GameObject.Find ("Open packet top").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo(GameObject.Find("packets"),iTween.Hash("x",8.91f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1.0f);
		GameObject.Find ("line").GetComponent<Animator>().enabled = false;
		GameObject.Find ("line1").GetComponent<Animator>().enabled = false;
		for(int i=0;i<=15;i++)
		{
			iTween.Stop(GameObject.Find("Gear ("+i+")"));
		}
		yield return new WaitForSeconds(1.0f);
		for(int i=0;i<=15;i++)
		{
			iTween.RotateBy(GameObject.Find("Gear ("+i+")"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		}
		GameObject.Find ("line").GetComponent<Animator>().enabled = true;
		GameObject.Find ("line1").GetComponent<Animator>().enabled = true;
		GameObject.Find ("Open packet top1").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo(GameObject.Find("packets"),iTween.Hash("x",11.39f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1.0f);
		GameObject.Find ("line").GetComponent<Animator>().enabled = false;
		GameObject.Find ("line1").GetComponent<Animator>().enabled = false;
		for(int i=0;i<=15;i++)
		{
			iTween.Stop(GameObject.Find("Gear ("+i+")"));
		}
		yield return new WaitForSeconds(1.0f);
		for(int i=0;i<=15;i++)
		{
			iTween.RotateBy(GameObject.Find("Gear ("+i+")"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		}
		GameObject.Find ("line").GetComponent<Animator>().enabled = true;
		GameObject.Find ("line1").GetComponent<Animator>().enabled = true;
		GameObject.Find ("Open packet top2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("rubsound").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo(GameObject.Find("packets"),iTween.Hash("x",14.78f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find ("movingtop").GetComponent<Animator>().enabled = false;
		yield return new WaitForSeconds(1.0f);
		for(int i=0;i<=15;i++)
		{
			iTween.Stop(GameObject.Find("Gear ("+i+")"));
		}
		GameObject.Find ("line").GetComponent<Animator>().enabled = false;
		GameObject.Find ("line1").GetComponent<Animator>().enabled = false;
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",6.28f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("goodwork").GetComponent<AudioSource> ().Play ();
	}

	public void play()
	{
		// Loads by build index, so reordering scenes in the build changes the target.
		Application.LoadLevel (17);
	}
	// Update is called once per frame
	void Update () {
		// Re-applied every frame to hold landscape orientation.
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
