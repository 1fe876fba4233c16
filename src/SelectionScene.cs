/*
 * Enables level buttons from saved unlock flags, then records the chosen level and loads scene 2.
 */
using UnityEngine;

public class SelectionScene : MonoBehaviour {
	public GameObject Lock1;
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject lock1Image;
	public GameObject lock2Image;
	public GameObject lock3Image;
	public GameObject lock4Image;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		// Keys are offset by one: Level2Lock unlocks Lock1, and so on up to Level5Lock for Lock4.
		// A missing key reads as 0, so that button stays disabled and its lock image stays
		// visible.
		if(PlayerPrefs.GetInt("Level2Lock") == 1)
		{
			Lock1.GetComponent<tk2dButton>().enabled=true;
			lock1Image.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level3Lock") == 1)
		{
			Lock2.GetComponent<tk2dButton>().enabled=true;
			lock2Image.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level4Lock") == 1)
		{
			Lock3.GetComponent<tk2dButton>().enabled=true;
			lock3Image.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level5Lock") == 1)
		{
			Lock4.GetComponent<tk2dButton>().enabled=true;
			lock4Image.SetActive(false);
		}
	}
	public void LoadingScene (int i) 
	{
		GameManager.Instance.SelectionJ = i;
		Debug.Log ("SelectionJ" + GameManager.Instance.SelectionJ);
		Application.LoadLevel(2);
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
