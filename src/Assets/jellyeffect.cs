/*
 * Loops a half-second squash back and forth: width up a tenth, height down a tenth.
 */
using UnityEngine;

public class jellyeffect : MonoBehaviour {
	
	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",gameObject.transform.localScale.x * 1.1f,"y",gameObject.transform.localScale.y * 0.9f, "time", 0.5f, "easetype", iTween.EaseType.easeOutSine,"loopType",iTween.LoopType.pingPong));
	}

}
