using UnityEngine;

public class Sowingseed : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		// Resets the counters shared through GameManager so the level starts fresh on replay.
		GameManager.Instance.waterctr = 0;
		GameManager.Instance.seedcount = 0;

		iTween.MoveTo(GameObject.Find("Seed Sack"),iTween.Hash("x",-3.95f,"y",-0.38f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));
	}
	public void play()
	{
		Application.LoadLevel (6);
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
