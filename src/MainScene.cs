/*
 * Drives the main menu. Start resets nextlevel, starts the background music if it is not already
 * playing and drops the title in, and that tween's completion chains to Btns and then allBtns.
 * Those grow the Play and Rate us buttons and then loop them. The privacy panel toggles the three
 * menu buttons and ExitDialog.exitcheck together, so Escape cannot open the exit panel over it.
 */
using UnityEngine;
using DG.Tweening;
using Prime31;

public class MainScene : MonoBehaviour {
    public AudioSource bgsound;
    public GameObject privacyBtnCheck,okBtnCheck;
    // Use this for initialization
    void Start () {

		GameManager.Instance.nextlevel = 0;
		Camera.main.aspect = 3.0f / 2.0f;
		Screen.fullScreen = false;
        if(bgsound.isPlaying == false)
        {

            bgsound.Play();

        }

		// oncomplete calls Btns on this object by name once the 2 second elastic move ends.
		iTween.MoveTo (GameObject.Find ("Title"), iTween.Hash ("x",-2.86f,"y",0.88f,"islocal",true, "time", 2f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","Btns","oncompletetarget",gameObject));

	}

	void Btns()
	{
		iTween.ScaleTo (GameObject.Find ("Play"), iTween.Hash ("x",1f,"y",1f,"islocal",true, "delay",0.1f,"time", 0.7f, "easetype", iTween.EaseType.easeInOutBack));

		// Only this tween calls allBtns, after its 0.3 second delay and 0.7 second scale, so the
		// idle loops start once both buttons are full size (Play finishes at 0.8 seconds, Rate us
		// at 1.0).
		iTween.ScaleTo (GameObject.Find ("Rate us"), iTween.Hash ("x",1f,"y",1f,"islocal",true,"delay",0.3f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBack,"oncomplete","allBtns","oncompletetarget",gameObject));
	}

	void allBtns()
	{
		iTween.ScaleTo (GameObject.Find ("Play"), iTween.Hash("x",0.8f,"y",0.8f, "islocal",true,"time",1f,"looptype", iTween.LoopType.pingPong));

		iTween.RotateTo (GameObject.Find ("Rate us"), iTween.Hash("z",20f,"islocal",true,"time",1f,"looptype",iTween.LoopType.pingPong));
	}
	public void rateus()
	{
		TsAdsManager.RateUs ();
	}

	public void play()
	{
        // Keeps the music source's GameObject alive through the load of scene 1.
        DontDestroyOnLoad(bgsound);

		Application.LoadLevel(1);
	}
    public void okBtn()
    {
        privacyBtnCheck.SetActive(false);
        GameObject.Find("privacybtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Play").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Rate us").GetComponent<tk2dButton>().enabled = true;
        ExitDialog.exitcheck = true;
    }
    public void privacyBtn()
    {
        privacyBtnCheck.SetActive(true);
        GameObject.Find("privacybtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Play").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Rate us").GetComponent<tk2dButton>().enabled = false;
        ExitDialog.exitcheck = false;
    }
    // Update is called once per frame
    void Update () {

		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

}
