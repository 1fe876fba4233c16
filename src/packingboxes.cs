/*
 * Animates a packing conveyor in which three packet groups, packets, packets1 and packets2, each
 * stop at three x positions, and GameManager.ctr picks the group and slot of the next move. Start
 * zeros ctr, slides packets to local x 5.14 and runs onmove once. onmove spins the 16 gears and
 * the belt animators for the 2 second move, then stops them. play marks Level5Lock and returns to
 * scene 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Prime31;
using Cross;

public class packingboxes : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 3.0f / 2.0f;
		
		GameManager.Instance.ctr = 0;


		iTween.MoveTo (GameObject.Find("packets"), iTween.Hash ("x", 5.14f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));

		StartCoroutine ("onmove");

	}
	
	IEnumerator onmove()
	{
		for (int i = 0; i <= 15; i++) {
			iTween.RotateBy (GameObject.Find ("Gear ("+i+")"), iTween.Hash ("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		}
		GameObject.Find("line").GetComponent<Animator>().enabled=true;
		
		GameObject.Find("line1").GetComponent<Animator>().enabled=true;
		// ctr maps to group ctr / 3 and slot ctr % 3, with slot x at 3.03, 6.95 or 10.71; e.g. ctr
		// 4 moves packets1 to 6.95. Values outside 0 to 8 move nothing, but the gears and belts
		// still run for 2 seconds.
		if(GameManager.Instance.ctr==0)
			iTween.MoveTo (GameObject.Find("packets"), iTween.Hash ("x", 3.03f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		if(GameManager.Instance.ctr==1)
			iTween.MoveTo (GameObject.Find("packets"), iTween.Hash ("x", 6.95f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		if(GameManager.Instance.ctr==2)
			iTween.MoveTo (GameObject.Find("packets"), iTween.Hash ("x", 10.71f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		if(GameManager.Instance.ctr==3)
			iTween.MoveTo (GameObject.Find("packets1"), iTween.Hash ("x", 3.03f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		if(GameManager.Instance.ctr==4)
			iTween.MoveTo (GameObject.Find("packets1"), iTween.Hash ("x", 6.95f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		if(GameManager.Instance.ctr==5)
			iTween.MoveTo (GameObject.Find("packets1"), iTween.Hash ("x", 10.71f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		if(GameManager.Instance.ctr==6)
			iTween.MoveTo (GameObject.Find("packets2"), iTween.Hash ("x", 3.03f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		if(GameManager.Instance.ctr==7)
			iTween.MoveTo (GameObject.Find("packets2"), iTween.Hash ("x", 6.95f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		if(GameManager.Instance.ctr==8)
			iTween.MoveTo (GameObject.Find("packets2"), iTween.Hash ("x", 10.71f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
		
		
		// Matches the 2 second tween time, so belts and gears stop as the packet arrives.
		yield return new WaitForSeconds (2f);
		GameObject.Find("line").GetComponent<Animator>().enabled=false;
		
		GameObject.Find("line1").GetComponent<Animator>().enabled=false;
		for (int i = 0; i <= 15; i++) {
			
			iTween.Stop (GameObject.Find ("Gear ("+i+")"));
		}
	}
	
	public void play()
	{
		// GetInt returns 0 for a missing key, so the first visit sets Level5Lock to 1 and later
		// visits leave it unchanged.
		if (PlayerPrefs.GetInt("Level5Lock") == 0) 
		{		
			PlayerPrefs.SetInt("Level5Lock",1);
		}

		Application.LoadLevel(1);
	}
	// Update is called once per frame
	void Update () {
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
