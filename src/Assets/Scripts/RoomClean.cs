/*
 * Runs the room-cleaning scene as a chain of iTween moves, where each oncomplete names the next
 * method on this object. The public methods restart the chain when a drag task ends. Start hides
 * the table button, final buttons and dirt colliders, then slides the sack in, after which ItemsDg
 * makes nine items draggable. The chains run sackout→changesprite→sackdg,
 * moveitem→outbucket→handkerchiefmove→handkerchiefdg, handkerchiefout→tablebtntrue,
 * tablebtn→clothdg, balticloth→clothwet→cleanermove→clothdg, clenerDg→addcleanerdg and
 * cleanerout→tableback. Dirt colliders turn on only when the matching tool arrives.
 */
using UnityEngine;

public class RoomClean : MonoBehaviour {

	public Sprite sackclose;
	public Sprite wetcloth;
	public Sprite wetcleaner;
	/// <summary>
	/// This is static, so it keeps its value across scene loads, which is why Start resets it.
	/// clothdg runs twice in the chain, so the counter reaches 2.
	/// </summary>
	public static int counter;

	// Use this for initialization
	void Start () {
		GameManager.Instance.pausemenucheck = false;
		GameManager.Instance.settingmenucheck = false;
		AdsManager.Instance.HideBanner();
		GameManager.Instance.dinnerscene = false;
		for(int i=1;i<=3;i++)
		{
			// The three final buttons stay disabled here, before the closing dialogue.
			GameObject.Find("finalbtn"+i).GetComponent<tk2dButton>().enabled = false;
		}
		counter = 0;

		GameObject.Find("table").GetComponent<tk2dButton>().enabled = false;
		// iTween calls oncomplete methods by name on the target object, so renaming ItemsDg or any
		// other callback silently breaks the chain.
		iTween.MoveTo(GameObject.Find("sack black open"),iTween.Hash("x",-4.49f,"y",-2.98f, "time",1f,"islocal",true, "easetype", iTween.EaseType.spring,"oncomplete","ItemsDg","oncompletetarget",gameObject));
		for(int i=1;i<=5;i++)
		{
			// All five floor dirt colliders start off: 1 and 2 open in handkerchiefdg, and 3 to 5
			// open in addcleanerdg.
			GameObject.Find("dirt floor "+i).GetComponent<BoxCollider>().enabled = false;
		}
		GameObject.Find("cleanercol").GetComponent<BoxCollider>().enabled = false;
	}

	void ItemsDg()
	{
		for(int i=1; i<=9; i++)
		{
			// GameObject.Find returns null if any of "item 1" to "item 9" is missing, and that
			// throws at this call.
			GameObject.Find("item "+i).AddComponent<dg>();
			GameObject.Find("item "+i).AddComponent<ButtonEffect>();
		}
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}

	//used in sackout event
	public void sackout()
	{
		// Invoke also looks up its method by name, and the one-second delay comes before the sack
		// closes.
		Invoke("changesprite",1f);
	}

