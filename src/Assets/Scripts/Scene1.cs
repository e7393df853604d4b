using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//the main menu class
public class Scene1 : MonoBehaviour {

	//main menu gameObject
	public GameObject Menu;
	//selection gameObject
	public GameObject selection;
	//loading gameObject
	public GameObject loading_Scene;
	//ui components
	public RectTransform Uicom1,Uicom2,Uicom3,Uicom4;
	//for ui components
	public Vector2 targetpos1,targetpos2,targetpos3,targetpos4;
	//moregames gamobject
	public GameObject moreGamesCanvas;

	//to check if its the first time user comes into the main menu or not
	public static bool menucheck = false;
	//to check effect
	private bool effect;
	/// <summary>
	/// Set by the selection handlers and consumed by Update on the next frame.
	/// </summary>
	public static bool loading;

	public GameObject exitPopUp;

	public GameObject Exitbtn;
	
	// Use this for initialization
	void Start () {
		// The exit pop-up is always hidden when the scene opens.
		exitPopUp.SetActive (false);

		//reset level selection flags
		GameManager.Instance.selbtn1 = false;
		GameManager.Instance.selbtn2 = false;
		GameManager.Instance.selbtn3 = false;
		GameManager.Instance.selbtn4 = false;
		GameManager.Instance.selbtn5 = false;
		
		//enable ads ui banner
		AdsManager.Instance.ShowBanner();

		//if its the first time user is getting into the scene then
		//determine which user controls the gameobjects should be shown
		//true- user interacted with the menu previously
		//false- user has not interacted with the menu previously
		if (!menucheck) {
			//enable user controls
			Menu.SetActive(true);
			// On the first visit only the main menu shows. The three buttons stay disabled until
			// Movecomp3 enables them.
			selection.SetActive(false);
			GameObject.Find("playbtn").GetComponent<Button>().enabled = false;
			GameObject.Find("ratebtn").GetComponent<Button>().enabled = false;
			GameObject.Find("morebtn").GetComponent<Button>().enabled = false;

			Exitbtn.SetActive(true);
			//move ui components
			btnsmovein();
		}
		else{
			Menu.SetActive(false);
			selection.SetActive(true);
			Exitbtn.SetActive(false);
		}
	
	}

	//move ui components to the required position
	private void btnsmovein()
	{
		//move playbtn
		iTween.ValueTo (GameObject.Find ("playbtn"), iTween.Hash ("from", Uicom1.anchoredPosition, 
		                                                                "to", targetpos1, 
		                                                                "time", 1f, 
		                                                                "islocal", true, 
		                                                                "easetype", iTween.EaseType.spring, 
		                                                                "onupdate", "Movecomp1", 
		                                                                "onupdatetarget", gameObject));
		//move ratebtn
		iTween.ValueTo (GameObject.Find ("ratebtn"), iTween.Hash ("from", Uicom2.anchoredPosition, 
		                                                               "to", targetpos2, 
		                                                               "time", 1f, 
		                                                               "islocal", true, 
		                                                               "easetype", iTween.EaseType.spring, 
		                                                               "onupdate", "Movecomp2", 
		                                                               "onupdatetarget", gameObject));
		//move morebtn
		iTween.ValueTo (GameObject.Find ("morebtn"), iTween.Hash ("from", Uicom3.anchoredPosition, 
		                                                               "to", targetpos3, 
		                                                               "time", 1f, 
		                                                               "islocal", true, 
		                                                               "easetype", iTween.EaseType.spring, 
		                                                               "onupdate", "Movecomp3", 
		                                                               "onupdatetarget", gameObject));
		//move exit button
		iTween.ValueTo (GameObject.Find ("morebtn"), iTween.Hash ("from", Uicom4.anchoredPosition, 
		                                                               "to", targetpos4, 
		                                                               "time", 1f, 
		                                                               "islocal", true, 
		                                                               "easetype", iTween.EaseType.spring, 
		                                                               "onupdate", "Movecomp4", 
		                                                               "onupdatetarget", gameObject));
	}

	//used as onupdate callbacks in btnsmovein
	void Movecomp1(Vector2 pos)
	{
		Uicom1.anchoredPosition = pos; 
	}
	void Movecomp2(Vector2 pos)
	{
		Uicom2.anchoredPosition = pos; 
	}
	void Movecomp4(Vector2 pos)
	{
		Uicom4.anchoredPosition = pos; 
	}

