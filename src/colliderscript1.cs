/*
 * Drives a series of scripted steps in a Unity scene from trigger contacts. One component sits on
 * several differently named objects, and each branch of OnTriggerEnter fires only for one pairing
 * of this object's name with the other collider's name or tag. Progress is kept in three shared
 * counters on GameManager.Instance (spoonctr, ctr, boxctr), which later contacts read to choose
 * which sprite to show or when a stage is finished. Colliders are switched off and on to force an
 * order: each step disables what it just handled and enables the next target, so a later trigger
 * only counts once the earlier step is done. Timed pauses come from the coroutine form of
 * OnTriggerEnter, and iTween does the movement, scaling and rotation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Holds no fields. All state is looked up by object name at each contact or kept in GameManager,
/// so scene objects must carry the names used below.
/// </summary>
public class colliderscript1 : MonoBehaviour
{
	void Start ()
	{

	}
	
	/// <summary>
	/// Because this returns IEnumerator, Unity runs each contact as its own coroutine, so two
	/// contacts close together can run interleaved. Every branch is a separate if that also tests
	/// this object's own name, so which branches can match depends on the object this component is
	/// placed on.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other)
	{
		// First half of a spoon trip, where touching the sack fills the spoon. The sack's collider
		// is turned off so the spoon cannot refill until the pour turns it back on. The tub's
		// collider is turned on so the tub is the next contact that counts.
		if (other.gameObject.name == "Corn Sack" && gameObject.name == "spooncollide") {
			GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find ("spooncorn").GetComponent<SpriteRenderer>().enabled = true;
			Debug.Log("spooncornctr"+GameManager.Instance.spoonctr);

			GameObject.Find ("tub").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled = true;
		}
		// Second half of a spoon trip, a pour into the tub. Turning the tub's collider off again
		// restores the sack-then-tub order.
		if (other.gameObject.name == "tub" && gameObject.name == "spooncollide") {
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("hand1").GetComponent<SpriteRenderer>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			Debug.Log("spooncornctrone"+GameManager.Instance.spoonctr);

			// Drag1 is removed for the scripted pour, and a new instance is added back once the
			// spoon returns. Any state the old instance held is not carried over.
			Destroy(GameObject.Find ("spoon").GetComponent<Drag1>());
			// Orders 3 and 4 keep spooncorn drawn just above the spoon during the pour. They are
			// raised to 8 and 9 when the spoon is handed back.
			GameObject.Find ("spoon").GetComponent<SpriteRenderer> ().sortingOrder = 3;
			GameObject.Find ("spooncorn").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			// The spoon moves to local (-8.78, 1.4) over one second, then spooncorn moves to (1,
			// -0.71). Each wait matches its tween's time, so the two moves run one after the other
			// rather than together.
			iTween.MoveTo (GameObject.Find ("spoon"),
						   iTween.Hash ("x", -8.78f,"y",1.4f,
							"time", 1.0f,
							"easetype", iTween.EaseType.linear,
							"islocal", true));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo (GameObject.Find ("spooncorn"),
						   iTween.Hash ("x", 1f,"y",-0.71f,
							"time", 1.0f,
							"easetype", iTween.EaseType.linear,
							"islocal", true));
			yield return new WaitForSeconds(1f);
			// spoonctr is read here, before it is incremented further down. The first pour (0)
			// grows Corn layer's y scale to 0.3, the second (1) to 0.6 and the third (2) to 1. The
			// fourth pour (3) matches no case and leaves the layer as it is.
			if (GameManager.Instance.spoonctr == 0) 
			{
				iTween.ScaleTo (GameObject.Find ("Corn layer"),
						   iTween.Hash (
							"y", 0.3f,
							"time", 1.0f,
							"easetype", iTween.EaseType.linear,
							"islocal", true));
			}
			if (GameManager.Instance.spoonctr == 1) 
			{
				iTween.ScaleTo (GameObject.Find ("Corn layer"),
						   iTween.Hash (
							"y", 0.6f,
							"time", 1.0f,
							"easetype", iTween.EaseType.linear,
							"islocal", true));
			}
			if (GameManager.Instance.spoonctr == 2) 
			{
				iTween.ScaleTo (GameObject.Find ("Corn layer"),
						   iTween.Hash (
							"y", 1f,
							"time", 1.0f,
							"easetype", iTween.EaseType.linear,
							"islocal", true));
			}
			// The corn sprite is hidden as the pour ends. It is then slid back to (0.45, -0.24)
			// over half a second while invisible, ready for the next fill.
			GameObject.Find ("spooncorn").GetComponent<SpriteRenderer>().enabled = false;

			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo (GameObject.Find ("spooncorn"),
						   iTween.Hash ("x", 0.45f,"y",-0.24f,
							"time", 0.5f,
							"easetype", iTween.EaseType.linear,
							"islocal", true));
			// Hands the spoon back: a fresh Drag1, draw orders restored, and the sack's collider
			// re-enabled so the next trip can start.
			GameObject.Find ("spoon").AddComponent<Drag1>();
			GameObject.Find ("spoon").GetComponent<SpriteRenderer> ().sortingOrder = 8;
			GameObject.Find ("spooncorn").GetComponent<SpriteRenderer> ().sortingOrder = 9;
			GameObject.Find ("Corn Sack").GetComponent<BoxCollider>().enabled = true;
			// The counter only advances after about 3.5 seconds of waits (1 + 1 + 0.5 + 1), so it
			// lags behind the start of each pour.
			yield return new WaitForSeconds(1f);
			GameManager.Instance.spoonctr++;
			// Trace: pours advance spoonctr 0→1→2→3→4, and at 4 the spoon task closes. Colliders
			// on this object, the sack and the object named spooncollide go off, and drag is
			// removed. The spoon slides to x = -12 and Cap moves to (-7.72, 0.85), and only then
			// are btn's button and the hand sprite enabled.
			if (GameManager.Instance.spoonctr == 4) 
			{
				GameObject.Find("hand1").GetComponent<SpriteRenderer> ().enabled = false;
				gameObject.GetComponent<BoxCollider> ().enabled = false;
				Destroy(GameObject.Find ("spoon").GetComponent<Drag1>());
				GameObject.Find ("Corn Sack").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("spooncollide").GetComponent<BoxCollider>().enabled = false;
				iTween.MoveTo (GameObject.Find ("spoon"),
							   iTween.Hash ("x", -12f,
								"time", 1.0f,
								"easetype", iTween.EaseType.linear,
								"islocal", true));
				iTween.MoveTo (GameObject.Find ("Cap"),
							   iTween.Hash ("x", -7.72f,"y",0.85f,
								"time", 1.0f,
								"easetype", iTween.EaseType.linear,
								"islocal", true));
				GameObject.Find("btn").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=true;
			
			}
		}
		// Red, Blue and yellow share the single counter ctr: red packs use ctr 0–2, blue 3–5 and
		// yellow 6–8. Each pack reveals one of three packet sprites in reverse order (b3, b2, b1)
		// and raises ctr by one. Example: the third red pack arrives with ctr 2 and shows
		// packetredb1, then ctr becomes 3, the value the blue branch expects for its first pack.
		if (other.gameObject.tag == "redpack"&& gameObject.name == "Red") 
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.SetActive(false);
			if (GameManager.Instance.ctr == 0) 
			{
				GameObject.Find("packetredb3").GetComponent<SpriteRenderer>().enabled =true;
			}
			if (GameManager.Instance.ctr == 1) 
			{
				GameObject.Find("packetredb2").GetComponent<SpriteRenderer>().enabled =true;
			}
			if (GameManager.Instance.ctr == 2) 
			{
				GameObject.Find("packetredb1").GetComponent<SpriteRenderer>().enabled =true;
				// After a one-second pause this Red object is deactivated. No yield follows in
				// this block, so the remaining lines, including the onmove call, still run in this
				// same step. rpack then slides to x = 6.95 while Blue moves to x = 3.16 over two
				// seconds.
				yield return new WaitForSeconds(1f);

				gameObject.SetActive(false);
				GameObject.Find("rpack").GetComponent<SpriteRenderer>().enabled =true;
				iTween.MoveTo(GameObject.Find("rpack"), iTween.Hash("x", 6.95f,
					"time", 1.0f,
					"easetype", iTween.EaseType.linear,
					"islocal", true));
				iTween.MoveTo(GameObject.Find("Blue"), iTween.Hash("x", 3.16f,
					"time", 2.0f,
					"easetype", iTween.EaseType.linear,
					"islocal", true));
			}
			// ctr rises for every red pack, even one arriving with ctr past 2, which reveals
			// nothing. onmove on packingboxes is started by its string name, so that coroutine's
			// name must stay exactly onmove.
			GameManager.Instance.ctr+=1;
			GameObject.Find("packingboxes").GetComponent<packingboxes>().StartCoroutine ("onmove");
		}
		// Blue stage, the same pattern offset by three. ctr 3, 4 and 5 reveal packetblueb3, b2 and
		// b1. At 5, Blue is put away, bpack slides in and yellow moves to x = 3.16.
		if (other.gameObject.tag=="bluepack" && gameObject.name=="Blue")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.SetActive(false);
			if (GameManager.Instance.ctr ==3) 
			{
				GameObject.Find("packetblueb3").GetComponent<SpriteRenderer>().enabled =true;
			}
			if (GameManager.Instance.ctr ==4) 
			{
				GameObject.Find("packetblueb2").GetComponent<SpriteRenderer>().enabled =true;
			}
			if (GameManager.Instance.ctr ==5) 
			{
				GameObject.Find("packetblueb1").GetComponent<SpriteRenderer>().enabled =true;
				yield return new WaitForSeconds(1f);

				gameObject.SetActive(false);
				GameObject.Find("bpack").GetComponent<SpriteRenderer>().enabled =true;
				iTween.MoveTo(GameObject.Find("bpack"), iTween.Hash("x", 6.95f,
					"time", 1.0f,
					"easetype", iTween.EaseType.linear,
					"islocal", true));
				iTween.MoveTo(GameObject.Find("yellow"), iTween.Hash("x", 3.16f,
					"time", 2.0f,
					"easetype", iTween.EaseType.linear,
					"islocal", true));
			}
			GameManager.Instance.ctr+=1;
			GameObject.Find("packingboxes").GetComponent<packingboxes>().StartCoroutine ("onmove");

		}
		// Yellow stage: ctr 6, 7 and 8 reveal packetyellowb3, b2 and b1. At 8, ypack and Next
		// slide in and both particle systems play. ctr ends at 9 after the last yellow pack.
		if (other.gameObject.tag=="yellowpack"&& gameObject.name=="yellow")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.SetActive(false);
			if (GameManager.Instance.ctr ==6) 
			{
				GameObject.Find("packetyellowb3").GetComponent<SpriteRenderer>().enabled =true;
			}
			if (GameManager.Instance.ctr ==7) 
			{
				GameObject.Find("packetyellowb2").GetComponent<SpriteRenderer>().enabled =true;
			}
			if (GameManager.Instance.ctr ==8) 
			{
				GameObject.Find("packetyellowb1").GetComponent<SpriteRenderer>().enabled =true;
				yield return new WaitForSeconds(1f);
				gameObject.SetActive(false);
				GameObject.Find("ypack").GetComponent<SpriteRenderer>().enabled =true;
				iTween.MoveTo(GameObject.Find("ypack"), iTween.Hash("x", 6.95f,
					"time", 1.0f,
					"easetype", iTween.EaseType.linear,
					"islocal", true));
				iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 6.65f,
					"time", 1.0f,
					"easetype", iTween.EaseType.linear,
					"islocal", true));
				GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
			}
			GameManager.Instance.ctr+=1;
			GameObject.Find("packingboxes").GetComponent<packingboxes>().StartCoroutine ("onmove");
		}


		// Each box-tagged object reaching Back Gate is drawn at order 2 and moves to local (-0.62,
		// 0.23). It loses its collider, so it is counted only once. boxctr rises only after the
		// one-second move, and the third box starts the truck sequence.
		if(other.gameObject.tag=="box"&& gameObject.name=="Back Gate")
		{
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder=2;
			GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", -0.62f,"y", 0.23f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			yield return new WaitForSeconds(1f);
			GameManager.Instance.boxctr++;
			if (GameManager.Instance.boxctr == 3) 
			{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				gameObject.GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find ("Front gate").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find ("trucksound").GetComponent<AudioSource>().Play();
				// For three seconds bg slides to x = -1.3 while t1–t4 spin in -45° steps at speed
				// 200 with a looping type. The loops do not end by themselves, so the iTween.Stop
				// calls after the wait, together with stopping the truck sound, are what halt
				// them.
				iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", -1.3f,
					"time", 3.0f,
					"easetype", iTween.EaseType.linear,
					"islocal", true));
				iTween.RotateBy (GameObject.Find ("t1"),
							 iTween.Hash ("z", -45f,
								"speed", 200f,
								"looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (GameObject.Find ("t2"),
							 iTween.Hash ("z", -45f,
								"speed", 200f,
								"looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (GameObject.Find ("t3"),
							 iTween.Hash ("z", -45f,
								"speed", 200f,
								"looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (GameObject.Find ("t4"),
							 iTween.Hash ("z", -45f,
								"speed", 200f,
								"looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds(3f);
				GameObject.Find ("trucksound").GetComponent<AudioSource>().Stop();
				iTween.Stop(GameObject.Find ("t1"));
				iTween.Stop(GameObject.Find ("t2"));
				iTween.Stop(GameObject.Find ("t3"));
				iTween.Stop(GameObject.Find ("t4"));
				// Go becomes usable only after the truck move has finished.
				GameObject.Find ("Shutter").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("Go").GetComponent<tk2dButton>().enabled=true;
				GameObject.Find("Go").GetComponent<SpriteRenderer>().enabled=true;
			}
		}
		// Blue packets are shelved on rack in a fixed chain. Each landing packet loses its
		// collider, slides to its slot on y = 3.7, shrinks to scale 0.15 and turns on the next
		// packet's collider. Slots step right by about 0.36–0.41 (1.95, 2.31, 2.722, 3.1, 3.48,
		// 3.847), so b2 can only be placed after b1, and so on.
		if (other.gameObject.name=="packetblueb1"&& gameObject.name=="rack")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 1.95f,"y", 3.7f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetblueb2").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetblueb2"&& gameObject.name=="rack")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 2.31f,"y", 3.7f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetblueb3").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetblueb3"&& gameObject.name=="rack")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 2.722f,"y", 3.7f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetblueb4").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetblueb4"&& gameObject.name=="rack")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.1f,"y", 3.7f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetblueb5").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetblueb5"&& gameObject.name=="rack")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.48f,"y", 3.7f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetblueb6").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetblueb6"&& gameObject.name=="rack")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.847f,"y", 3.7f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			// The sixth packet closes the rack, and its collider goes off. After 1.2 s, a little
			// longer than the one-second tweens, all six packets are parented to bg. The names are
			// built as packetblueb1 to packetblueb6, so all six must exist and be active for Find
			// to return them.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds(1.2f);
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find("packetblueb"+i).transform.parent=GameObject.Find("bg").transform;
			}
			yield return new WaitForSeconds(1f);
			// A second later the task sounds and particles play. Blue slides out to x = -4.33 and
			// yellow moves in to x = 0.42.
			GameObject.Find ("TaskSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("goodwork").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("Blue"), iTween.Hash("x", -4.33f,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"islocal", true));
			iTween.MoveTo(GameObject.Find("yellow"), iTween.Hash("x", 0.42f,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"islocal", true));
			GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();

		}
		// Red packets follow the same chain on rack1 at y = 3.02, with slots from 1.9 to 3.85.
		if (other.gameObject.name=="packetredb1"&& gameObject.name=="rack1")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 1.9f,"y", 3.02f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetredb2").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetredb2"&& gameObject.name=="rack1")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 2.3f,"y", 3.02f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetredb3").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetredb3"&& gameObject.name=="rack1")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 2.68f,"y", 3.02f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetredb4").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetredb4"&& gameObject.name=="rack1")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.09f,"y", 3.02f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetredb5").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetredb5"&& gameObject.name=="rack1")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.49f,"y", 3.02f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetredb6").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetredb6"&& gameObject.name=="rack1")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.85f,"y", 3.02f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			// Here the wait before reparenting equals the one-second tween time.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds(1f);
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find("packetredb"+i).transform.parent=GameObject.Find("bg").transform;
			}
			yield return new WaitForSeconds(1f);
			GameObject.Find ("TaskSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("goodwork").GetComponent<AudioSource>().Play();
			GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Gud").GetComponent<ParticleSystem>().Play();
			// Closing moves for the red rack: Red leaves to x = -4.33 while Next, Rate us and
			// Replay all move to x = 4.02.
			iTween.MoveTo(GameObject.Find("Red"), iTween.Hash("x", -4.33f,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"islocal", true));
			iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.02f,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"islocal", true));
			iTween.MoveTo(GameObject.Find("Rate us"), iTween.Hash("x", 4.02f,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"islocal", true));
			iTween.MoveTo(GameObject.Find("Replay"), iTween.Hash("x", 4.02f,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"islocal", true));
		}
		// Yellow packets use rack2 at y = 2.33, with slots from 1.89 to 3.84 and the same collider
		// hand-off from each packet to the next.
		if (other.gameObject.name=="packetyellowb1"&& gameObject.name=="rack2")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 1.89f,"y", 2.33f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetyellowb2").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetyellowb2"&& gameObject.name=="rack2")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 2.24f,"y", 2.33f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetyellowb3").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetyellowb3"&& gameObject.name=="rack2")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 2.61f,"y", 2.33f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetyellowb4").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetyellowb4"&& gameObject.name=="rack2")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.02f,"y", 2.33f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetyellowb5").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetyellowb5"&& gameObject.name=="rack2")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.44f,"y", 2.33f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			GameObject.Find("packetyellowb6").GetComponent<BoxCollider>().enabled=true;
		}
		if (other.gameObject.name=="packetyellowb6"&& gameObject.name=="rack2")
		{
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.84f,"y", 2.33f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			iTween.ScaleTo(other.gameObject, iTween.Hash("x", 0.15f,"y", 0.15f,
						"time", 1.0f,
						"easetype", iTween.EaseType.linear,
						"islocal", true));
			// The last yellow packet stops rack2 taking contacts and the six yellow packets join
			// bg. After the sounds and particles, yellow leaves to x = -4.33 and Red comes in to x
			// = 0.42.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds(1f);
			for (int i = 1; i <= 6; i++) 
			{
				GameObject.Find("packetyellowb"+i).transform.parent=GameObject.Find("bg").transform;
			}
			yield return new WaitForSeconds(1f);
			GameObject.Find ("TaskSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("goodwork").GetComponent<AudioSource>().Play();
			GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
			iTween.MoveTo(GameObject.Find("yellow"), iTween.Hash("x", -4.33f,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"islocal", true));
			iTween.MoveTo(GameObject.Find("Red"), iTween.Hash("x", 0.42f,
				"time", 1.0f,
				"easetype", iTween.EaseType.linear,
				"islocal", true));
		}
	}

	void Update ()
	{
		
	}
}
