/*
 * Bobs its object 0.2 units down and back on a 0.5-second ping-pong loop, starting from its world
 * position.
 */
using UnityEngine;
using tk2dRuntime;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y -0.2f, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));


	}
	
	
}
