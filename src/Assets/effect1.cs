/*
 * On start, tilts the object ten degrees, then springs it back elastically.
 */
using UnityEngine;

public class effect1 : MonoBehaviour {
	
	void Start () {
		gameObject.transform.Rotate(new Vector3(0f,0f,10f));
		iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}

}
