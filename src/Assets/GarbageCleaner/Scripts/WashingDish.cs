/*
 * Runs the dish-washing task as a chain of steps, each started by the previous one. Most of the
 * steps are linked by iTween "oncomplete" callbacks, which call the named method on this object.
 * Opening the faucet leads to the water rising, the faucet closing and the gel bottle becoming
 * draggable. moveitem then pours the gel, returns the bottle and calls platesDg. platesDg runs
 * twice per plate, alternating colliders Col1 and Col2, and after five plates it shows the
 * completion dialog. The foam path, backfoam, and the plate-cleaning path, startclean to
 * plateagaindg, hand control back the same way.
 */
using UnityEngine;
using System.Collections;

public class WashingDish : MonoBehaviour {
	/// <summary>
	/// Static counters keep their values across scene loads, so Start resets both.
	/// </summary>
	public static int platescounter;
	public static int counter;
	// Use this for initialization
	void Start () {
		// Clearing these GameManager flags makes the pause and settings dialogs in Scene2 open at
		// local y 0.
		GameManager.Instance.dinnerscene = false;
		GameManager.Instance.pausemenucheck = false;
		GameManager.Instance.settingmenucheck = false;

		AdsManager.Instance.HideBanner();

		GameManager.Instance.finalplate = false;
		counter = 0;
		platescounter = 0;
	}
	void waterhandle(){
		// Disabling the faucet button lets a second tap not restart the chain.
		GameObject.Find("faucet handle").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("washarrow1").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		GameObject.Find("waterpar").GetComponent<ParticleSystem>().Play();
		// The water scales to 1 over 3 s after a 0.5 s delay, then waterstop runs.
		iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x",1,"y",1,"time",3,"islocal",true,"delay",0.5,"easetype",iTween.EaseType.linear, "oncomplete","waterstop", "oncompletetarget",gameObject ));
		iTween.RotateTo(GameObject.Find("faucet handle"),iTween.Hash("z", 65, "time", 0.5, "easeType", iTween.EaseType.easeOutElastic));
		GameObject.Find("watersound").GetComponent<AudioSource>().Play();
	}
	void waterstop(){
		GameObject.Find("waterpar").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("faucet handle"),iTween.Hash("z", 0, "time", 0.5, "easeType", iTween.EaseType.easeOutElastic));
		// The bottle drops to (-4.66,-2.62) and gelbottledg runs when it lands.
		iTween.MoveTo(GameObject.Find("gel bottle"), iTween.Hash("x",-4.66,"y",-2.62, "time", 1f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","gelbottledg", "oncompletetarget",gameObject ));
		GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
	}
	void gelbottledg(){
		GameObject.Find("gel bottle").AddComponent<dg>();
		GameObject.Find("gel bottle").AddComponent<jellyeffect>();
		// Random.Range with ints excludes the upper bound, so 1 to 9 selects randomsound1 to
		// randomsound9.
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Public so another component can start the pouring; the bottle tilts to -80° and getdrop
	/// follows.
	/// </summary>
	public void moveitem(){
		iTween.RotateTo(GameObject.Find("gel bottle"),iTween.Hash("z", -80, "time", 1, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete","getdrop", "oncompletetarget",gameObject));
	}
	void getdrop(){
		GameObject.Find("geldrop").GetComponent<ParticleSystem>().Play();
		// The gel grows over 2.2 s while drops play; then the bottle rotates back and slides off
		// to x -8.
		iTween.ScaleTo(GameObject.Find("gel for wash"), iTween.Hash("x",1,"y",1,"time",2.2,"islocal",true,"delay",0.2,"easetype",iTween.EaseType.linear, "oncomplete","getrotback", "oncompletetarget",gameObject ));
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}
	void getrotback(){
		GameObject.Find("geldrop").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("gel bottle"),iTween.Hash("z",0, "time", 1, "easeType", iTween.EaseType.easeInOutElastic, "oncomplete","outgel", "oncompletetarget",gameObject));
	}
	void outgel(){
		iTween.MoveTo(GameObject.Find("gel bottle"), iTween.Hash("x", -8, "time", 1,"islocal",true,"easetype",iTween.EaseType.linear, "oncomplete","disolvegel", "oncompletetarget",gameObject ));
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}
	void disolvegel(){
		// The first call to platesDg comes from here, so it runs with counter 1.
		StartCoroutine(gelmix());
		platesDg();
	}
	IEnumerator gelmix(){
		yield return new WaitForSeconds(0.05f);
		// Lowers the gel's alpha by 0.03 every 0.05 s while it is still at least 0.
		while(GameObject.Find("gel for wash").GetComponent<SpriteRenderer>().color.a>=0){
			GameObject.Find("gel for wash").GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("gel for wash").GetComponent<SpriteRenderer>().color.a-0.03f);
			yield return new WaitForSeconds(0.05f);
		}
	}
	public void platesDg(){
		// Trace: counter 1 gives plate 1 with Col1, counter 2 keeps plate 1 with Col2, and counter
		// 3 gives plate 2 with Col1. Counter 10 is plate 5 with Col2, and call 11 reaches the
		// completion branch.
		counter ++;
		if(counter <= 10){
			
		if(counter%2!=0){
			platescounter ++;
			GameObject.Find("Col1").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Col2").GetComponent<BoxCollider>().enabled = false;
		}
		else{
			GameObject.Find("Col1").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("Col2").GetComponent<BoxCollider>().enabled = true;
		}
		GameObject.Find("plate clean "+platescounter).AddComponent<dg>();
		// On the even pass the plate already has jellyeffect from the odd pass, so its paused
		// tweens are resumed rather than adding a second one.
		if(!GameObject.Find("plate clean "+platescounter).GetComponent<jellyeffect>()){
			GameObject.Find("plate clean "+platescounter).AddComponent<jellyeffect>();
		}
		else{
			iTween.Resume(GameObject.Find("plate clean "+platescounter));
		}
		}
		else{
			// Adding finalbtnscript starts the completion animation, and the pause button is
			// disabled so the game cannot be paused over it.
			GameObject.Find("dialgoue good work").AddComponent<finalbtnscript>();
			GameObject.Find("button pause").GetComponent<tk2dButton>().enabled = false;
			if(AdsManager.Instance)
				AdsManager.Instance.OnGameComplete();	
		}
	}
	public void foammove(){
		iTween.MoveTo(GameObject.Find("dirt cleaner form"), iTween.Hash("x", -4.49, "time", 1, "islocal",true,"easetype",iTween.EaseType.spring, "oncomplete","foamdg", "oncompletetarget",gameObject ));
	}
	void foamdg(){
		GameObject.Find("dirt cleaner form").AddComponent<dg>();
		GameObject.Find("dirt cleaner form").AddComponent<ButtonEffect>();
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}
	public void backfoam(){
		// When the foam returns to its start, platesDg runs, and that advances the plate sequence.
		iTween.MoveTo(GameObject.Find("dirt cleaner form"), iTween.Hash("x",-8.46,"y",-3, "time", 1,"islocal",true,"easetype",iTween.EaseType.linear, "oncomplete","platesDg", "oncompletetarget",gameObject ));
	}
	public void plateclean(){
		StartCoroutine(startclean());
	}
	IEnumerator startclean(){
		yield return new WaitForSeconds(0.05f);
		// Each 0.05 s, both child sprites of the current plate lose 0.01 alpha, and only child 1's
		// alpha ends the loop.
		while(GameObject.Find("plate clean "+platescounter).transform.GetChild(1).GetComponent<SpriteRenderer>().color.a >=0){
			GameObject.Find("plate clean "+platescounter).transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("plate clean "+platescounter).transform.GetChild(0).GetComponent<SpriteRenderer>().color.a-0.01f);
			GameObject.Find("plate clean "+platescounter).transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1,1,1,GameObject.Find("plate clean "+platescounter).transform.GetChild(1).GetComponent<SpriteRenderer>().color.a-0.01f);
			yield return new WaitForSeconds(0.05f);
		}
		// A sorting order of 40 draws the cleaned plate in front while it scales to 1 and bounces
		// to (-0.61,0.1).
		GameObject.Find("plate clean "+platescounter).GetComponent<SpriteRenderer>().sortingOrder = 40;
		iTween.ScaleTo(GameObject.Find("plate clean "+platescounter), iTween.Hash("x",1,"y",1,"time",1,"islocal",true,"easetype",iTween.EaseType.linear, "oncomplete","","oncompletetarget",gameObject ));
		iTween.MoveTo(GameObject.Find("plate clean "+platescounter), iTween.Hash("x",-0.61,"y",0.1, "time", 1,"islocal",true,"easetype",iTween.EaseType.easeOutBounce, "oncomplete","plateagaindg", "oncompletetarget",gameObject ));
		GameObject.Find("Col2").GetComponent<BoxCollider>().enabled = false;
	}
	void plateagaindg(){
		GameObject.Find("plate clean "+platescounter).AddComponent<dg>();
		GameObject.Find("plate clean "+platescounter).AddComponent<ButtonEffect>();
		// finalplate marks that the current plate has finished cleaning and can be dragged again;
		// Start clears it.
		GameManager.Instance.finalplate = true;
		GameObject.Find("randomsound"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
