/*
 * Shows a loading bar: Start grows the "front-bar" object to full width over two seconds, and
 * Update polls its scale each frame to load the scene matching GameManager.Instance.SelectionJ.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		iTween.ScaleTo(GameObject.Find("front-bar"),iTween.Hash("x", 1F, "time", 2F,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Waits two seconds, the bar's duration, then loads scene 3 only when selectionctr is 0.
	/// </summary>
	IEnumerator onnext(){
		yield return new WaitForSeconds(2f);
		if(GameManager.Instance.selectionctr == 0){
			Application.LoadLevel(3);
		}
		
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// A SelectionJ outside 1–5 loads nothing, leaving the full bar on screen.
		if(GameObject.Find ("front-bar").transform.localScale.x > .99f){
			if(GameManager.Instance.SelectionJ == 1){
				TsAdsManager.ShowAdmobInterstitial();
				Application.LoadLevel(3);
			}
			if(GameManager.Instance.SelectionJ == 2){
				Application.LoadLevel(10);
			}
			if(GameManager.Instance.SelectionJ == 3){
				Application.LoadLevel(14);
			}
			if(GameManager.Instance.SelectionJ == 4){
				Application.LoadLevel(15);
			}
			if(GameManager.Instance.SelectionJ == 5){
				Application.LoadLevel(18);
			}			
		}
	}
}
