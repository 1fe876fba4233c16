/*
 * Shows a promotional panel when GameManager holds an enabled ad with a texture and a link that is
 * not this app's own store page. The panel slides to local x 0, and the game pauses once it
 * arrives. Either close handler slides it back off-screen and restores time, and the install
 * handler also opens the ad link.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class ShowImage : MonoBehaviour {
	public GameObject imageToDisplay;
	public string mygamelink;


	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update () {

	}
	public void showimage()
	{
		Debug.Log("inside the function");
		 mygamelink = "https://play.google.com/store/apps/details?id=" + Application.identifier;
			// boolyesno is compared with the string "true", and the ad is skipped when its link
			// equals this app's own page.
			if (GameManager.Instance.boolyesno == "true" && GameManager.Instance.link != null && GameManager.Instance.texture != null && mygamelink != GameManager.Instance.link ) {

			imageToDisplay.transform.GetChild (0).GetComponent<Image> ().sprite = Sprite.Create (GameManager.Instance.texture, new Rect (0, 0, GameManager.Instance.texture.width, GameManager.Instance.texture.height), new Vector2 (0, 0));
			imageToDisplay.transform.DOLocalMoveX (0, 0.7f,false).SetDelay (0.2f).SetEase (Ease.OutBack).OnComplete (() =>
			{
					//create event for how many people see the ad
					Analytics.LogEvent("The People Who see Ad","Dialog Appearance",1);
					// The pause holds until crossbutton or addbutton sets timeScale back to 1.
					Time.timeScale = 0;
				
			
			}
			);
			
		} else
		  {
			Analytics.LogEvent("Ad is not come","Ad is not come",1);
		}
	}

	public void crossbutton()
	{
		Analytics.LogEvent("The People Who Press Cross Button","Cross Button Press",1);
		imageToDisplay.transform.DOLocalMove (new Vector3 (-11112.95f, -1.66f, 1f), 0.7f,false).SetDelay (0.2f).SetEase (Ease.OutBack).OnComplete (() =>
		{
		});
		Time.timeScale = 1;
	}

	public void addbutton()
	{
		Analytics.LogEvent("The People Who Press Install Button","Install Button Press",1);
		imageToDisplay.transform.DOLocalMove (new Vector3 (-11112.95f, -1.66f, 1f), 0.7f,false).SetDelay (0.2f).SetEase (Ease.OutBack).OnComplete (() =>
		{
		});
		Time.timeScale = 1;

		Application.OpenURL(GameManager.Instance.link); 

	}


}
