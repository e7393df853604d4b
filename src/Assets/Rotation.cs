/*
 * Tilts the object 5 degrees, then turns it linearly toward -15000 degrees about z at speed 20,
 * once.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
	
	void Start () {
		gameObject.transform.Rotate(new Vector3(0f,0f,5f));
		iTween.RotateTo(gameObject, iTween.Hash("z", -15000f, "speed",20f, "easeType", iTween.EaseType.linear));
	}
	
	void Update () {
		
	}
}
