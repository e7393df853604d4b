/*
 * Drives an ironing minigame as a chain of iTween completion callbacks, with the static counter
 * shared by the basket, pressing and hanging steps. Start resets the GameManager menu flags, hides
 * the banner, bobs the arrow and drops five basket shirts with staggered delays, and only the last
 * drop calls shirtsbasketdg. The public methods shirtsbasketdg, ironDg, ironmove and hangcheck
 * advance the sequence, and hangcheck's count relies on shirtsbasketdg having reset counter to 0.
 * Once five hangs are counted, the dialogue and three final buttons animate in, and finalbtnFun
 * picks the next scene.
 */
using UnityEngine;

public class Clothiron:MonoBehaviour{
	/// <summary>
	/// Shared by shirtsbasketdg, pressDg and hangcheck; Start and the sixth shirtsbasketdg call
	/// reset it to 0, so each count starts again from 1.
	/// </summary>
	public static int counter;
	void Start () {
		GameManager.Instance.dinnerscene = false;
		GameManager.Instance.pausemenucheck = false;
		GameManager.Instance.settingmenucheck = false;
		AdsManager.Instance.HideBanner ();
		counter = 0;
		// PingPong looping makes the arrow move back and forth between its start and local y -2.54
		// with no end.
		iTween.MoveTo(GameObject.Find("clothArrow1"), iTween.Hash("y", -2.54f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// Shirts 5 to 1 land with delays from 0.1 to 1.2 seconds; only shirt 1 names a completion
		// callback, so shirtsbasketdg runs once, after the last landing.
		iTween.MoveTo(GameObject.Find("shirt in basket 5"), iTween.Hash("x", 0.11f, "y", 0.46f, "time", 1f, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("shirt in basket 4"), iTween.Hash("x", 0f, "y", -0.61f, "time", 1f, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("shirt in basket 3"), iTween.Hash("x", -0.14f, "y", 0.71f, "time", 1f, "islocal", true, "delay", 0.7f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("shirt in basket 2"), iTween.Hash("x", 0.13f, "y", 0.07f, "time", 1f, "islocal", true, "delay", 0.9f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("shirt in basket 1"), iTween.Hash("x", -0.05f, "y", -0.08f, "time", 1f, "islocal", true, "delay", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "shirtsbasketdg", "oncompletetarget", gameObject));
		
	}
	/// <summary>
	/// Each call takes the next shirt: calls 1 to 5 make shirt in basket 1 to 5 draggable, and call
	/// 6 pans the camera to y 5.08 over two seconds, with handshirtdg running on arrival.
	/// </summary>
	public void shirtsbasketdg(){
		counter++;
		if (counter <= 5) {
			GameObject.Find("shirt in basket " + counter).AddComponent<dg>();
			GameObject.Find("shirt in basket " + counter).AddComponent<ButtonEffect>();
		} else {
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("y", 5.08f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "handshirtdg", "oncompletetarget", gameObject));
			// Resetting here lets hangcheck count hung shirts from zero.
			counter = 0;
		}
		// Random.Range with int bounds excludes the upper one, so randomsound1 to randomsound9 are
		// the candidates.
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Each call adds another dg, but ButtonEffect is added only the first time; later calls resume
	/// the iron's paused iTweens instead.
	/// </summary>
	public void ironDg(){
		GameObject.Find ("iron").AddComponent<dg> ();
		if (!GameObject.Find ("iron").GetComponent<ButtonEffect> ()) {
			GameObject.Find ("iron").AddComponent<ButtonEffect> ();
		} else {
			iTween.Resume (GameObject.Find ("iron"));
		}
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	public void ironmove(){
		// Slides the iron to (5.74, -1.65), and pressDg runs once it arrives.
		iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 5.74f, "y", -1.65f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "pressDg", "oncompletetarget", gameObject));
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	void pressDg(){
		// Uses counter as it stands when the move finishes: with counter 2, shirtiron2 and
		// shirtiron2.2 become fully transparent and shirtiron2.3 becomes draggable.
		GameObject.Find("shirtiron" + counter).GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("shirtiron" + counter + ".2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("shirtiron" + counter + ".3").AddComponent<dg>();
		GameObject.Find("shirtiron" + counter + ".3").AddComponent<ButtonEffect>();
	}
	void handshirtdg(){
		// Makes presshirt1.3 to presshirt5.3 draggable and turns back on the pause and settings
		// flags that Start cleared.
		for (int i = 1; i<=5; i++) {
			GameObject.Find("presshirt" + i + ".3").AddComponent<dg>();
			GameObject.Find("presshirt" + i + ".3").AddComponent<jellyeffect>();
			GameManager.Instance.pausemenucheck = true;
			GameManager.Instance.settingmenucheck = true;
		}
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
	}
	public void hangcheck(){
		
		// Only the fifth call triggers the ending; later calls pass 5 and change nothing.
		counter++;
		if (counter == 5) {
			// The dialogue starts at x 11.4 and the buttons at y 12.3 before they animate in, so
			// they slide into place instead of appearing there.
			GameObject.Find("dialgoue good work1").transform.localPosition = new Vector2(11.4f, 5);
			GameObject.Find("finalbtn11").transform.localPosition = new Vector2(-2.14f, 12.3f);
			GameObject.Find("finalbtn21").transform.localPosition = new Vector2(-0.12f, 12.3f);
			GameObject.Find("finalbtn31").transform.localPosition = new Vector2(1.81f, 12.3f);
			GameObject.Find("finaltaskparticlesparent").transform.localPosition = new Vector2(-22.72f, 4.79f);
			GameObject.Find("finalbtn11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("finalbtn21").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("finalbtn31").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			iTween.MoveTo(GameObject.Find("dialgoue good work1"), iTween.Hash("x", -0.15f, "y", 5f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring, "oncomplete", "finalbtnmove", "oncompletetarget", gameObject));
			// The pause button's tk2dButton stays disabled while the ending plays.
			GameObject.Find("button pause").GetComponent<tk2dButton>().enabled = false;
		}
	}
	void finalbtnmove(){
		// The three buttons drop to y 3.14 with delays of 0.1, 0.2 and 0.3 seconds, and the third
		// one's arrival calls finalbtntrue.
		iTween.MoveTo(GameObject.Find("finalbtn11"), iTween.Hash("x", -2.14f, "y", 3.14f, "time", 1f, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("finalbtn21"), iTween.Hash("x", -0.12f, "y", 3.14f, "time", 1f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("finalbtn31"), iTween.Hash("x", 1.81f, "y", 3.14f, "time", 1f, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "finalbtntrue", "oncompletetarget", gameObject));
	}
	void finalbtntrue(){
		GameObject.Find("finalbtn11").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("finalbtn21").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("finalbtn31").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("finalbtn11").AddComponent<LeftArrowEffect>();
		GameObject.Find("finalbtn21").AddComponent<ButtonEffect>();
		GameObject.Find("finalbtn31").AddComponent<rightarrow>();
		for (int i = 1; i<=2; i++) {
			GameObject.Find("finaltaskparticles" + i).GetComponent<ParticleSystem>().Play();
		}
		GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
		// Start assumes AdsManager.Instance exists, but here a missing instance only skips the
		// call.
		if (AdsManager.Instance) {
			AdsManager.Instance.OnGameComplete ();
		}
	}
	/// <summary>
	/// 1 loads scene 0 with Scene1.menucheck false and notifies the ads manager; 2 loads scene 0
	/// with menucheck true; 3 loads scene 1; any other value does nothing.
	/// </summary>
	void finalbtnFun(int num){
		if (num == 1) {
			Scene1.menucheck = false;
			Application.LoadLevel (0);
			if (AdsManager.Instance) {
				AdsManager.Instance.OnMainMenuButton ();
			}
		}
		if (num == 2) {
			Scene1.menucheck = true;
			Application.LoadLevel (0);
		}
		if (num == 3) {
			Application.LoadLevel (1);
		}
	}
	void Update () {
		
	}
}
