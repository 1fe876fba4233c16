/*
 * Drives two trucks that move only between a down and an up call, plus two plowing trucks that
 * each slide to local x 9.22. moveCar_down and moveCar_up start and stop truckone with tyre1 and
 * tyre2, and the 1 variants do the same for trucktwo with tyre11 and tyre22. All four set the
 * shared GameManager.Instance.move_car flag. afteranim1 ends by enabling Go1, afteranim2 disables
 * Go1 and ends with the success effects, and play loads scene 5.
 */
using UnityEngine;
using System.Collections;

public class Ploughingscene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Cleared on load so the flag does not carry over from an earlier scene through the
		// GameManager instance.
		GameManager.Instance.move_car = false;
		Camera.main.aspect = 1.5f;
	}

	public void moveCar_down()
	{
		GameManager.Instance.move_car = true;
		GameObject.Find ("Trucksound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("truckone").GetComponent<Animator> ().enabled = true;
		// Looped rotations keep the tyres turning until moveCar_up stops every iTween on them.
		iTween.RotateBy(GameObject.Find("tyre1"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("tyre2"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
	}

	public void moveCar_up()
	{
		GameManager.Instance.move_car = false;
		iTween.Stop(GameObject.Find("tyre1"));
		iTween.Stop(GameObject.Find("tyre2"));
		GameObject.Find ("truckone").GetComponent<Animator> ().enabled = false;
		// Both trucks share Trucksound, so releasing either truck stops the sound even while the
		// other is still moving.
		GameObject.Find ("Trucksound").GetComponent<AudioSource> ().Stop ();
	}
	public void moveCar_down1()
	{
		GameManager.Instance.move_car = true;
		GameObject.Find ("Trucksound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("trucktwo").GetComponent<Animator> ().enabled = true;
		iTween.RotateBy(GameObject.Find("tyre11"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("tyre22"),iTween.Hash("z",-45,"speed",200.0,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
	}

	public void moveCar_up1()
	{
		GameManager.Instance.move_car = false;
		iTween.Stop(GameObject.Find("tyre11"));
		iTween.Stop(GameObject.Find("tyre22"));
		GameObject.Find ("trucktwo").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Trucksound").GetComponent<AudioSource> ().Stop ();
	}
	IEnumerator afteranim1()
	{
		GameObject.Find("Go").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("Go").GetComponent<tk2dButton> ().enabled = false;
		// The one-second waits bracket a one-second MoveTo, so Go1 is enabled only after plowing
		// truck has reached x 9.22.
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("plowing truck"),iTween.Hash("x",9.22f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1);
		GameObject.Find("Go1").GetComponent<tk2dButton>().enabled=true;
	}
	IEnumerator afteranim2()
	{
		GameObject.Find("Go1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("Go1").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("plowing truck1"),iTween.Hash("x",9.22f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(1);
		GameObject.Find ("TaskSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("goodwork").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("magic1").GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",4.07f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public void play()
	{
		Application.LoadLevel (5);
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
