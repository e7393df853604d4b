/*
 * Runs a fridge cleaning sequence as a chain of iTween completion callbacks, using one counter for
 * two phases. Opening shows the interior and bins and makes nine old items draggable. olditemsmove
 * drops each item into a bin, and the ninth arrival clears them and brings in the cleaner bottle
 * with an arrow and bubble hint. After bottleout and foamout move the bottle and foam away, a
 * shopping bag raises nine new items one at a time, then the right door is enabled so fridgeclose
 * can finish the scene. The dirt colliders are off from fridgeopen until bottledg turns them back
 * on.
 */
using UnityEngine;
using System.Collections;

public class FridgeClean : MonoBehaviour {
	/// <summary>
	/// Counts items that bucketsout sees dropped in bins, then newitemsbag resets it so newitemsout
	/// can count new items 1 to 9.
	/// </summary>
	int counter;
	// Use this for initialization
	void Start () {
		// The right door stays unclickable until fridgebtntrue enables it after all new items are
		// out.
		GameObject.Find ("fridge door base right").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("fridge door base right").GetComponent<BoxCollider>().enabled = false;
		GameManager.Instance.dinnerscene = false;
		GameManager.Instance.pausemenucheck = false;
		GameManager.Instance.settingmenucheck = false;
		AdsManager.Instance.HideBanner ();
		counter = 0;
	}
	void fridgeopen(){
		GameObject.Find ("fridgearrow0").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("fridge door base left").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("fridge door base left").GetComponent<tk2dButton> ().enabled = false;
		// Moving fridgeinner to the local origin shows the interior; fridgeclose sends it back to
		// (100, 100).
		GameObject.Find ("fridgeinner").transform.localPosition = new Vector2 (0,0);
		iTween.MoveTo(GameObject.Find("bin1"), iTween.Hash("y", -1.08f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		// Only bin2, which starts 0.1 seconds later, names itemsDg as its callback, so items
		// become draggable after both bins land.
		iTween.MoveTo(GameObject.Find("bin2"), iTween.Hash("y", -1.08f, "time", 1f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "itemsDg", "oncompletetarget", gameObject));
		// Dirt cannot be hit until bottledg turns these colliders back on.
		for(int i = 1; i <= 9; i++){
			GameObject.Find("dirt"+i).GetComponent<BoxCollider>().enabled = false;
		}

	}
	void itemsDg(){
		for (int i = 1; i <= 9; i++) {
			GameObject.Find("olditems"+i).AddComponent<dg>();
			GameObject.Find("olditems"+i).AddComponent<jellyeffect>();
		}
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Sends the given item to local y -0.57 and shrinks it to 0.3; each arrival calls bucketsout
	/// once, and the ScaleTo has no callback.
	/// </summary>
	public void olditemsmove(GameObject olditems){
		iTween.MoveTo(olditems, iTween.Hash("y", -0.57f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "bucketsout", "oncompletetarget", gameObject));
		iTween.ScaleTo(olditems, iTween.Hash("x",0.3f, "y", 0.3f, "time", 1f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
	}
	void bucketsout(){
		counter++;
		// Counter counts arrivals, not distinct items, so the ninth olditemsmove arrival of any
		// kind reaches this branch.
		if (counter == 9) {
			for (int i = 1; i <= 9; i++) {
				Destroy(GameObject.Find("olditems" + i));
			}
			iTween.MoveTo(GameObject.Find("bin2"), iTween.Hash("x", 16.51f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInBack));
			// bin1 leaves 0.1 seconds after bin2, and its arrival starts the bottle.
			iTween.MoveTo(GameObject.Find("bin1"), iTween.Hash("x", 13.38f, "time", 1f, "delay", 0.1f,"islocal", true, "easetype", iTween.EaseType.easeInBack, "oncomplete", "bottlemove", "oncompletetarget", gameObject));

		}
	}
	void bottlemove(){
		iTween.MoveTo(GameObject.Find("bottle dirt cleaner"), iTween.Hash("x", 2.54f, "y", -1.66f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "bottlehint", "oncompletetarget", gameObject));
	}
	void bottlehint(){
		GameObject.Find ("fridgearrowhint").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		// bottlemove, bottlehint and bubblehint run in turn: the bottle lands, the hint arrow
		// appears and glides to (-7.25, 2.5), then the bubble fade and hint particles start.
		iTween.MoveTo(GameObject.Find("fridgearrowhint"), iTween.Hash("x", -7.25f, "y", 2.5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "bubblehint", "oncompletetarget", gameObject));
	}
	void bubblehint(){
		StartCoroutine (hintbubbleshow ());
		GameObject.Find ("fridgebubblesparhint").GetComponent<ParticleSystem>().Play();
	}
	/// <summary>
	/// Raises the bubbles' alpha by 0.03 every 0.05 seconds until it passes 0.8; from fully
	/// transparent that takes about 27 steps, roughly 1.4 seconds.
	/// </summary>
	IEnumerator hintbubbleshow(){
		yield return new WaitForSeconds (0.05f);
		while (GameObject.Find("fridgebubbleshint").GetComponent<SpriteRenderer>().color.a <= 0.8f) {
			GameObject.Find("fridgebubbleshint").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,GameObject.Find("fridgebubbleshint").GetComponent<SpriteRenderer>().color.a+0.03f);
			yield return new WaitForSeconds(0.05f);
		}
		GameObject.Find ("fridgebubblesparhint").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find("fridgearrowhint").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		// The arrow is hidden, then flies to x -15.65 while a looping RotateTo spins it, and its
		// arrival calls bottledg.
		iTween.MoveTo(GameObject.Find("fridgearrowhint"), iTween.Hash("x", -15.65f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "bottledg", "oncompletetarget", gameObject));
		iTween.RotateTo(GameObject.Find("fridgearrowhint"), iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 1000f, "easeType", iTween.EaseType.linear));
	}
	void bottledg(){
		GameObject.Find("bottle dirt cleaner").AddComponent<dg>();
		GameObject.Find("bottle dirt cleaner").AddComponent<ButtonEffect>();
		// Hides the bubbles again and turns on the dirt colliders that fridgeopen turned off.
		GameObject.Find ("fridgebubbleshint").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		for(int i = 1; i <= 9; i++){
			GameObject.Find("dirt"+i).GetComponent<BoxCollider>().enabled = true;
		}
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	public void bottleout(){
		iTween.MoveTo(GameObject.Find("bottle dirt cleaner"), iTween.Hash("x", -9.43f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "oncomplete", "fridgefoammove", "oncompletetarget", gameObject));
		for(int i = 11; i<=19; i++){
			GameObject.Find("fridgeArrow"+i).transform.localPosition = new Vector2(100f,100f);
			GameObject.Find("fridgeArrow"+i).transform.localScale = new Vector2(0.6f,0.6f);
		}
	}
	void fridgefoammove(){
		iTween.MoveTo(GameObject.Find("fridgefoam"), iTween.Hash("x", 2.21f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "fridgefoamdg", "oncompletetarget", gameObject));
	}
	void fridgefoamdg(){
		GameObject.Find("fridgefoam").AddComponent<dg>();
		GameObject.Find("fridgefoam").AddComponent<jellyeffect>();
		// The dirt colliders are turned on again for the foam step.
		for(int i = 1; i <= 9; i++){
			GameObject.Find("dirt"+i).GetComponent<BoxCollider>().enabled = true;
		}
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	public void foamout(){
		iTween.MoveTo(GameObject.Find("fridgefoam"), iTween.Hash("x", -9.43f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "oncomplete", "newitemsbag", "oncompletetarget", gameObject));
	}
	void newitemsbag(){
		iTween.MoveTo(GameObject.Find("shopping bag"), iTween.Hash("y", -1.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "newitemsout", "oncompletetarget", gameObject));
		// The reset runs at once, before the bag lands, so the first newitemsout call, made on the
		// bag's arrival, counts from 1 instead of continuing from 9.
		counter = 0;
	}
	/// <summary>
	/// Calls 1 to 9 raise newitem1 to newitem9 to y 1.98; the tenth slides the bag out to x 8.3,
	/// and fridgebtntrue runs on arrival. Within this class, only the bag's arrival calls it.
	/// </summary>
	public void newitemsout(){
		counter++;
		if (counter <= 9) {
			iTween.MoveTo(GameObject.Find("newitem" + counter), iTween.Hash("y", 1.98f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "newitemsdg", "oncompletetarget", gameObject));
		} else {
			iTween.MoveTo(GameObject.Find("shopping bag"), iTween.Hash("x", 8.3f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "oncomplete", "fridgebtntrue", "oncompletetarget", gameObject));
		}
	}
	void newitemsdg(){
		// Reads counter on arrival, so it targets the item raised by the latest newitemsout call.
		GameObject.Find ("newitem" + counter).AddComponent<dg> ();
		GameObject.Find ("newitem" + counter).AddComponent<ButtonEffect> ();
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	void fridgebtntrue(){
		// Shows fridgearrow15 and lets the right door be clicked and hit.
		GameObject.Find ("fridgearrow15").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("fridge door base right").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("fridge door base right").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	void fridgeclose(){
		// Closing hides the left door sprite and the interior, ends the scene with finalbtnscript
		// on the dialogue, reports completion to the ads manager if one exists and disables pause.
		GameObject.Find ("fridgearrow15").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("fridge door base left").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("fridge door base right").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("fridgeinner").transform.localPosition = new Vector2 (100f,100f);
		GameObject.Find ("dialgoue good work").AddComponent<finalbtnscript>();
		if (AdsManager.Instance) {
			AdsManager.Instance.OnGameComplete ();
		}
		GameObject.Find("button pause").GetComponent<tk2dButton>().enabled = false;


	}
	// Update is called once per frame
	void Update () {
		
	}
}
