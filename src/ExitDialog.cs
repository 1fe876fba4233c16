/*
 * Slides an exit confirmation panel in on the Escape key and out again on No or Rate, while Yes
 * quits the application. While the panel shows, the menu's Play, Rate us and privacybtn buttons
 * are disabled and the state is recorded in GameManager.b_ExitDialogEnable.
 */
using UnityEngine;
using DG.Tweening;
using Prime31;

public class ExitDialog : MonoBehaviour {

	/// <summary>
	/// Static, so MainScene can clear it while its privacy panel is open and Escape is then
	/// ignored; it keeps its value across scene loads until Start sets it back to true.
	/// </summary>
	public static bool exitcheck;
	// Use this for initialization
	void Start () {
	
		exitcheck = true;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		if(Input.GetKeyDown(KeyCode.Escape) && exitcheck==true)
		{
			// Moves the panel to the origin in 0.3 seconds; BtnNo and BtnRate move it back out to
			// x 10.
			iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (0f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
			GameManager.Instance.b_ExitDialogEnable = true;
				GameObject.Find ("Play").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Rate us").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("privacybtn").GetComponent<tk2dButton> ().enabled = false;
		}
	
	}

	void BtnYes()
	{
		Application.Quit ();
	}

	void BtnNo()
	{
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		GameObject.Find ("Play").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Rate us").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("privacybtn").GetComponent<tk2dButton> ().enabled = true;
		exitcheck = true;
	}
	/// <summary>
	/// Hides the dialog and turns the menu buttons back on but, unlike BtnNo, leaves exitcheck alone.
	/// </summary>
	void BtnRate()
	{
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		GameObject.Find ("Play").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Rate us").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("privacybtn").GetComponent<tk2dButton> ().enabled = true;
	}
}
