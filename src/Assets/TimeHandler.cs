/*
 * Caches the attached tk2dTextMesh on Start and exposes minute, second (default 50) and
 * millisecond fields.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour 
{
	
	tk2dTextMesh timer;
	
	
	public float f_Munites;
	public float f_Seconds = 50;
	public float f_Miliseconds;
	
	
	
	void Start ()
	{
		timer = gameObject.GetComponent<tk2dTextMesh>();
	}
	
	void Update ()
	{
	}
	
	
	
}
