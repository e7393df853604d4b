/*
 * Runs the fridge-cleaning steps from trigger contacts, and the name of the object carrying this
 * script decides which branch applies. On "bin1" or "bin2" a matching tagged item is fixed into a
 * set slot, that bin's arrow is hidden and the item is passed to FridgeClean.olditemsmove. On
 * "bottlecol" or "fridgefoam", each overlapping "dirt" object changes alpha a little on every
 * physics step until it is done. After nine dirt objects finish, the tool is shut down and
 * FridgeClean.bottleout or foamout is called.
 */
using UnityEngine;

public class FridgeCol : MonoBehaviour {

	/// <summary>
	/// Number of dirt objects this instance has finished. Each tool has its own copy, and only the
	/// exact value 9 ends that tool's phase.
	/// </summary>
	private int counter;

	// Use this for initialization
	void Start () {
		counter = 0;
	}

	void OnTriggerEnter(Collider other)
	{
		// Both the object name and the item's tag must match, so an item dropped on the other bin
		// is ignored.
		if(gameObject.name == "bin1" && other.gameObject.tag == "Bin1")
		{
			// Removing the drag component and the collider stops the item from being dragged again
			// or triggering again once it has been placed.
			Destroy(other.gameObject.GetComponent<dg>());
			Destroy(other.gameObject.GetComponent<BoxCollider>());
			other.gameObject.transform.localPosition = new Vector2(1.33f,0.76f);
			GameObject.Find("fridgearrow1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("FridgeClean").GetComponent<FridgeClean>().olditemsmove(other.gameObject);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 7;
			GameObject.Find("fridgepar").GetComponent<ParticleSystem>().Play();
			// Random.Range with int arguments leaves out the upper bound, so this picks one of
			// randomsound1 to randomsound9.
			GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
		}
		
		if(gameObject.name == "bin2" && other.gameObject.tag == "Bin2")
		{
			Destroy(other.gameObject.GetComponent<dg>());
			Destroy(other.gameObject.GetComponent<BoxCollider>());
			other.gameObject.transform.localPosition = new Vector2(4.0f,0.76f);
			GameObject.Find("fridgearrow2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("FridgeClean").GetComponent<FridgeClean>().olditemsmove(other.gameObject);
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 7;
			GameObject.Find("fridgepar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
		}

	}

	void OnTriggerStay(Collider other)
	{
		if(transform.name == "bottlecol" && other.gameObject.tag == "dirt")
		{
			// The bottle adds 0.01 to child 0's alpha on each OnTriggerStay while alpha is at most
			// 1. Because of that, the finishing branch runs only after alpha has gone past 1.
			if(other.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a <= 1.0f)
			{
				other.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, other.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a + 0.01f);
			}
			else if(other.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a >= 1.0f)
			{
				string arrowname = other.gameObject.transform.GetChild(1).name;
				// Turning off the collider ends further OnTriggerStay calls for this dirt, so each
				// dirt object adds to the counter only once.
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				// The arrow is found by the name of the dirt's child 1, so that name has to be
				// unique in the scene for the right arrow to shrink to zero.
				GameObject.Find(arrowname).transform.localScale = new Vector2(0f,0f);
				counter++;
				// On the ninth dirt, the bottle loses its drag component and collider, this
				// trigger's collider is removed, and its bubbles stop.
				if(counter == 9)
				{
					Destroy(GameObject.Find("bottle dirt cleaner").GetComponent<dg>());
					Destroy(GameObject.Find("bottle dirt cleaner").GetComponent<BoxCollider>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					GameObject.Find("fridgebubblespar").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("FridgeClean").GetComponent<FridgeClean>().bottleout();
				}
			}
		}
		if(transform.name == "fridgefoam" && other.gameObject.tag == "dirt")
		{
			// The foam fades both the dirt and its child 0 by 0.01 per step. The finishing branch
			// runs once the dirt's alpha has dropped below 0.
			if(other.gameObject.GetComponent<SpriteRenderer>().color.a >= 0.0f)
			{
				other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, other.gameObject.GetComponent<SpriteRenderer>().color.a - 0.01f);
				other.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, other.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a - 0.01f);
			}
			else if(other.gameObject.GetComponent<SpriteRenderer>().color.a <= 0.0f)
			{
				string arrowname = other.gameObject.transform.GetChild(1).name;
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				GameObject.Find(arrowname).transform.localScale = new Vector2(0f,0f);
				counter++;
				Debug.Log(counter);
				// Here the foam removes its own drag component and collider, because in this
				// branch the foam itself is the dragged object.
				if(counter == 9)
				{
					Destroy(gameObject.GetComponent<dg>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					GameObject.Find("fridgefoambubblespar").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("FridgeClean").GetComponent<FridgeClean>().foamout();
				}
			}
		}

	}

	// Update is called once per frame
	void Update () {
	
	}
}
