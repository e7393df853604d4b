/*
 * Runs the task scene's frame: on start it shows one of five task objects, chosen by the
 * GameManager selbtn flags, and hides the rest. The pause and settings buttons each toggle a
 * dialog with a click counter. Opening a dialog moves it into view, turns off the colliders of the
 * current task's touchable objects and sets GameManager.dragon. Closing it undoes those steps.
 * Because checksetting and checkdialogue record which dialog is open, opening one first closes the
 * other. The two sound toggles turn AudioSources on or off and swap the button sprites, and home
 * and replay reset the time scale before loading a scene.
 */
using UnityEngine;

public class Scene2 : MonoBehaviour {
	//Start main scripts
	public GameObject FridgeClean;
	public GameObject RoomClean;
	public GameObject Clothiron;
	public GameObject DinnerScene;
	public GameObject Washingdish;
	/// <summary>
	/// Each toggle counter goes 0 → 1 on the first click (open or mute) and 1 → 2 on the second,
	/// where it restores the state and drops back to 0.
	/// </summary>
	int pausecounter;
	int maincounter;
	int randomcounter;
	int settingcounter;
	/// <summary>
	/// Sprites swapped onto the "button music on" and "button sound on" renderers to show the
	/// current on/off state.
	/// </summary>
	public Sprite musicOn;
	public Sprite musicOFF;
	public Sprite RandomOn;
	public Sprite RandomOFF;
	/// <summary>
	/// These flags are true while the settings dialog or the pause dialog is open, so the other
	/// button knows to close it first.
	/// </summary>
	bool checksetting;
	bool checkdialogue;
	//Start Methods
	void Start(){
		checksetting = false;
		checkdialogue = false;
		settingcounter = 0;
		randomcounter = 0;
		maincounter = 0;
		// Destroys the object named bgsound, so its audio does not play in this scene.
		Destroy(GameObject.Find("bgsound"));
		// dragon is set true while the pause or settings dialog is open and false otherwise, so it
		// starts false here.
		GameManager.Instance.dragon = false;
		pausecounter = 0;
		// The checks run in order, so if several selbtn flags are set the last one wins; if none
		// is set, all five objects keep their state as saved in the scene.
		if(GameManager.Instance.selbtn1){
			
			FridgeClean.SetActive(true);
			RoomClean.SetActive(false);
			Clothiron.SetActive(false);
			DinnerScene.SetActive(false);
			Washingdish.SetActive(false);
		}
		if(GameManager.Instance.selbtn2){
			
			FridgeClean.SetActive(false);
			RoomClean.SetActive(true);
			Clothiron.SetActive(false);
			DinnerScene.SetActive(false);
			Washingdish.SetActive(false);
		}
		if(GameManager.Instance.selbtn3){
			
			FridgeClean.SetActive(false);
			RoomClean.SetActive(false);
			Clothiron.SetActive(true);
			DinnerScene.SetActive(false);
			Washingdish.SetActive(false);
		}
		if(GameManager.Instance.selbtn4){
			
			FridgeClean.SetActive(false);
			RoomClean.SetActive(false);
			Clothiron.SetActive(false);
			DinnerScene.SetActive(true);
			Washingdish.SetActive(false);
		}
		if(GameManager.Instance.selbtn5){
			
			FridgeClean.SetActive(false);
			RoomClean.SetActive(false);
			Clothiron.SetActive(false);
			DinnerScene.SetActive(false);
			Washingdish.SetActive(true);
		}
	}
	//button click methods
	void gamepause(){
		// With pausecounter at 1 the game pauses; the next click reaches the else branch, resumes
		// and resets the counter to 0.
		pausecounter ++;
		if( AdsManager.Instance ){
			AdsManager.Instance.OnGamePause();
		}
		// An open settings dialog is closed first, with the same steps as settingbtn's second
		// click, so that only the pause dialog is shown.
		if(checksetting){
			checksetting = false;
			GameObject.Find("settingdialogue").transform.localPosition = new Vector2(100, 100);
			GameManager.Instance.dragon = false;
			
			if(GameManager.Instance.selbtn1){
				GameObject.Find("fridge door base left").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("bin1").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("bin2").GetComponent<BoxCollider>().enabled = true;
			}
			if(GameManager.Instance.selbtn2){
				GameObject.Find("table").GetComponent<BoxCollider>().enabled = true;
			} 
			settingcounter = 0;
		}
		if(pausecounter==1){
			checkdialogue = true;
			
			// pausemenucheck chooses the dialog's local y: 0 when false, 5.5 when true;
			// WashingDish clears it on start.
			if(!GameManager.Instance.pausemenucheck){
				GameObject.Find("dialgoue game pause").transform.localPosition = new Vector2(0,0);
			}
			if(GameManager.Instance.pausemenucheck){
				GameObject.Find("dialgoue game pause").transform.localPosition = new Vector2(0,5.5f);
			}
			
			// A timeScale of 0 halts scaled-time work such as iTween motion and WaitForSeconds
			// coroutines until the resume branch sets it back to 1.
			Time.timeScale = 0;
			if(GameManager.Instance.selbtn1){
				GameObject.Find("fridge door base left").GetComponent<BoxCollider>().enabled = false;
			}
			if(GameManager.Instance.selbtn2){
				GameObject.Find("table").GetComponent<BoxCollider>().enabled = false;
			}
			GameManager.Instance.dragon = true;
			
		}
		else{
			checkdialogue = false;
			GameManager.Instance.dragon = false;
			if(GameManager.Instance.selbtn1){
				GameObject.Find("fridge door base left").GetComponent<BoxCollider>().enabled = true;
			}
			if(GameManager.Instance.selbtn2){
				GameObject.Find("table").GetComponent<BoxCollider>().enabled = true;
			}
			Time.timeScale = 1;
			GameObject.Find("dialgoue game pause").transform.localPosition = new Vector2(100, 100);
			pausecounter = 0;
		}
		
		
	}	
	void settingbtn(){
		settingcounter ++;
		// An open pause dialog is closed and time resumes before settings opens, mirroring how
		// gamepause closes settings.
		if(checkdialogue){
			checkdialogue = false;
			
			GameManager.Instance.dragon = false;
			if(GameManager.Instance.selbtn1){
				GameObject.Find("fridge door base left").GetComponent<BoxCollider>().enabled = true;
			}
			if(GameManager.Instance.selbtn2){
				GameObject.Find("table").GetComponent<BoxCollider>().enabled = true;
			}
			Time.timeScale = 1;
			GameObject.Find("dialgoue game pause").transform.localPosition = new Vector2(100, 100);
			pausecounter = 0;
		}
		// First click: show the dialog and disable the fridge door and both bins, or the table,
		// depending on the task.
		if(settingcounter == 1){
			GameObject.Find("settingdialogue").transform.localPosition = new Vector2(0, 0);

			if(!GameManager.Instance.settingmenucheck){
				GameObject.Find("settingdialogue").transform.localPosition = new Vector2(0, 0);
			}
			if(GameManager.Instance.settingmenucheck){
				GameObject.Find("settingdialogue").transform.localPosition = new Vector2(0, 5.5f);
			}
			checksetting = true;
			if(GameManager.Instance.selbtn1){
				GameObject.Find("fridge door base left").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("bin1").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("bin2").GetComponent<BoxCollider>().enabled = false;
			}
			if(GameManager.Instance.selbtn2){
				GameObject.Find("table").GetComponent<BoxCollider>().enabled = false;
			}
			GameManager.Instance.dragon = true;
			AdsManager.Instance.OnSettings();
		}
		// Second click: hide the dialog at (100,100), the same position gamepause uses, and
		// re-enable the same colliders.
		if(settingcounter == 2){
			checksetting = false;
			GameObject.Find("settingdialogue").transform.localPosition = new Vector2(100,100);
			GameManager.Instance.dragon = false;
			
			if(GameManager.Instance.selbtn1){
				GameObject.Find("fridge door base left").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("bin1").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("bin2").GetComponent<BoxCollider>().enabled = true;
			}
			if(GameManager.Instance.selbtn2){
				GameObject.Find("table").GetComponent<BoxCollider>().enabled = true;
			} 
			settingcounter = 0;
		}
	}
	void home(){
		// timeScale is global and keeps its value across scene loads, so it is reset to 1 here in
		// case the game was paused when this was clicked.
		Scene1.menucheck = false;
		Time.timeScale = 1;
		Application.LoadLevel(0);
	}
	void replay(){
		Time.timeScale = 1;
		// Reloads the scene at build index 1 with time running again.
		Application.LoadLevel(1);
	}
	void randomsound(){
		randomcounter ++;
		if(randomcounter == 1){
			// Mutes randomsound1 to randomsound9, the same nine objects WashingDish picks from
			// with Random.Range(1,10), along with the task, water and sponge sounds.
			for(int i=1; i<=9;i++){
				GameObject.Find("randomsound"+i).GetComponent<AudioSource>().enabled = false;
			}
			GameObject.Find("tasksound").GetComponent<AudioSource>().enabled = false;
			GameObject.Find("watersound").GetComponent<AudioSource>().enabled = false;
			GameObject.Find("spongesound").GetComponent<AudioSource>().enabled = false;
			GameObject.Find("button sound on").GetComponent<SpriteRenderer>().sprite = RandomOFF;
		}
		if(randomcounter == 2){
			for(int i=1; i<=9;i++){
				GameObject.Find("randomsound"+i).GetComponent<AudioSource>().enabled = true;
			}
			GameObject.Find("tasksound").GetComponent<AudioSource>().enabled = true;
			GameObject.Find("watersound").GetComponent<AudioSource>().enabled = true;
			GameObject.Find("spongesound").GetComponent<AudioSource>().enabled = true;
			GameObject.Find("button sound on").GetComponent<SpriteRenderer>().sprite = RandomOn;
			randomcounter = 0;
		}
	}
	void mainsound(){
		maincounter ++;
		// Only the gameplaysound AudioSource is affected; the effect sounds are handled by
		// randomsound.
		if(maincounter == 1){
			GameObject.Find("gameplaysound").GetComponent<AudioSource>().enabled = false;
			GameObject.Find("button music on").GetComponent<SpriteRenderer>().sprite = musicOFF;
		}
		if(maincounter == 2){
			GameObject.Find("gameplaysound").GetComponent<AudioSource>().enabled = true;
			GameObject.Find("button music on").GetComponent<SpriteRenderer>().sprite = musicOn;
			maincounter = 0;
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
