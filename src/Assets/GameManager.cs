using UnityEngine;

// Provides game-state control flow and related function
public class GameManager 
{
	//Creates an instance of class
	private static GameManager instance = null;
	
	//Takes care of selecting the truck
	public int i_TruckNo = 1;
	
	public int i_TruckColorNo = 3;
	
	//the bools for 1stTime Game n Rating
	public bool b_FirstTimeGame = false;
	
	public bool b_IsFirstTime = false;
	
	public bool b_ratingDialogShown = false;
	
	//determine if clicke car 1 or car 2
	public int i_SelectedCar = 1;
	
	//determine which is the selected color of car
	public int i_SelectedColor = 1;
	
	//determines the selected tyre
	public int i_SelectedTyre = 1;
	
	//determnes the age selection
	public bool selbtn1 = false;
	
	public bool selbtn2 = false;
	
	public bool selbtn3 = false;
	
	public bool selbtn4 = false;
	
	public bool selbtn5 = false;
	
	/////dust selection
	
	public bool dragon = false;
	/////////////////////
	
	public bool pausemenucheck = false;
	
	public bool settingmenucheck = false;
	
	////////////////////////////
	public bool finalplate = false;
	
	
	public bool checkdeco = false;
	
	public bool dinnerscene = false;
	
	// Private constructor for singleton class
	private GameManager() 
	{
		
	}
	
	// Public static method to get singleton instance
	public static GameManager Instance
	{
		// Created lazily on first access; every caller after that gets the same object.
		get
		{
			if(null == instance)
			{
				instance = new GameManager();
			}
			
			return instance;
		}
	}
	////////////////////////////////
	//HandObject
	public GameObject HandObject;
	
	/// <summary>
	/// Empty until a dialog sets it.
	/// </summary>
	public string s_DialogObjectName = string.Empty;
	
	//Variables for Dirst section
	
	public bool b_OneDirtDone = false , b_TwoDirtDone = false, b_ThreeDirtDone = false;
	public bool b_FourDirtDone = false, b_FiveDirtDone = false, b_SixDirtDone = false;
	public bool b_DirstCompleted = false;
	
	/// <summary>
	/// Both positions start at the origin until a drag records real values.
	/// </summary>
	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	
	//Variables for Soap Section
	public bool b_SoapFirstPos = false;
	public bool b_SoapCompleted = false;
	public bool b_SoapUpdateStopper = false;
	
	//Variables for Tyre Section
	public bool b_SecondTyreDone = false;
	public bool b_ThirdTyreDone = false;
	public bool b_FirstTyreDone = false;
	public bool b_AllTyreDone = false;
	
	//Variables for Water Shower
	public bool b_WaterShowerDone = false, b_WaterShowerFirst = false;
	public bool b_WaterCompleted = false;
	
	//Variables for Towel
	public bool b_TowelDone = false;
	public bool b_TowelCompleted = false;
	
	//Variables for Shiner
	
	public bool b_ShinerDone = false;
	public bool b_ShinerCompleted = false;
	
	//Variables for Dashboard
	public bool b_CrackFirstDone = false, b_CrackSecondDone = false;
	public bool b_AllCrackDone = false;
	
	//Variables for Customize Land
	public int i_SelectedSticker = 0, i_SelectedAddon = 0, i_SelectedLight = 0, i_SelectedSmiley = 0;
	public int i_SelectedBg = 0;
	
	//Variables for exit dialog 
	public bool b_ExitDialogEnable = false;
	
	//Variables for Dismiss dialog
	public bool b_BtnEnabled = false;
	
	// Variables to store position of stickers
	public float f_StickerX, f_StickerY, f_SmileyX, f_SmileyY, f_AddonX, f_AddonY;
	
	// Variables for Soap dummy, shower dummy values
	public float f_SoapDummyValue, f_ShowerDummyValue;
	
	// Variable for Carrot Effect
	public bool isCarrotEnabled = false;
}