	//used in sackout
	void changesprite()
	{
		GameObject.Find("sack black open").GetComponent<SpriteRenderer>().sprite = sackclose;
		GameObject.Find("sack black open front").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f,0f);
		iTween.MoveTo(GameObject.Find("dust bin"),iTween.Hash("y",-2.96f, "time",1f,"islocal",true, "easetype", iTween.EaseType.easeOutBack,"oncomplete","sackdg","oncompletetarget",gameObject));
	}

	//used in the changesprite
	void sackdg()
	{
		GameObject.Find("sack black open").AddComponent<dg>();
		GameObject.Find("sack black open").AddComponent<jellyeffect>();
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}

	public void moveitem()
	{
		iTween.MoveTo(GameObject.Find("sack black open"),iTween.Hash("y",-3.05f, "time",1f,"islocal",true, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","outbucket","oncompletetarget",gameObject));
	}

	void outbucket()
	{
		// Parenting the sack to the dust bin makes it leave the screen along with the bin in the
		// next move.
		GameObject.Find("sack black open").transform.parent = GameObject.Find("dust bin").transform;
		iTween.MoveTo(GameObject.Find("dust bin"),iTween.Hash("x",-8.37f, "time",1f,"islocal",true, "easetype", iTween.EaseType.easeInBack,"oncomplete","handkerchiefmove","oncompletetarget",gameObject));
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}

	void handkerchiefmove()
	{
		iTween.MoveTo(GameObject.Find("handkerchief"),iTween.Hash("x",-4.67f, "time",1f,"islocal",true, "easetype", iTween.EaseType.easeOutBack,"oncomplete","handkerchiefdg","oncompletetarget",gameObject));
	}

	void handkerchiefdg()
	{
		GameObject.Find("handkerchief").AddComponent<dg>();
		GameObject.Find("handkerchief").AddComponent<ButtonEffect>();
		// The handkerchief can clean only dirt 1 and 2.
		for(int i=1; i<=2; i++)
		{
			GameObject.Find("dirt floor "+i).GetComponent<BoxCollider>().enabled = true;
		}
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}

	public void handkerchiefout()
	{
		iTween.MoveTo(GameObject.Find("handkerchief"),iTween.Hash("x",8.77f, "time",1f,"islocal",true, "easetype", iTween.EaseType.easeInBack,"oncomplete","tablebtntrue","oncompletetarget",gameObject));
	}

	void tablebtntrue()
	{
		GameObject.Find("table").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Arrow3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f,1f);
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}

	public void tablebtn()
	{
		GameObject.Find("table").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Arrow3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f,0f);
		GameObject.Find("table").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f,0f);
		GameObject.Find("table reverse").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f,1f);
		// The bucket and cloth tweens start together, but their delays of 0.2 and 1 seconds make
		// the cloth arrive after the bucket.
		iTween.MoveTo(GameObject.Find("balti"),iTween.Hash("y",-3.3f, "time",1f,"delay",0.2f,"islocal",true, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("cloth"),iTween.Hash("x",-5.44f, "time",1f,"delay",1f,"islocal",true, "easetype", iTween.EaseType.spring,"oncomplete","clothdg","oncompletetarget",gameObject));
	}

	void clothdg()
	{
		counter++;
		GameObject.Find("cloth").AddComponent<dg>();
		// The second time through, the cloth already has ButtonEffect, so its paused iTween is
		// resumed instead of adding a second component.
		if(!GameObject.Find("cloth").GetComponent<ButtonEffect>())
		{
			GameObject.Find("cloth").AddComponent<ButtonEffect>();
		}
		else
		{
			iTween.Resume(GameObject.Find("cloth"));
		}
		GameObject.Find("cloth").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}

	public void balticloth()
	{
		iTween.RotateTo(GameObject.Find("cloth"), iTween.Hash("z", -166.72f, "time", 0.5f, "easeType", iTween.EaseType.linear));
		// The rotation and the move run at the same time, with the move held back 0.1 seconds, so
		// the cloth tips into the bucket as it drops.
		iTween.MoveTo(GameObject.Find("cloth"),iTween.Hash("x",-5.129f,"y",-2.678f,"time",1f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.spring,"oncomplete","clothwet","oncompletetarget",gameObject));
	}

	void clothwet()
	{
		GameObject.Find("cloth").GetComponent<SpriteRenderer>().sprite = wetcloth;
		GameObject.Find("waterpar").GetComponent<ParticleSystem>().Play();
		// Only the cloth's move carries an oncomplete, so the chain goes on to cleanermove while
		// the bucket slides away by itself.
		iTween.MoveTo(GameObject.Find("cloth"),iTween.Hash("y",-0.78f,"time",1f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.spring,"oncomplete","cleanermove","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("cloth"), iTween.Hash("z", 0f, "time", 0.5f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("balti"),iTween.Hash("x",-9.09f,"time",1f,"delay",0.2f,"islocal",true, "easetype", iTween.EaseType.easeInBack));
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}

	void cleanermove()
	{
		// Reusing clothdg here makes the cloth draggable again and raises counter to 2.
		iTween.MoveTo(GameObject.Find("cleaner normal"),iTween.Hash("y",-3.43f, "time",1f,"islocal",true, "easetype", iTween.EaseType.spring,"oncomplete","clothdg","oncompletetarget",gameObject));
	}

	public void cleanerchange()
	{
		GameObject.Find("cleaner normal").GetComponent<SpriteRenderer>().sprite = wetcleaner;
	}

	public void clenerDg()
	{
		// The 0.2-second delay puts off making the cleaner draggable.
		Invoke("addcleanerdg",0.2f);
	}

	void addcleanerdg()
	{
		GameObject.Find("cleaner normal").AddComponent<dg>();
		GameObject.Find("cleaner normal").AddComponent<ButtonEffect>();
		// The enlarged trigger box lets the dragged cleaner reach the dirt through trigger events
		// instead of solid collisions.
		GameObject.Find("cleaner normal").GetComponent<BoxCollider>().size = new Vector2(1.500345f,2.065512f);
		GameObject.Find("cleaner normal").GetComponent<BoxCollider>().isTrigger = true;
		GameObject.Find("cleanercol").GetComponent<BoxCollider>().enabled = true;
		// The cleaner can clean only dirt 3 to 5.
		for(int i=3; i<=5; i++)
		{
			GameObject.Find("dirt floor "+i).GetComponent<BoxCollider>().enabled = true;
		}
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}

	public void cleanerout()
	{
		iTween.MoveTo(GameObject.Find("cleaner normal"),iTween.Hash("x",-8.09f, "time",1f,"islocal",true, "easetype", iTween.EaseType.easeInBack,"oncomplete","tableback","oncompletetarget",gameObject));
	}


	void tableback()
	{
		GameObject.Find("table").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f,1f);
		GameObject.Find("table reverse").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f,0f);
		// The "dialgoue good work" panel slides to the local origin, and finalbtnmove runs when it
		// arrives.
		iTween.MoveTo(GameObject.Find("dialgoue good work"),iTween.Hash("x",0.0f,"y",0.0f,"time",1f, "islocal",true, "easetype", iTween.EaseType.spring,"oncomplete","finalbtnmove","oncompletetarget",gameObject));
		GameObject.Find("dialgoue good work").AddComponent<finalbtnscript>();
		GameObject.Find("button pause").GetComponent<tk2dButton>().enabled = false;

		// The Unity object check means the completion call is skipped when no AdsManager instance
		// exists.
		if(AdsManager.Instance)
		{
			AdsManager.Instance.OnGameComplete();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
