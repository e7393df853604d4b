/*
 * Steps a table decorating scene through seven stages, one per item type, tracked by the counter
 * field. Start resets the menu flags, marks GameManager as being in the dinner scene and calls
 * barmove. Each barmove slides the sidebar in and shows that stage's table object, and through
 * decoration it makes that stage's choices draggable. barmoveback slides the bar out and calls
 * barmove again, so each round trip advances one stage until the eighth call finishes the scene.
 */
using UnityEngine;

public class DinnerScene : MonoBehaviour {
	public GameObject tablecloth;
	public GameObject tableplate;
	public GameObject tablespoon;
	public GameObject tablecandle;
	public GameObject tablejuice;
	public GameObject tablechicken;
	public GameObject tablesalad;
	/// <summary>
	/// Stage number: 1 to 7 are decoration stages and 8 means finished.
	/// </summary>
	int counter;
	/// <summary>
	/// Names the object that Update makes draggable again after a release; it starts empty and is
	/// read only while GameManager.checkdeco is set.
	/// </summary>
	public static string deconame;
	/// <summary>
	/// Set to 1 in Start and again at every barmove, so each stage begins with it at 1.
	/// </summary>
	public static int platecounter;
	// Use this for initialization
	void Start () {
		GameManager.Instance.pausemenucheck = false;
		GameManager.Instance.settingmenucheck = false;
		AdsManager.Instance.HideBanner ();
		platecounter = 1;
		GameManager.Instance.dinnerscene = true;
		deconame = string.Empty;
		GameManager.Instance.checkdeco = false;
		counter = 0;
		barmove ();
	}
	void barmove(){
		platecounter = 1;
		counter++;
		// Counts above 7 skip the slide, so decoration never runs after the last stage.
		if (counter <= 7) {
			iTween.MoveTo (GameObject.Find ("sidebar"), iTween.Hash ("x", -5.68f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "decoration", "oncompletetarget", gameObject));
		}
		// Each stage turns on its own table object and turns off those of earlier stages; stage 1
		// turns on only the cloth.
		if (counter == 1) {
			tablecloth.SetActive (true);
		}
		if (counter == 2) {
			tableplate.SetActive (true);
			tablecloth.SetActive (false);
		}
		if (counter == 3) {
			tablecloth.SetActive (false);
			tableplate.SetActive (false);
			tablespoon.SetActive (true);
		}
		if (counter == 4) {
			tablecloth.SetActive (false);
			tableplate.SetActive (false);
			tablespoon.SetActive (false);
			tablejuice.SetActive (true);
		}
		if (counter == 5) {
			tablecloth.SetActive (false);
			tableplate.SetActive (false);
			tablespoon.SetActive (false);
			tablejuice.SetActive (false);
			tablecandle.SetActive (true);
		}
		if (counter == 6) {
			tablecloth.SetActive (false);
			tableplate.SetActive (false);
			tablespoon.SetActive (false);
			tablejuice.SetActive (false);
			tablecandle.SetActive (false);
			tablechicken.SetActive (true);
		}
		if (counter == 7) {
			tablecloth.SetActive (false);
			tableplate.SetActive (false);
			tablespoon.SetActive (false);
			tablejuice.SetActive (false);
			tablecandle.SetActive (false);
			tablechicken.SetActive (false);
			tablesalad.SetActive (true);
		}
		// The eighth call ends the scene: the dialogue gets finalbtnscript, the ads manager is
		// told if one exists, and pause is disabled.
		if (counter == 8) {
			GameObject.Find("dialgoue good work").AddComponent<finalbtnscript>();
			if (AdsManager.Instance) {
				AdsManager.Instance.OnGameComplete ();
			}
			GameObject.Find("button pause").GetComponent<tk2dButton>().enabled = false;
		}
	}
	void decoration(){
		GameObject.Find ("randomsound" + Random.Range (1, 10)).GetComponent<AudioSource> ().Play ();
		// Stages 1 to 5 offer five choices each, stage 6 offers two chickens and stage 7 offers
		// three salads, named by type plus a number from 1.
		if (counter == 1) {
			for (int i = 1; i<=5; i++) {
				GameObject.Find("dinnercloth"+i).AddComponent<dg>();
				GameObject.Find("dinnercloth"+i).AddComponent<jellyeffect>();
			}
		}
		if (counter == 2) {
			for (int i = 1; i<=5; i++) {
				GameObject.Find("tableplate"+i).AddComponent<dg>();
				GameObject.Find("tableplate"+i).AddComponent<jellyeffect>();
			}
		}
		if (counter == 3) {
			for (int i = 1; i<=5; i++) {
				GameObject.Find("tablespoon"+i).AddComponent<dg>();
				GameObject.Find("tablespoon"+i).AddComponent<jellyeffect>();
			}
		}
		if (counter == 4) {
			for (int i = 1; i<=5; i++) {
				GameObject.Find("tablejuice"+i).AddComponent<dg>();
				GameObject.Find("tablejuice"+i).AddComponent<jellyeffect>();
			}
		}
		if (counter == 5) {
			for (int i = 1; i<=5; i++) {
				GameObject.Find("tablecandle"+i).AddComponent<dg>();
				GameObject.Find("tablecandle"+i).AddComponent<jellyeffect>();
			}
		}
		if (counter == 6) {
			for (int i = 1; i<=2; i++) {
				GameObject.Find("tablechicken"+i).AddComponent<dg>();
				GameObject.Find("tablechicken"+i).AddComponent<jellyeffect>();
			}
		}
		if (counter == 7) {
			for (int i = 1; i<=3; i++) {
				GameObject.Find("tablesalad"+i).AddComponent<dg>();
				GameObject.Find("tablesalad"+i).AddComponent<jellyeffect>();
			}
		}
	}
	public void barmoveback(){
		// Moving to x -7.79 takes the bar out, and its arrival calls barmove, which advances the
		// stage.
		iTween.MoveTo (GameObject.Find ("sidebar"), iTween.Hash ("x", -7.79f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "barmove", "oncompletetarget", gameObject));
	}
	// Update is called once per frame
	void Update () {
		// On mouse release with checkdeco set, the object named by deconame gets dg and
		// jellyeffect again, and the flag is cleared so this happens once per release.
		if (Input.GetMouseButtonUp (0)) {
			if (GameManager.Instance.checkdeco) {
				GameObject.Find (deconame).AddComponent<dg> ();
				GameObject.Find (deconame).AddComponent<jellyeffect> ();
				GameManager.Instance.checkdeco = false;
			}
		}
	}
}
