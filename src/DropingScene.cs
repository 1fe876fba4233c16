/*
 * Runs a timed scene: sixteen gears spin for 20 seconds, then the conveyor stops, reward effects
 * play and the Next object slides in. play() sets Level3Lock to 1 and loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class DropingScene : MonoBehaviour
{
	void Start()
	{
		// Started first, so its 20-second timer begins now.
		StartCoroutine("onnext");
		Camera.main.aspect = 1.5f;
		// Gears are named Gear (0) to Gear (15), so this loop rotates all sixteen.
		for (int i = 0; i <= 15; i++)
		{
			iTween.RotateBy(GameObject.Find("Gear (" + i + ")"), iTween.Hash("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		}
	}
	IEnumerator onnext()
	{
		yield return new WaitForSeconds(20);
		for (int i = 0; i <= 15; i++)
		{
			iTween.Stop(GameObject.Find("Gear (" + i + ")"));
		}
		GameObject.Find("line").GetComponent<Animator>().enabled = false;
		GameObject.Find("line1").GetComponent<Animator>().enabled = false;
		GameObject.Find("conveyorsound").GetComponent<AudioSource>().Stop();
		GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
		GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
		GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}

	public void play()
	{
		// GetInt returns 0 for a missing key, so the first call stores 1.
		if (PlayerPrefs.GetInt("Level3Lock") == 0)
		{
			PlayerPrefs.SetInt("Level3Lock", 1);
		}
		Application.LoadLevel(1);
	}

	void Update()
	{
		// Set every frame to hold landscape-left orientation.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
