using UnityEngine;
using System.Collections;

/// <summary>
/// Corn-cob screen: Drag2 counts the swipes from 0 and, after the last, starts loadlevel by name.
/// </summary>
public class corncobcover : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 3.0f / 2.0f;
		// Drag2 counts from 0 and nothing else resets the shared counter.
		GameManager.Instance.corncob = 0;
	}

	IEnumerator loadlevel()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel (11);
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
