/*
 * Turns trigger contacts between dragged objects and target colliders into timed sequences of
 * tweens, sounds and particles. Each sequence advances a counter on GameManager.Instance:
 * maskcount, seedcount, waterctr, weedctr, corncount or maizecount. Progress is gated by switching
 * BoxColliders on and off, so the next target only becomes live once the current run finishes.
 * Drag or Drag1 is removed and re-added so the player cannot move a tool mid-animation. When a
 * counter reaches its threshold, the run plays completion cues, and several stages then move the
 * object named "Next" to local x 4.07. Every scene lookup uses GameObject.Find by exact name, so
 * each named object must exist and be active when its step runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The same component can sit on different objects. Which stage a copy runs depends only on its own
/// GameObject name ("pos", "seedpart", "watercollide", "cuttercollide", "basket", "basketcollide"
/// or "shovelcollide"), so renaming the object turns its stage off without any error.
/// </summary>
public class colliderscript : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Awake. If more than one object carries this component, it refers to
    /// whichever copy ran Awake last, so it cannot be relied on to reach a particular stage's
    /// object.
    /// </summary>
    public static colliderscript instance;
    /// <summary>
    /// Gates only the digging branch: while true, "dot" contacts on "pos" are ignored. It starts
    /// true, and the digging branch sets it back to true on entry, so it has to be cleared to false
    /// through this public field before each dig can run. The other branches never read it.
    /// </summary>
    public bool stop = true;
    /// <summary>
    /// Awake runs before Start on objects active at load, so other components can read instance
    /// from their own Start.
    /// </summary>
    public void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Empty; all of the behaviour lives in the trigger coroutine below.
    /// </summary>
    void Start()
    {
        
    }

    /// <summary>
    /// Because it returns IEnumerator, Unity runs this as a coroutine on every trigger entry. Each
    /// contact gets its own independent run, and the WaitForSeconds pauses do not block later
    /// contacts. The branches test disjoint pairs of this object's name and the other's tag or
    /// name, so one contact matches at most one branch. Re-entry during a running sequence is
    /// prevented by switching colliders off, not by any lock.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        // Digging step: runs only when stop is false, the entering object is tagged "dot" and this
        // object is named "pos". maskcount and the DiggingScene.instance mud and dirt arrays are
        // indexed by the same hole number, so they must stay in step.
        if (stop == false && other.gameObject.tag == "dot" && gameObject.name == "pos")
        {
            // Set first so that a second "dot" contact during the two-second animation below
            // cannot start a parallel dig with the same maskcount.
            stop = true;
            // Copies the hole index before any wait. maskcount is only incremented at the end, and
            // the mud and dirt lookups after the pauses, plus the tempcount + 1 lookup, must use
            // the value the dig started with. Example: a dig starting at maskcount 4 touches
            // mud[4] and dirt[4] and then unlocks mud[5].
            int tempcount = GameManager.Instance.maskcount;
            // Moves "hand" to a fixed local position chosen by the current maskcount. Each value
            // from 0 to 21 has its own position, except 13 and 14, which hide the hand's sprite
            // instead; 22 hides it as well. The checks are separate ifs, but maskcount does not
            // change inside the chain, so at most one matches.
            if (GameManager.Instance.maskcount == 0)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(2.2f, -0.27f, -1);
            }
            if (GameManager.Instance.maskcount == 1)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(0.76f, -0.27f, -1);
            }
            if (GameManager.Instance.maskcount == 2)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.57f, -0.27f, -1);
            }
            if (GameManager.Instance.maskcount == 3)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.69f, -0.27f, -1);
            }
            if (GameManager.Instance.maskcount == 4)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-2.91f, -0.27f, -1);
            }
            if (GameManager.Instance.maskcount == 5)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-4.25f, -0.27f, -1);
            }
            if (GameManager.Instance.maskcount == 6)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-4.4f, -1.43f, -1);
            }
            if (GameManager.Instance.maskcount == 7)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(3.75f, -1.25f, -1);
            }
            if (GameManager.Instance.maskcount == 8)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-3.06f, -1.49f, -1);
            }
            if (GameManager.Instance.maskcount == 9)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-1.3f, -1.25f, -1);
            }
            if (GameManager.Instance.maskcount == 10)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.02f, -1.25f, -1);
            }
            if (GameManager.Instance.maskcount == 11)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(1.29f, -1.25f, -1);
            }
            if (GameManager.Instance.maskcount == 12)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(2.96f, -1.25f, -1);
            }
            // At 13 and 14 the hand's sprite is switched off rather than repositioned.
            if (GameManager.Instance.maskcount == 13)
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maskcount == 14)
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            }
             if (GameManager.Instance.maskcount == 15)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(1.89f, -2.27f, -1);
            }
            if (GameManager.Instance.maskcount == 16)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(0.56f, -2.27f, -1);
            }
            if (GameManager.Instance.maskcount == 17)
            {
                GameObject.Find("hand").transform.localPosition = new Vector3(-0.91f, -2.27f, -1);
            }
            if (GameManager.Instance.maskcount == 18)
            {
                // Assigning a Vector2 to localPosition converts it to a Vector3 with z set to 0,
                // so for maskcount 18 to 21 the hand's local z becomes 0 rather than the -1 used
                // above.
                GameObject.Find("hand").transform.localPosition = new Vector2(-2.24f, -2.27f);
            }
            if (GameManager.Instance.maskcount == 19)
            {
                GameObject.Find("hand").transform.localPosition = new Vector2(-2.88f, -2.27f);
            }
            if (GameManager.Instance.maskcount == 20)
            {
                GameObject.Find("hand").transform.localPosition = new Vector2(1.91f, -0.94f);
            }
            if (GameManager.Instance.maskcount == 21)
            {
                GameObject.Find("hand").transform.localPosition = new Vector2(2.74f, -0.94f);
            }
            // 22 is the highest value handled; for any value outside 0 to 22 this chain neither
            // moves nor hides the hand.
            if(GameManager.Instance.maskcount == 22)
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            }
            // Logs the pre-increment index, which is the same value as tempcount.
            Debug.Log("mask value" + GameManager.Instance.maskcount);
            // Removes dragging from the object named "GameObject" for the length of the animation.
            // Destroy takes effect at the end of the frame, and a new Drag is added back after the
            // second wait.
            Destroy(GameObject.Find("GameObject").GetComponent<Drag>());
            // The "dirt" sprite and "mudpart" particles run for the duration of the dig and are
            // switched off again after both waits.
            GameObject.Find("dirt").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("mudpart").GetComponent<ParticleSystem>().Play();
            // Disables the collider of the hole being dug so it cannot be triggered again.
            // tempcount must be a valid index into DiggingScene.instance.mud; for example,
            // maskcount 22 needs at least 23 entries.
            DiggingScene.instance.mud[tempcount].GetComponent<BoxCollider>().enabled = false;
            // This object's own trigger also goes off, so "pos" registers no contact at all until
            // it is re-enabled after the animation.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("shovelsound").GetComponent<AudioSource>().Play();
            // Enabling the Animator on "Shovel" starts its animation; it is disabled again after
            // the two waits.
            GameObject.Find("Shovel").GetComponent<Animator>().enabled = true;
            // Two one-second waits split the dig: the hole's dirt sprite appears after the first,
            // and its mud mesh after the second.
            yield return new WaitForSeconds(1);
            // Only holes below 15 get a dirt sprite. maskcount has not changed yet at this point,
            // so the test is the same as tempcount < 15. Example: a dig starting at 15 skips
            // dirt[15] but still shows mud[15].
            if (GameManager.Instance.maskcount < 15)
            {
                DiggingScene.instance.dirt[tempcount].GetComponent<SpriteRenderer>().enabled = true;
            }
            yield return new WaitForSeconds(1);
            // Shows the mud mesh of the hole just dug; the steps after it undo the dig effects and
            // record progress.
            DiggingScene.instance.mud[tempcount].GetComponent<MeshRenderer>().enabled = true;
            GameObject.Find("Shovel").GetComponent<Animator>().enabled = false;
            GameObject.Find("shovelsound").GetComponent<AudioSource>().Stop();
            GameObject.Find("mudpart").GetComponent<ParticleSystem>().Stop();
            // "Gud" particles play once for each completed dig, alongside stopping the dig sound
            // and particles.
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("dirt").GetComponent<SpriteRenderer>().enabled = false;
            // Restores dragging with a new Drag component. AddComponent creates it with default
            // field values, so settings on the destroyed one are not carried over.
            GameObject.Find("GameObject").AddComponent<Drag>();
            // Re-opens this trigger, but stop is still true from the start of the dig, so further
            // "dot" contacts are ignored until stop is cleared again.
            gameObject.GetComponent<BoxCollider>().enabled = true;
            // Progress is recorded only after the full two-second animation, once every dig effect
            // has been reset.
            GameManager.Instance.maskcount++;
            // Unlocks the next hole's collider while holes remain, and the bound uses the
            // incremented value. Example: a dig from 12 raises maskcount to 13 and enables
            // mud[13]. A dig from 13 raises it to 14, enables nothing, and falls into the
            // completion block below.
            if(GameManager.Instance.maskcount < 14)
            {
                DiggingScene.instance.mud[tempcount + 1].GetComponent<BoxCollider>().enabled = true;
            }
            // Ends the digging stage. The test is >= 14, so it fires on every dig that leaves
            // maskcount at 14 or above.
            if (GameManager.Instance.maskcount >= 14)
            {
                // Undoes the collider re-enable and the Drag re-add made a few lines earlier in
                // this same frame, so "pos" stays closed and the dragged object can no longer be
                // moved.
                gameObject.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("GameObject").GetComponent<Drag>());
                // Without "islocal", this tween moves "GameObject" to world x 5.66 over one
                // second, while "Next" moves in local space to x 4.07. Both keep their other
                // coordinates.
                iTween.MoveTo(GameObject.Find("GameObject"), iTween.Hash("x", 5.66f, "time", 1f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                // "TaskSound", "goodwork" and "magic1" form the completion set that the seed,
                // watering and weed endings also use; the corn and truck endings play only the two
                // sounds.
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
                GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
            }
        }

        // Sowing step: any "seed"-tagged object entering the trigger named "seedpart". This branch
        // does not check stop.
        if (other.gameObject.tag == "seed" && gameObject.name == "seedpart")
        {
            // The seed's collider goes off first, so the same seed cannot reach this branch again
            // and adds to seedcount only once.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("seedpart").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.5f);
            // The seed becomes visible only after a half-second pause while the "seedpart"
            // particles play.
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.seedcount++;
            // Completes sowing once seedcount reaches 7 or more, for example on the increment from
            // 6 to 7. This object's trigger and the sack's Drag1 are then removed, so no more
            // seeds can be added.
            if (GameManager.Instance.seedcount >= 7)
            {
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("seedpart").GetComponent<ParticleSystem>().Stop();
                gameObject.GetComponent<BoxCollider>().enabled = false;
                // With Drag1 gone, the sack cannot be dragged while it is tweened to local x
                // -6.94.
                Destroy(GameObject.Find("Seed Sack").GetComponent<Drag1>());
                iTween.MoveTo(GameObject.Find("Seed Sack"), iTween.Hash("x", -6.94f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                // The one-second wait lets the sack's tween finish before "Water Sprinkler" is
                // brought in to local x 3.49.
                yield return new WaitForSeconds(1);
                iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", 3.49f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                // Opens the watering chain. Only "seed (0)" becomes a target here; each watering
                // branch below enables the next seed's collider when it finishes.
                GameObject.Find("seed (0)").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        // Watering step for "seed (0)" entering "watercollide". The branches for "seed (0)" to
        // "seed (6)" share one pattern: hide the hint hand numbered one higher than the seed
        // ("seed (2)" hides "hand3"), lock the sprinkler, and tween it to a fixed local spot over
        // one second. Water then runs for 1.5 s, the matching "Maize Plant" grows, and after 5 s
        // the sprinkler unlocks and the next seed opens. One run takes 7.5 seconds.
        if(other.gameObject.name == "seed (0)" && gameObject.name == "watercollide")
        {
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            // Disabling the seed's collider first means the sprinkler passing over it again during
            // the run cannot restart the branch.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // While Drag1 is absent, the sprinkler cannot be dragged off the seed during the tween
            // and the watering.
            Destroy(GameObject.Find("Water Sprinkler").GetComponent<Drag1>());
            // Only x and y are given, so the sprinkler keeps its local z.
            iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", -0.89f, "y", 0.4, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // The wait matches the one-second tween, so water starts only once the sprinkler has
            // arrived.
            yield return new WaitForSeconds(1);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Play();
            GameObject.Find("watersound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.5f);
            // ScaleTo grows "Maize Plant (0)" to x and y scale 1 over four seconds while the water
            // keeps running; its z scale is left unchanged.
            iTween.ScaleTo(GameObject.Find("Maize Plant (0)"), iTween.Hash("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
            // The seed sprite is hidden at the moment the plant starts growing.
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // Five seconds outlast the four-second scale, so the plant is at full size before the
            // water stops.
            yield return new WaitForSeconds(5);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
            // Set to a fixed value per branch rather than incremented: 1 here, rising to 6 in the
            // "seed (5)" branch.
            GameManager.Instance.waterctr = 1;
            // Drag1 is re-added before the next seed opens, so the sprinkler is draggable as soon
            // as the next target is live.
            GameObject.Find("Water Sprinkler").AddComponent<Drag1>();
            // Enabling "seed (1)" only here makes it a target once this 7.5-second run has
            // finished.
            GameObject.Find("seed (1)").GetComponent<BoxCollider>().enabled = true;
        }

        // Same pattern for "seed (1)", using "hand2", its own sprinkler spot and "Maize Plant
        // (1)". It sets waterctr to 2 and opens "seed (2)".
        if (other.gameObject.name == "seed (1)" && gameObject.name == "watercollide")
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("Water Sprinkler").GetComponent<Drag1>());
            iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", 1.15f, "y", 0.76, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("watersound").GetComponent<AudioSource>().Play();
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1.5f);
            iTween.ScaleTo(GameObject.Find("Maize Plant (1)"), iTween.Hash("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(5);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
            GameManager.Instance.waterctr = 2;
            GameObject.Find("Water Sprinkler").AddComponent<Drag1>();
            GameObject.Find("seed (2)").GetComponent<BoxCollider>().enabled = true;
        }

        // Same pattern for "seed (2)", using "hand3" and "Maize Plant (2)". It ends with waterctr
        // 3 and "seed (3)" opened.
        if (other.gameObject.name == "seed (2)" && gameObject.name == "watercollide")
        {
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("Water Sprinkler").GetComponent<Drag1>());
            iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", 3.24f, "y", 0.87, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("watersound").GetComponent<AudioSource>().Play();
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1.5f);
            iTween.ScaleTo(GameObject.Find("Maize Plant (2)"), iTween.Hash("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(5);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
            GameManager.Instance.waterctr = 3;
            GameObject.Find("Water Sprinkler").AddComponent<Drag1>();
            GameObject.Find("seed (3)").GetComponent<BoxCollider>().enabled = true;
        }

        // Same pattern for "seed (3)", plus a local z rotation of the sprinkler to 27.3 degrees
        // during the move, which is reset to 0 after the watering.
        if (other.gameObject.name == "seed (3)" && gameObject.name == "watercollide")
        {
            GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("Water Sprinkler").GetComponent<Drag1>());
            iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", 4.48f, "y", 1.4, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // RotateTo runs alongside MoveTo for the same second, so the sprinkler arrives already
            // tilted.
            iTween.RotateTo(GameObject.Find("Water Sprinkler"), iTween.Hash("z", 27.3f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("watersound").GetComponent<AudioSource>().Play();
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1.5f);
            iTween.ScaleTo(GameObject.Find("Maize Plant (3)"), iTween.Hash("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(5);
            // Starts a one-second reset of the tilt. The steps below do not wait for it, so Drag1
            // comes back while the rotation is still running.
            iTween.RotateTo(GameObject.Find("Water Sprinkler"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
            GameManager.Instance.waterctr = 4;
            GameObject.Find("Water Sprinkler").AddComponent<Drag1>();
            GameObject.Find("seed (4)").GetComponent<BoxCollider>().enabled = true;
        }

        // Same pattern for "seed (4)", using "hand5" and "Maize Plant (4)". It sets waterctr to 5
        // and opens "seed (5)".
        if (other.gameObject.name == "seed (4)" && gameObject.name == "watercollide")
        {
            GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("Water Sprinkler").GetComponent<Drag1>());
            iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", -0.16f, "y", -0.54, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Play();
            GameObject.Find("watersound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.5f);
            iTween.ScaleTo(GameObject.Find("Maize Plant (4)"), iTween.Hash("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(5);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
            GameManager.Instance.waterctr = 5;
            GameObject.Find("Water Sprinkler").AddComponent<Drag1>();
            GameObject.Find("seed (5)").GetComponent<BoxCollider>().enabled = true;
        }

        // Same pattern for "seed (5)", using "hand6" and "Maize Plant (5)". It sets waterctr to 6
        // and opens the last seed, "seed (6)".
        if (other.gameObject.name == "seed (5)" && gameObject.name == "watercollide")
        {
            GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("Water Sprinkler").GetComponent<Drag1>());
            iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", 1.96f, "y", -0.46, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Play();
            GameObject.Find("watersound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.5f);
            iTween.ScaleTo(GameObject.Find("Maize Plant (5)"), iTween.Hash("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(5);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
            GameManager.Instance.waterctr = 6;
            GameObject.Find("Water Sprinkler").AddComponent<Drag1>();
            GameObject.Find("seed (6)").GetComponent<BoxCollider>().enabled = true;
        }

        // Final watering, for "seed (6)". It tilts the sprinkler to 20.7 degrees like the "seed
        // (3)" case, but instead of opening another seed it ends the stage. This branch neither
        // re-adds Drag1 nor assigns waterctr.
        if (other.gameObject.name == "seed (6)" && gameObject.name == "watercollide")
        {
            GameObject.Find("hand7").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("Water Sprinkler").GetComponent<Drag1>());
            iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", 4.16f, "y", 0.04, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("Water Sprinkler"), iTween.Hash("z", 20.7f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Play();
            GameObject.Find("watersound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.5f);
            iTween.ScaleTo(GameObject.Find("Maize Plant (6)"), iTween.Hash("x", 1f, "y", 1f, "time", 4f, "easetype", iTween.EaseType.linear));
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(5);
            // The tilt reset starts together with stopping the water; the one-second wait below
            // lets it finish before the sprinkler leaves.
            iTween.RotateTo(GameObject.Find("Water Sprinkler"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("waterpart").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(1);
            // Sends the sprinkler to local x -6.94, the same x the seed sack was sent to, then
            // plays the completion cues and moves "Next".
            iTween.MoveTo(GameObject.Find("Water Sprinkler"), iTween.Hash("x", -6.94f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
            GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        }

        // Weed-cutting step: any object tagged "weed" entering "cuttercollide". Each weed's
        // collider is turned off immediately, so it counts only once toward weedctr.
        if (other.gameObject.tag == "weed" && gameObject.name == "cuttercollide")
        {
            GameObject.Find("cuttersound").GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // The cutter stays locked for two seconds while "Front" swings to -22.8 degrees of
            // local z; the weed moves only after the first second.
            Destroy(GameObject.Find("cutter").GetComponent<Drag1>());
            iTween.RotateTo(GameObject.Find("Front"), iTween.Hash("z", -22.8f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            // Drops the weed to local y -4.21 over one second; its x and z stay where they are.
            iTween.MoveTo(other.gameObject, iTween.Hash("y", -4.21f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            // Dragging returns and "Front" starts swinging back before weedctr is incremented. A
            // second weed can therefore be cut while this run is still in its final one-second
            // wait.
            GameObject.Find("cutter").AddComponent<Drag1>();
            iTween.RotateTo(GameObject.Find("Front"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameManager.Instance.weedctr++;
            // The extra second before the check lets "Front" finish its swing back before the
            // completion cues play.
            yield return new WaitForSeconds(1);
            // Fires when weedctr exceeds 3, for example on the increment from 3 to 4. This trigger
            // is switched off inside the block, so later weeds no longer reach it.
            if (GameManager.Instance.weedctr > 3)
            {
                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
                GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
                gameObject.GetComponent<BoxCollider>().enabled = false;
                // Drops the Drag1 that was re-added two seconds earlier, so the cutter stays put
                // once the stage is done.
                Destroy(GameObject.Find("cutter").GetComponent<Drag1>());
                // Starts "hidepopup" by name on the WeedScene component of the object named
                // "WeedScene", so the coroutine belongs to that component rather than this one.
                // Renaming that method is not caught at compile time.
                GameObject.Find("WeedScene").GetComponent<WeedScene>().StartCoroutine("hidepopup");
            }
        }
        // Corn-collecting step on the object named "basket". The 27 branches from here differ only
        // in the names they match: dropped item "r (c)", with r from 1 to 3 and c from 0 to 8,
        // shows "Corn (3c + r - 1)". Example: "2 (4)" shows "Corn (13)", since 3 * 4 + 2 - 1 = 13.
        // Each item is hidden and its collider disabled, so it adds to corncount once.
        if (other.gameObject.name == "1 (0)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (0)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount++;
            // Completion fires once corncount passes 26, for example on the increment from 26 to
            // 27. The basket's own collider is switched off and the basket moves to local x 6.66.
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }

        // Same as the "1 (0)" branch for "2 (0)"; only the order of the completion calls differs,
        // with "Next" moved before the sounds play.
        if (other.gameObject.name == "2 (0)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (1)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount++;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "3 (0)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (2)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "1 (1)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (3)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "2 (1)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (4)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "3 (1)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (5)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "1 (2)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (6)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "2 (2)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (7)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "3 (2)" && gameObject.name == "basket")
        {
            // Item "3 (2)" maps to "Corn (8)" (3 * 2 + 3 - 1). Like every corn branch, it shows
            // the sprite before incrementing, so the completion check sees the new count.
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (8)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "1 (3)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (9)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "2 (3)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (10)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "3 (3)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (11)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "1 (4)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (12)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "2 (4)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (13)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "3 (4)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (14)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "1 (5)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (15)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "2 (5)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (16)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "3 (5)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (17)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "1 (6)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (18)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "2 (6)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (19)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "3 (6)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (20)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "1 (7)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (21)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "2 (7)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (22)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "3 (7)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (23)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "1 (8)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (24)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        if (other.gameObject.name == "2 (8)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (25)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        // The last item, "3 (8)", fills "Corn (26)", the highest index cleared by the reset loop
        // in the basketcollide branch.
        if (other.gameObject.name == "3 (8)" && gameObject.name == "basket")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Corn (26)").GetComponent<SpriteRenderer>().enabled = true;
            GameManager.Instance.corncount += 1;
            if (GameManager.Instance.corncount > 26)
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(gameObject, iTween.Hash("x", 6.66f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
            }
        }

        // Emptying step: the "basket" object entering "basketcollide". Both colliders go off and
        // the basket's Drag1 is removed immediately, so the 18.2-second run cannot retrigger. The
        // run is a 1 s tilt, 4 s of "cornpart", five 2 s gaps for "maize1" to "maize6", then 2.2 s
        // and 1 s to level the basket.
        if (other.gameObject.name == "basket" && gameObject.name == "basketcollide")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Destroy(other.gameObject.GetComponent<Drag1>());
            // Tilts the basket to -37.26 degrees of local z while it moves to local (-3.85, -1.09)
            // over the same second.
            iTween.RotateTo(GameObject.Find("basket"), iTween.Hash("z", -37.26f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -3.85f, "y", -1.09f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            GameObject.Find("cornpart").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(4f);
            // The "maize1" to "maize6" sprites appear one every two seconds; the scooping branch
            // below hides them one per scoop.
            GameObject.Find("maize1").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("maize2").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("maize3").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("maize4").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("maize5").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(2f);
            GameObject.Find("maize6").GetComponent<SpriteRenderer>().enabled = true;
            // Clears the basket sprites "Corn (0)" to "Corn (26)"; the inclusive bound gives 27
            // lookups. Each object must still be active, because Find returns null for inactive
            // objects and GetComponent would then throw.
            for (int i = 0; i <= 26; i++)
            {
                GameObject.Find("Corn (" + i + ")").GetComponent<SpriteRenderer>().enabled = false;
            }
            GameObject.Find("cornpart").GetComponent<ParticleSystem>().Stop();
            yield return new WaitForSeconds(2.2f);
            // Levels the basket again; the one-second wait lets that finish before it leaves for
            // local x -6.53.
            iTween.RotateTo(GameObject.Find("basket"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -6.53f, "y", -1.09f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // Brings "Shovel" to local x -3.82 and turns on the "hand2" hint and the "maize"
            // collider, which arms the scooping branch below.
            iTween.MoveTo(GameObject.Find("Shovel"), iTween.Hash("x", -3.82f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("maize").GetComponent<BoxCollider>().enabled = true;
        }

        // Scooping step: "maize" entering "shovelcollide". It turns off "maize" and turns on
        // "Truck", so the shovel must alternate between the pile and the truck. maizecount is not
        // changed here.
        if(other.gameObject.name == "maize" && gameObject.name == "shovelcollide")
        {
            GameObject.Find("spi").GetComponent<ParticleSystem>().Play();
            GameObject.Find("shovelsound").GetComponent<AudioSource>().Play();
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // "Mergedcorn" shows while the shovel is loaded; the Truck branch hides it again.
            GameObject.Find("Mergedcorn").GetComponent<SpriteRenderer>().enabled = true;
            Debug.Log("maizecount" + GameManager.Instance.maizecount);
            GameObject.Find("Truck").GetComponent<BoxCollider>().enabled = true;
            // Hides one pile sprite per scoop, chosen by maizecount before the truck increments
            // it: 0 hides "maize1", through 8, which hides "maize9". Example: with maizecount 2,
            // "maize3" disappears.
            if(GameManager.Instance.maizecount == 0)
            {
                GameObject.Find("maize1").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maizecount == 1)
            {
                GameObject.Find("maize2").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maizecount == 2)
            {
                GameObject.Find("maize3").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maizecount == 3)
            {
                GameObject.Find("maize4").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maizecount == 4)
            {
                GameObject.Find("maize5").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maizecount == 5)
            {
                GameObject.Find("maize6").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maizecount == 6)
            {
                GameObject.Find("maize7").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maizecount == 7)
            {
                GameObject.Find("maize8").GetComponent<SpriteRenderer>().enabled = false;
            }
            if (GameManager.Instance.maizecount == 8)
            {
                GameObject.Find("maize9").GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        // Unloading step: "Truck" entering "shovelcollide". It reverses the scoop state by hiding
        // "Mergedcorn", re-arming "maize" and swapping the hint hands, and only then increments
        // maizecount, so one scoop plus one unload counts as one.
        if (other.gameObject.name == "Truck" && gameObject.name == "shovelcollide")
        {
            GameObject.Find("magic1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("shovelsound").GetComponent<AudioSource>().Play();
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            Debug.Log("maizecountone" + GameManager.Instance.maizecount);
            GameObject.Find("Mergedcorn").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("maize").GetComponent<BoxCollider>().enabled = true;
            // The increment happens in the same frame that "maize" is re-enabled, so the next
            // maize contact reads the new value in the hide chain.
            GameManager.Instance.maizecount++;
            // Completion fires only when the increment lands exactly on 6, matching the six pile
            // sprites "maize1" to "maize6" shown by the basket sequence.
            if(GameManager.Instance.maizecount == 6)
            {
                GameObject.Find("TaskSound").GetComponent<AudioSource>().Play();
                GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
                GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                // Locks the shovel, disables "maize" right after the lines above re-enabled it,
                // and closes the collider on the object Find returns for "shovelcollide".
                Destroy(GameObject.Find("Shovel").GetComponent<Drag1>());
                GameObject.Find("maize").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("shovelcollide").GetComponent<BoxCollider>().enabled = false;
                // The shovel leaves for local x -6.97; the one-second wait lets it clear before
                // the truck moves.
                iTween.MoveTo(GameObject.Find("Shovel"), iTween.Hash("x", -6.97f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                yield return new WaitForSeconds(1);
                // The truck moves to local x 6.99 while "t1" and "t2" start spinning. With
                // looptype loop, RotateBy repeats its -45 degree z step at speed 200, and nothing
                // in this class stops it.
                iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", 6.99f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.RotateBy(GameObject.Find("t1"), iTween.Hash("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
                iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -45f, "speed", 200f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
                yield return new WaitForSeconds(1);
                // Moves "Next" to local x 4.07 one second after the truck starts, once the truck's
                // one-second move has finished.
                iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.07f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
