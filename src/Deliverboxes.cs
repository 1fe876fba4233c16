/*
 * Runs a drive scene through the shared GameManager.move_car flag. The press handler sets the flag
 * and starts the engine sound. The release handler clears it, stops the t1 to t4 wheel tweens and
 * stops the sound. While the flag is set, Update scrolls bg and spins the wheels. Once the object
 * named bg passes the finish mark, Update hides the Go button, clears the flag and brings in the
 * Next button with sounds and particles.
 */
using UnityEngine;
using UnityEngine.UI;

public class Deliverboxes : MonoBehaviour
{
    public GameObject bg;


    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // Start zeroes boxctr and clears move_car, so nothing moves until the press handler runs.
        GameManager.Instance.boxctr=0;
        GameManager.Instance.move_car=false;
    }
    public void oncardown()
    {
        GameManager.Instance.move_car = true;
        GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
    }
    public void oncarup()
    {
        GameManager.Instance.move_car = false;
        iTween.Stop(GameObject.Find("t1"));
        iTween.Stop(GameObject.Find("t2"));
        iTween.Stop(GameObject.Find("t3"));
        iTween.Stop(GameObject.Find("t4"));
        GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
    }
    public void play()
    {
        Application.LoadLevel(19);
    }

    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.Landscape;
        if(GameManager.Instance.move_car)
        {
            // Scrolls the background left at 5 units per second of movement, so going from local x
            // 0 to -22.25 takes about 4.45 seconds.
            bg.transform.Translate(-5 * Time.deltaTime, 0, 0);
          
            iTween.RotateBy(GameObject.Find("t1"), iTween.Hash("z", -45, "speed", 200, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
    iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -45, "speed", 200, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
    iTween.RotateBy(GameObject.Find("t3"), iTween.Hash("z", -45, "speed", 200, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
    iTween.RotateBy(GameObject.Find("t4"), iTween.Hash("z", -45, "speed", 200, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        if(GameObject.Find("bg").transform.localPosition.x<-22.25f)
        {
            GameObject.Find("Go").GetComponent<SpriteRenderer>().enabled=false;
    GameObject.Find("Go").GetComponent<tk2dButton>().enabled=false;
    GameManager.Instance.move_car = false;
   iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x", 4.4f, "time", 2f, "easetype",iTween.EaseType.easeOutBounce));
   GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
   GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
    GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
        }
        }
    }
}
