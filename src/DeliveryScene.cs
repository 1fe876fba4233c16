/*
 * Runs a short drive that ends with a brake choice. Pressing sets GameManager.move_car, and Update
 * then scrolls bg and spins wheels t1 and t2. Once bg passes local x -0.34, Update swaps the
 * Forward button for Brake and sends the Truck to local x 11.94. The Brake release handler halts
 * that move and slides Next in. If the move finishes first, its oncomplete calls stop, which hides
 * Brake and slides replay in instead. play unlocks Level2Lock before loading scene 1.
 */
using UnityEngine;
using tk2dRuntime;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class DeliveryScene : MonoBehaviour
{
    public GameObject bg;
    public GameObject btn;
    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1.5f;
        GameManager.Instance.move_car = false;
        GameObject.Find("Canvas (1)").GetComponent<ShowImage>().showimage();
    }
    public void oncardown()
    {
        GameManager.Instance.move_car = true;
        GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
    }
    public void oncarup()
    {
        // Brake's button is switched off first so it cannot fire this handler again.
        GameObject.Find("Brake").GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.move_car = false;
        iTween.Stop(GameObject.Find("t1"));
        iTween.Stop(GameObject.Find("t2"));
        // Stopping the Truck tween here also cancels its oncomplete, so stop() does not run and
        // replay stays off screen.
        iTween.Stop(GameObject.Find("Truck"));
        iTween.Stop(GameObject.Find("replay"));
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 3.76f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
    }
    public void play()
    {
        // GetInt returns 0 for a key that was never set, so a first visit and a stored 0 both
        // unlock level 2; a stored 1 is left as is.
        if (PlayerPrefs.GetInt("Level2Lock") == 0)
        {
            PlayerPrefs.SetInt("Level2Lock",1);
        }
       
        Application.LoadLevel(1);
    }
    public void rateus()
    {
        

    }
    public void onreplay()
    {
        Application.LoadLevel(9);
    }
    public void stop()
    {
        GameObject.Find("Brake").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Brake").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("replay"), iTween.Hash("x", 3.76f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
    }
    // Update is called once per frame
    void Update()
    {

        Screen.orientation = ScreenOrientation.Landscape;
        if (GameManager.Instance.move_car)
        {
            bg.transform.Translate(-5 * Time.deltaTime, 0, 0);

            iTween.RotateBy(GameObject.Find("t1"), iTween.Hash("z", -45, "speed", 200, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -45, "speed", 200, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            if (GameObject.Find("bg").transform.localPosition.x < -0.34f)
            {
           
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Brake").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("Brake").GetComponent<tk2dButton>().enabled = true;
                btn.SetActive(true);
                GameObject.Find("Forward").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Forward").GetComponent<tk2dButton>().enabled = false;
                GameManager.Instance.move_car = false;
                // oncomplete calls stop on this object after the 3-second move, unless oncarup
                // stops the Truck tween first.
                iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", 11.94f, "time", 3f, "easetype", iTween.EaseType.linear, "islocal", true, "oncomplete", "stop", "oncompletetarget", this.gameObject));
            }
        }
    }
}
