using UnityEngine;
using DG.Tweening;
using Prime31;
using Cross;
public class Loadmaize : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Reset on entry because the shared state outlives the previous scene.
		GameManager.Instance.maizecount = 0;
		
		Camera.main.aspect = 3.0f / 2.0f;

	}

	public void play()
	{
		// Loads scene index 9, which depends on the build order.
		Application.LoadLevel (9);
	}
	// Update is called once per frame
	void Update () {
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
