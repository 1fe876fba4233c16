using System.Collections;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Weed scene: the popup appears, the cutter slides in, and clearing the weeds brings up Next.
/// </summary>
public class WeedScene : MonoBehaviour {
	public GameObject popup;
	// Use this for initialization
	void Start () {
		Camera.main.aspect=1.5f;
		//change camera aspect
		GameManager.Instance.weedctr=0;
		// Started by name so the coroutine could also be stopped by that name.
		StartCoroutine ("showpopup");
		//popup start
	}
	//popup function
	IEnumerator showpopup(){
		yield return new WaitForSeconds (2f);
		popup.SetActive (true);//popup on
		yield return new WaitForSeconds (1f);
		// The cutter slides in only after the popup has been showing for a second.
		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", 3.36f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	//hide popup function and cutting animation
	IEnumerator hidepopup(){
		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", -7.47f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
		// Weeds are named "Weeds (0)" through "Weeds (3)", four objects, so the bound is
		// inclusive.
		for (int i = 0; i <=3; i++) {
			GameObject.Find ("Weeds ("+i+")").GetComponent<SpriteRenderer> ().enabled = false;
		}
		yield return new WaitForSeconds (1f);
		popup.SetActive (false);//popup off
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
	}
	public void play(){
		// Goes to scene index 7 in the build settings order.
		Application.LoadLevel (7);
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
