/*
 * Wobbles the button by tilting it 3 degrees, then rocking it linearly to -3 degrees and back
 * forever.
 */
using UnityEngine;

public class btneffect : MonoBehaviour {
	
	void Start () {
	
		gameObject.transform.Rotate(new Vector3(0f,0f,3f));
		
		iTween.RotateTo(gameObject, iTween.Hash("z", -3f, "loopType", iTween.LoopType.pingPong,"speed",10f,"easeType", iTween.EaseType.linear));
	}
	
	void Update () {
		
	}
	
}
