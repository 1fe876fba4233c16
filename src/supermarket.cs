using UnityEngine;

public class supermarket : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Camera.main.aspect = 1.5f;

		// Shows the interstitial that TsAdsManager keeps preloaded whenever this scene opens.
		TsAdsManager.ShowFb ();
	}

	public void play()
	{
		Application.LoadLevel (0);
		// Destroys the "bgsound" object on the way home, so the background music stops there.
		Destroy(GameObject.Find("bgsound"));
	}

	public void rateus()
	{
		TsAdsManager.RateUs ();
	}

	public void onreplay()
	{
		Application.LoadLevel (1);
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
