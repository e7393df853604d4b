/*
 * Runs the drop and wipe steps of a cleaning scene by checking, on each trigger contact, which
 * named object carries this script and what it touched. Garbage dropped in the sack is animated
 * away, dust patches fade while the handkerchief or cleaner stays on them, and the cloth is parked
 * at the balti or attached to the cleaner. One counter per instance tallies finished items across
 * both trigger handlers. When the tally reaches its goal, the script calls the RoomClean component
 * found in the scene to advance the stage.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
	
	
	/// <summary>
	/// Per-instance tally shared by both trigger handlers, so the goals of 9, 2 and 3 are each
	/// counted on their own object.
	/// </summary>
	int counter;
	
	/// <summary>
	/// Position captured on the first trigger after flag1 is cleared; a later trigger from a
	/// different position clears flag1 and flag2 so the next one captures it again.
	/// </summary>
	public Vector3 Pos;
	
	int flag1 = 0;
	
	int flag2 = 0;
	
	int flagb = 0;
	
	void Start () {
	
		counter = 0;			//clothing
	
	}
	
	void OnTriggerEnter (Collider other) {

		if(flag1==0)
		{
			Pos=transform.position;							// save current position of current plate
			flag1=1;
		}
		
		if(Pos!=transform.position)							// if next plate's position changes, allows trigger again
		{
			 flag1=0;
			 flag2=0;
		}	
		
		///////////////////////////////////////////////////////clothes..		
		
		if(gameObject.transform.name=="sack black open" && other.gameObject.tag == "garbage")				//clothing swept
		{
			counter++;
			
			// The integer Random.Range excludes its upper bound, so this plays one of randomsound1
			// to randomsound9; if no object has that name, Find returns null and the call throws.
			GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
			
			Debug.Log(counter);
			
			// Snaps the item to a fixed spot by the sack; the tweens below then slide it down,
			// shrink it to zero after a 0.2 s delay and spin it.
			other.gameObject.transform.localPosition=new Vector2(-4.42f,-1.68f);
			
			Destroy(other.gameObject.GetComponent<dg>());
			
			// With the collider destroyed the item raises no further triggers, so each garbage
			// piece adds to counter only once.
			Destroy(other.gameObject.GetComponent<BoxCollider>());
			
			other.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
			
			GameObject.Find("Arrow").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f); 
			
			iTween.MoveTo(other.gameObject, iTween.Hash("y", -3.02f,"time",0.5f,"islocal", true,"easetype",iTween.EaseType.linear));
			
			iTween.ScaleTo(other.gameObject, iTween.Hash("x",0f,"y",0f,"time",0.6f,"delay",0.2f,"islocal", true,"easetype", iTween.EaseType.linear));
			
			iTween.RotateTo(other.gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop,"speed",1000f,"easeType", iTween.EaseType.linear));
						
			GameObject.Find("fixpar1").GetComponent<ParticleSystem>().Play();
			
			// After the ninth garbage drop counter reads 9, RoomClean is told the sack is done,
			// and the tally restarts at 0.
			if(counter==9)
			{
				GameObject.Find("RoomClean").GetComponent<RoomClean>().sackout();
				counter =0;
			}
		}
				
		if(gameObject.transform.name=="cloth")
		{
			if(other.gameObject.transform.name=="balti")							//dust in balti
			{
				Destroy(gameObject.GetComponent<dg>());
				
				gameObject.GetComponent<BoxCollider>().enabled=false;
				
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				
				gameObject.transform.localPosition =new Vector2(-5.05f,-1.96f);
				
				GameObject.Find("Arrow4").transform.localScale=new Vector2(0f,0f);
				
				gameObject.GetComponent<SpriteRenderer>().sortingOrder =16;
				
				GameObject.Find("RoomClean").GetComponent<RoomClean>().balticloth();
				
				counter=0;
			}
			if(other.gameObject.transform.name=="cleaner normal")					//dust in cleaner
			{
				Destroy(gameObject.GetComponent<dg>());
				
				Destroy(gameObject.GetComponent<BoxCollider>());
				
				Destroy(other.gameObject.GetComponent<BoxCollider>());
				
				Destroy(other.gameObject.GetComponent<Rigidbody>());
				
				gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0f);
				
				GameObject.Find("Arrow5").transform.localScale=new Vector2(0f,0f);
				
				GameObject.Find("RoomClean").GetComponent<RoomClean>().cleanerchange();
				
				// Parenting first makes the following local position relative to the cleaner, so
				// the cloth then moves with it.
				gameObject.transform.parent =other.gameObject.transform;
				
				gameObject.transform.localPosition =new Vector2(-0.19f,0.16f);

				GameObject.Find("RoomClean").GetComponent<RoomClean>().clenerDg();
		
			}
		}
	}
	
	//////////////////////////////////cleaner dust collection///////////////////////
	
	void OnTriggerStay (Collider other) {
	
		if(gameObject.transform.name=="handkerchief" && other.gameObject.tag == "dust1")		//balti
		{
			// Each physics step inside the dust lowers its alpha by 0.01 and forces the colour to
			// white; because this branch also catches alpha 0, the else branch runs only once
			// alpha is below zero, roughly 100 steps from full opacity.
			if(other.gameObject.GetComponent<SpriteRenderer>().color.a>=0f)						//dust alpha decrease
			{
				other.gameObject.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f, other.gameObject.GetComponent<SpriteRenderer>().color.a-0.01f);
			}
			
			else if(other.gameObject.GetComponent<SpriteRenderer>().color.a<=0f)					//dust removed
			{
				// The dust needs a first child whose name matches the scene arrow to hide.
				string arrowname =other.gameObject.transform.GetChild(0).name;
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find(arrowname).transform.localScale=new Vector2(0f,0f);
				
				counter++;
				Debug.Log(counter);
				
				// Two cleared patches finish the handkerchief step.
				if(counter==2)
				{
					Destroy(gameObject.GetComponent<dg>());
					Destroy(gameObject.GetComponent<BoxCollider>());
					GameObject.Find("RoomClean").GetComponent<RoomClean>().handkerchiefout();
				}
				
			}
		}				//balti bottle....
		
		if(gameObject.transform.name=="cleanercol" && other.gameObject.tag == "dust2")		//cleaner
		{
			if(other.gameObject.GetComponent<SpriteRenderer>().color.a>=0f)						//dust alpha decrease	
			{
				other.gameObject.GetComponent<SpriteRenderer>().color=new Color(1f,1f,1f, other.gameObject.GetComponent<SpriteRenderer>().color.a-0.01f);
			}
			
			else if(other.gameObject.GetComponent<SpriteRenderer>().color.a<=0f)					//dust removed
			{
				string arrowname =other.gameObject.transform.GetChild(0).name;
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find(arrowname).transform.localScale=new Vector2(0f,0f);
				
				counter++;
				Debug.Log(counter);
				
				// Three cleared patches finish the cleaner step; Destroy is deferred to the end of
				// the frame, so the RoomClean call still runs after cleanercol is destroyed.
				if(counter==3)
				{
					Destroy(GameObject.Find("cleaner normal").GetComponent<dg>());
					Destroy(GameObject.Find("cleaner normal").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("cleanercol"));
					GameObject.Find("RoomClean").GetComponent<RoomClean>().cleanerout();
				}

			}
		}		//cleaner bottle...
		
	}
	
	
	void Update () {
	
	}
	
}
