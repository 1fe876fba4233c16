/*
 * Runs a popcorn-making sequence through coroutines. onbtn opens the Cap, and after 3 seconds it
 * swaps the raw corn layer for popped corn and makes the Cap a button. oncap tips the tub, pours,
 * pans the camera and, after long waits, enables the Caramel, salt and cheese buttons. oncont1,
 * oncont2 and oncont3 each grow one popcorn tub and count in GameManager.Instance.contctr, and the
 * one that makes the count 3 plays the finish. play unlocks Level4Lock and loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class Popcornmaking : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		// The counters live on the shared GameManager, so they are reset here; otherwise contctr
		// could start nonzero and the finish check would fire early or be missed.
		GameManager.Instance.spoonctr = 0;
		GameManager.Instance.contctr = 0;
		GameManager.Instance.nextlevel1 = 0;
	}
	IEnumerator onbtn()
	{
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("btn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Cap").GetComponent<Animator>().enabled = true;
		// The 3-second wait lets the Cap animation play before it is switched off and the Cap
		// becomes clickable.
		yield return new WaitForSeconds (3.0f);
		GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Cap").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("Cap").GetComponent<Animator>().enabled = false;
		GameObject.Find ("popcornlayer").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("Corn layer").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("popcornpart").GetComponent<ParticleSystem> ().Play ();
	}
	IEnumerator oncap()
	{
		GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Cap").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Cap").GetComponent<SpriteRenderer> ().enabled = false;
		// Rotates the tub to z -35.2 over 1 second, and the 1-second wait below lets the tilt
		// finish before the pour particles start.
		iTween.RotateTo(GameObject.Find("tub"),iTween.Hash("z",-35.2f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1.0f);
		GameObject.Find ("popcornpart1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("popcornpart2").GetComponent<ParticleSystem> ().Play ();
		// From the Cap press to the topping buttons takes 1 + 10 + 12 = 23 seconds, and the
		// 5-second camera pan to x 11.02 falls inside the last 12.
		yield return new WaitForSeconds (10.0f);
		iTween.MoveTo(GameObject.Find("Main Camera"),iTween.Hash("x",11.02f,"time",5.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find ("bcornpart1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bcornpart2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bcornpart3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("bcornpart").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds(12.0f);
		GameObject.Find ("Caramel").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("salt").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("cheese").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand4").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("hand5").GetComponent<SpriteRenderer> ().enabled = true;
	}
	IEnumerator oncont1()
	{
		GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
		// Example: Caramel then salt bring contctr to 1 and 2, and the third press (cheese here)
		// makes it 3, so only that handler plays the finish. The check is for exactly 3.
		GameManager.Instance.contctr++;
		GameObject.Find ("Caramel").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("popcorn1"),iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		if (GameManager.Instance.contctr == 3) {
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 14.17f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("bcornpart").GetComponent<ParticleSystem> ().Stop ();
			// bcornpart stops at once and the other three after 5 seconds, so the effect tapers
			// off before the sounds play.
			yield return new WaitForSeconds (5.0f);
			GameObject.Find ("bcornpart1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("bcornpart2").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("bcornpart3").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("goodwork").GetComponent<AudioSource> ().Play ();
		}
	}
	IEnumerator oncont2()
	{
		GameObject.Find ("hand4").GetComponent<SpriteRenderer> ().enabled = false;
		// Same pattern as oncont1, for the salt button, hand4 and popcorn.
		GameManager.Instance.contctr++;
		GameObject.Find ("salt").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("popcorn"),iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		if (GameManager.Instance.contctr == 3) {
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 14.17f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("bcornpart").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (5.0f);
			GameObject.Find ("bcornpart1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("bcornpart2").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("bcornpart3").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("goodwork").GetComponent<AudioSource> ().Play ();
		}
	}
	IEnumerator oncont3()
	{
		GameObject.Find ("hand5").GetComponent<SpriteRenderer> ().enabled = false;
		// Same pattern as oncont1, for the cheese button, hand5 and popcorn2; only the order of
		// the Next move and the spi play differs.
		GameManager.Instance.contctr++;
		GameObject.Find ("cheese").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("popcorn2"),iTween.Hash("x",1.0f,"y",1.0f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		if (GameManager.Instance.contctr == 3) {
			iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 14.17f, "time", 1.0f, "easetype", iTween.EaseType.linear, "islocal", true));
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("bcornpart").GetComponent<ParticleSystem> ().Stop ();
			yield return new WaitForSeconds (5.0f);
			GameObject.Find ("bcornpart1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("bcornpart2").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("bcornpart3").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("goodwork").GetComponent<AudioSource> ().Play ();
		}
	}
	public void play()
	{
		// GetInt returns 0 for a missing key, so the first completion sets Level4Lock to 1, which
		// SelectionScene reads to unlock Lock3. Any other stored value is left as it is.
		if (PlayerPrefs.GetInt ("Level4Lock") == 0) 
		{
			PlayerPrefs.SetInt ("Level4Lock", 1);
		}
			Application.LoadLevel (1);
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
