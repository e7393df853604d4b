/*
 * Locks a plate-tagged object into a fixed spot when it enters the Col1 or Col2 trigger zone. Each
 * zone removes the plate's dg and its collider so it raises no further triggers, pushes it behind
 * other sprites, and hides one guide arrow. It then calls the WashingDish component on the
 * WashindDish object.
 */
using UnityEngine;

public class PlateCol : MonoBehaviour {
	
	int counter;
	
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider other) {

		if(gameObject.transform.name=="Col1" && other.gameObject.tag == "plates")					//clean plate
		{
			Destroy(other.gameObject.GetComponent<dg>());
			
			Destroy(other.gameObject.GetComponent<BoxCollider>());
		
			other.gameObject.transform.localPosition=new Vector2(-4.51f,-0.55f);
			
			// Lowers the first two children's sorting order by 50, so 60 becomes 10; the plate
			// needs at least two children with sprite renderers.
			for (int i=0; i<= 1; i++)
			{
				other.gameObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder =other.gameObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder-50;
			}
			
			GameObject.Find("washarrow3").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
			
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
			
			GameObject.Find("WashindDish").GetComponent<WashingDish>().foammove();
		}
		
		
		
		else if(gameObject.transform.name=="Col2" && other.gameObject.tag == "plates")				//third plate - smallest
		{
			
			Destroy(other.gameObject.GetComponent<dg>());
			
			Destroy(other.gameObject.GetComponent<BoxCollider>());
		
			other.gameObject.transform.localPosition=new Vector2(-0.51f,-0.36f);
			
			for (int i=0; i<= 1; i++)
			{
				other.gameObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder =other.gameObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder-50;
			}
			
			other.gameObject.transform.localScale=new Vector2(0.9f,0.9f);
			
			GameObject.Find("washarrow2").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
			
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
			
			GameObject.Find("WashindDish").GetComponent<WashingDish>().plateclean();
		}
	}
	
	void Update () {
	
	}
}
