using UnityEngine;
using DG.Tweening;
using Prime31;
using Cross;

public class MaizeCollection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		GameManager.Instance.corncount = 0;

		Camera.main.aspect = 3.0f / 2.0f;
	
	}
	
	public void play()
	{
		// Loads scene index 8, which depends on the build order.
		Application.LoadLevel (8);
	}
	// Update is called once per frame
	void Update () {
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
