/*
 * Spins the object about z forever with a looping linear iTween rotation toward -1080 degrees at
 * speed 45.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour {
	
	void Start () {
	
		gameObject.transform.Rotate(new Vector3(0f,0f,0f));
		
		iTween.RotateTo(gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop,"speed",45f,"easeType", iTween.EaseType.linear));
	}
	
	void Update () {
		
	}
	
}