	void Movecomp3(Vector2 pos)
	{
		// The onupdate callback fires on every tween frame. effect makes the enabling and
		// component adding happen once per scene instance.
		Uicom3.anchoredPosition = pos; 
		//to execute this statement once
		if (!effect) {
			GameObject.Find("playbtn").GetComponent<Button>().enabled = true;
			GameObject.Find("ratebtn").GetComponent<Button>().enabled = true;
			GameObject.Find("morebtn").GetComponent<Button>().enabled = true;
			GameObject.Find("playbtn").AddComponent<ButtonEffect>();
			GameObject.Find("ratebtn").AddComponent<btneffect>();
			GameObject.Find("morebtn").AddComponent<btneffect>();
			GameObject.Find("title").AddComponent<jellyeffect>();
			effect =true;
		}
	}

	//used ins MainMenu play button event
	public void playbtn()
	{
		// menucheck is static and survives the reload, so the next Start shows the selection panel
		// instead of the main menu.
		Application.LoadLevel (0);
		menucheck = true;
	}

	//used ins MainMenu rateus button event
	public void rateusbtn()
	{
		// Builds the Play Store listing link from this app's own package identifier.
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
		
	}
	
	//used ins MainMenu more games button event
	public void morebtn()
	{
		moreGamesCanvas.SetActive (true);
	}
	
	//used ins more games back button event
	public void Prev_morebtn()
	{
		moreGamesCanvas.SetActive (false);
	}

	//selection btn1 used in the event
	public void selbtn1()
	{
		if(AdsManager.Instance)
		{
			AdsManager.Instance.OnLoadingGameplay();
		}
		// Each selection handler leaves exactly one selbtn flag true, which records the chosen
		// level.
		GameManager.Instance.selbtn1 = true;
		GameManager.Instance.selbtn2 = false;
		GameManager.Instance.selbtn3 = false;
		GameManager.Instance.selbtn4 = false;
		GameManager.Instance.selbtn5 = false;
		// Loading is deferred to Update rather than started here.
		loading = true;
		
	}

	//selection btn2 used in the event
	public void selbtn2()
	{
		if(AdsManager.Instance)
		{
			AdsManager.Instance.OnLoadingGameplay();
		}
		GameManager.Instance.selbtn2 = true;
		GameManager.Instance.selbtn1 = false;
		GameManager.Instance.selbtn3 = false;
		GameManager.Instance.selbtn4 = false;
		GameManager.Instance.selbtn5 = false;
		loading = true;
	}

	//selection btn3 used in the event
	public void selbtn3()
	{
		if(AdsManager.Instance)
		{
			AdsManager.Instance.OnLoadingGameplay();
		}
		GameManager.Instance.selbtn3 = true;
		GameManager.Instance.selbtn2 = false;
		GameManager.Instance.selbtn1 = false;
		GameManager.Instance.selbtn4 = false;
		GameManager.Instance.selbtn5 = false;
		loading = true;
	}

	//selection btn4 used in the event
	public void selbtn4()
	{
		if(AdsManager.Instance)
		{
			AdsManager.Instance.OnLoadingGameplay();
		}
		GameManager.Instance.selbtn4 = true;
		GameManager.Instance.selbtn2 = false;
		GameManager.Instance.selbtn3 = false;
		GameManager.Instance.selbtn1 = false;
		GameManager.Instance.selbtn5 = false;
		loading = true;
	}

	//selection btn5 used in the event
	public void selbtn5()
	{
		if(AdsManager.Instance)
		{
			AdsManager.Instance.OnLoadingGameplay();
		}
		GameManager.Instance.selbtn5 = true;
		GameManager.Instance.selbtn2 = false;
		GameManager.Instance.selbtn3 = false;
		GameManager.Instance.selbtn4 = false;
		GameManager.Instance.selbtn1 = false;
		loading = true;
	}

	private void next_scene()
	{
		// Loads the scene at build index 1.
		Application.LoadLevel (1);
	}

	public void tick()
	{
		Application.Quit ();
	}

	public void cross()
	{
		exitPopUp.SetActive (false);
	}

	public void exitbtn()
	{
		// OnExit is called before the pop-up is shown, and again each time the exit button is
		// pressed.
		AdsManager.Instance.OnExit();
		exitPopUp.SetActive (true);
	}

	void Update(){
		if (loading) {
			// Shows the loading screen first; next_scene runs 1 second later.
			loading_Scene.SetActive(true);
			//here we can make a splash time using "Invoke"
			Invoke ("next_scene", 1f);
			// Cleared in the same frame, so only one next_scene call is scheduled for each
			// selection.
			loading = false;
		}
	}
}
