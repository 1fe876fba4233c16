/*
 * Builds a packet design from cycling choices and then plays it through a production line. The
 * packet, label and flavour handlers each step their own GameManager counter (ctr, ctr1, ctr2) to
 * pick a sprite from the matching array. The color handler combines ctr with ctr3 to pick a tinted
 * packet from colors. onnext copies the chosen sprites onto display objects and runs gears and
 * belt animators while moving the packet to a station chosen by ctr2. It then either reloads scene
 * 15 or shows an ad and the Next button, depending on GameManager.nextlevel1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using tk2dRuntime;

public class Designpack : MonoBehaviour
{
    /// <summary>
    /// packet, flavour and label need at least three sprites each; colors needs nine, three per
    /// packet, indexed as (ctr - 1) * 3 + (ctr3 - 1).
    /// </summary>
    public Sprite[] packet;
    public Sprite[] colors;
    public Sprite[] flavour;
    public Sprite[] label;
    
    public GameObject minibg;

    // Use this for initialization
    IEnumerator Start()
    {
        // Start runs as a coroutine: it zeroes all four choice counters at once, then waits 2
        // seconds before activating minibg.
        Camera.main.aspect = 1.5f;
        GameManager.Instance.ctr = 0;
        GameManager.Instance.ctr1 = 0;
        GameManager.Instance.ctr2 = 0;
        GameManager.Instance.ctr3=0;
        yield return new WaitForSeconds(2f);
         
        minibg.SetActive(true);
    }
    public void onpacket()
    {

        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.ctr++;
        // Each packet press enables the Colors button. ctr3 is not reset here, so after a packet
        // switch the next color press continues the old step: with ctr3 at 1, switching to packet
        // 2 and pressing color gives colors[4].
        GameObject.Find("Colors").GetComponent<tk2dButton>().enabled = true;
      // ctr runs 1 to 3 to pick packet[0..2]; the fourth press wraps it to 1 and shows packet[0].
      if(GameManager.Instance.ctr==1)
{
    GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite=packet[0];
}
if(GameManager.Instance.ctr==2)
{
    GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite=packet[1];
}
if(GameManager.Instance.ctr==3)
{
    GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite=packet[2];
}
        
        if(GameManager.Instance.ctr==4)
        {
            GameManager.Instance.ctr=1;
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite=packet[0];
        }
        
        
    }

    public void onlabel()
    {

        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        // ctr1 cycles 1, 2, 3 and drops back to 0 on the third press, so the fourth press shows
        // label[0] again, the same cycle as packets though the counter wraps one step earlier.
        GameManager.Instance.ctr1++;
       if(GameManager.Instance.ctr1==1)
{
    GameObject.Find("labelobj").GetComponent<SpriteRenderer>().sprite=label[0];
}
if(GameManager.Instance.ctr1==2)
{
    GameObject.Find("labelobj").GetComponent<SpriteRenderer>().sprite=label[1];
}
if(GameManager.Instance.ctr1==3)
{
    GameObject.Find("labelobj").GetComponent<SpriteRenderer>().sprite=label[2];
    
    GameManager.Instance.ctr1=0;
    
}

    }
     public void onflavour()
    {

        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        // Choosing a flavour enables Go; ctr2 also decides which station onnext sends the packet
        // to.
        GameObject.Find("Go").GetComponent<tk2dButton>().enabled = true;
        GameManager.Instance.ctr2++;
       if(GameManager.Instance.ctr2==1)
{
    GameObject.Find("flavourobj").GetComponent<SpriteRenderer>().sprite=flavour[0];
}
if(GameManager.Instance.ctr2==2)
{
    GameObject.Find("flavourobj").GetComponent<SpriteRenderer>().sprite=flavour[1];
}
if(GameManager.Instance.ctr2==3)
{
    GameObject.Find("flavourobj").GetComponent<SpriteRenderer>().sprite=flavour[2];
}
   
        if(GameManager.Instance.ctr2==4)
        {
            GameManager.Instance.ctr2=1;
            GameObject.Find("flavourobj").GetComponent<SpriteRenderer>().sprite=flavour[0];
        }

    }
    public void oncolor()
    {

        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.ctr3++;
        // Each branch reads the packet row from ctr and the step from ctr3, so ctr 3 with ctr3 2
        // selects colors[7]. On step 3, ctr3 goes back to 0 so the next press restarts at the
        // row's first tint.
        if (GameManager.Instance.ctr == 1 && GameManager.Instance.ctr3 == 1)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[0];

        }
        else if (GameManager.Instance.ctr == 1 && GameManager.Instance.ctr3 == 2)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[1];

        }
        else if (GameManager.Instance.ctr == 1 && GameManager.Instance.ctr3 == 3)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[2];
            GameManager.Instance.ctr3 = 0;
        }
        else if (GameManager.Instance.ctr == 2 && GameManager.Instance.ctr3 == 1)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[3];

        }
        else if (GameManager.Instance.ctr == 2 && GameManager.Instance.ctr3 == 2)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[4];

        }
        else if (GameManager.Instance.ctr == 2 && GameManager.Instance.ctr3 == 3)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[5];
            GameManager.Instance.ctr3 = 0;
        }
        else if (GameManager.Instance.ctr == 3 && GameManager.Instance.ctr3 == 1)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[6];

        }
        else if (GameManager.Instance.ctr == 3 && GameManager.Instance.ctr3 == 2)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[7];

        }
        else if (GameManager.Instance.ctr == 3 && GameManager.Instance.ctr3 == 3)
        {
            GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite = colors[8];
            GameManager.Instance.ctr3 = 0;
        }
       
       
        

    }
   IEnumerator onnext()
    {
        // nextlevel1 is not reset in Start, so it keeps counting for as long as GameManager keeps
        // its value.
        GameManager.Instance.nextlevel1++;
        yield return new WaitForSeconds(0.2f);
         iTween.MoveTo(GameObject.Find("Popup"),iTween.Hash("x",9.79f,"time",1f, "easetype", iTween.EaseType.easeInOutBounce));
        yield return new WaitForSeconds(0.2f);
        // The chosen sprites are copied to the display objects before the line starts, so later
        // presses on the design objects no longer change what rides the belt.
        GameObject.Find("packetsp").GetComponent<SpriteRenderer>().sprite = GameObject.Find("packetobj").GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("labelsp").GetComponent<SpriteRenderer>().sprite = GameObject.Find("labelobj").GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("flavoursp").GetComponent<SpriteRenderer>().sprite = GameObject.Find("flavourobj").GetComponent<SpriteRenderer>().sprite;
        yield return new WaitForSeconds(2f);
        // i runs 0 to 15 inclusive, so sixteen objects named Gear (0) to Gear (15) are spun.
        for (int i = 0; i <=15; i++)
        {
            iTween.RotateBy(GameObject.Find("Gear ("+i+")"), iTween.Hash("z", -45, "speed", 200, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        }
      
         GameObject.Find("line").GetComponent<Animator>().enabled=true;
    GameObject.Find("line1").GetComponent<Animator>().enabled=true;
    // ctr2 values 1, 2 and 3 send the packet to x -2.23, 0.27 or 2.77. One second later the line
    // halts and caramelpart, cheesepart or saltpart plays.
    if(GameManager.Instance.ctr2==1)
{
    iTween.MoveTo(GameObject.Find("packetsp"),iTween.Hash("x",-2.23f,"time",1f, "easetype", iTween.EaseType.linear));
     yield return new WaitForSeconds(1f);
     for (int i = 0; i <=15; i++)
        {
            iTween.Stop(GameObject.Find("Gear ("+i+")"));
        }
      
         GameObject.Find("line").GetComponent<Animator>().enabled=false;
    GameObject.Find("line1").GetComponent<Animator>().enabled=false;
    GameObject.Find("caramelpart").GetComponent<ParticleSystem>().Play();
}
if(GameManager.Instance.ctr2==2)
{
    iTween.MoveTo(GameObject.Find("packetsp"),iTween.Hash("x",0.27f,"time",1f, "easetype", iTween.EaseType.linear));
     yield return new WaitForSeconds(1f);
     for (int i = 0; i <=15; i++)
        {
            iTween.Stop(GameObject.Find("Gear ("+i+")"));
        }
      
         GameObject.Find("line").GetComponent<Animator>().enabled=false;
    GameObject.Find("line1").GetComponent<Animator>().enabled=false;
    GameObject.Find("cheesepart").GetComponent<ParticleSystem>().Play();
}
if(GameManager.Instance.ctr2==3)

{
    iTween.MoveTo(GameObject.Find("packetsp"),iTween.Hash("x",2.77f,"time",1f, "easetype", iTween.EaseType.linear));
     yield return new WaitForSeconds(1f);
     for (int i = 0; i <=15; i++)
        {
            iTween.Stop(GameObject.Find("Gear ("+i+")"));
        }
      
         GameObject.Find("line").GetComponent<Animator>().enabled=false;
    GameObject.Find("line1").GetComponent<Animator>().enabled=false;
    GameObject.Find("saltpart").GetComponent<ParticleSystem>().Play();
}
// After a 5-second pause the line restarts and carries the packet off to x 5.69. From the call to
// this point the sequence takes 0.2 + 0.2 + 2 + 1 + 5 + 1 = 9.4 seconds, plus 0.5 before the final
// branch.
yield return new WaitForSeconds(5f);
      for (int i = 0; i <=15; i++)
        {
            iTween.RotateBy(GameObject.Find("Gear ("+i+")"), iTween.Hash("z", -45, "speed", 200, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        }
       GameObject.Find("line").GetComponent<Animator>().enabled=true;
    GameObject.Find("line1").GetComponent<Animator>().enabled=true;
       iTween.MoveTo(GameObject.Find("packetsp"),iTween.Hash("x",5.69f,"time",1f, "easetype", iTween.EaseType.linear));
       yield return new WaitForSeconds(1f);
        for (int i = 0; i <=15; i++)
        {
            iTween.Stop(GameObject.Find("Gear ("+i+")"));
        }
      
         GameObject.Find("line").GetComponent<Animator>().enabled=false;
    GameObject.Find("line1").GetComponent<Animator>().enabled=false;
    yield return new WaitForSeconds(0.5f);

    // Counting from 0, the first and second runs reload scene 15, while the third and later runs
    // show the ad and slide Next to local x 4.14.
    if(GameManager.Instance.nextlevel1<3)
    {
         Application.LoadLevel(15);
GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
    GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
    GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
    }
    else
    {

        TsAdsManager.ShowUnityAd();
         iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",4.14f,"time",1f, "easetype", iTween.EaseType.linear,"islocal",true));
GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
    GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
    GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
    }


    }
   
    public void play()
    {
        Application.LoadLevel(16);
    }



    // Update is called once per frame
    void Update()
    {
        Screen.orientation = ScreenOrientation.Landscape;

    }
}
