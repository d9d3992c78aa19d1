 /*
  * Runs the on-screen IMGUI overlay of a driving scene: it picks which one of five vehicle objects
  * is the active car, lets the player toggle that car's gearbox, ABS, ESP, TCS and damage, and
  * shows a pause card and a paged level-select screen. The flags show_menu and show_main decide
  * which panel OnGUI draws, and Update turns show_menu into a time freeze plus a hidden steering
  * wheel through ApplicationModel. change_car calls Disable on the other vehicles and Enable on
  * the chosen one, and points the camera components at it. Every rectangle is written in 1366x730
  * reference units and passed through scale_widht or scale_height to fit the real screen.
  * show_main is static, so all instances of this class share its value.
  */
 using UnityEngine;
using System;

public class free_mode_controller : MonoBehaviour {
	public GameObject part1;
	public GameObject part2;
	public GameObject mini;
	public GameObject nissan;
	public GameObject scania;
	public GameObject mclaren;
	public GameObject tuktuk;
	bool first_ad=true;
	/// <summary>
	/// Current level-select page, from 1 to 3. The NEXT and BACK buttons in show_main_menu move it.
	/// </summary>
	int page_number=1;
	public GUIStyle style;
	public GUIStyle free_mode2;
	public GUIStyle arrow_right;
	public GUIStyle style_camera;
	/// <summary>
	/// True while the pause card is open. Update reads it every frame to set Time.timeScale.
	/// </summary>
	public bool show_menu;
	/// <summary>
	/// Shown only while the active car's Drivetrain is manual. Both gearbox blocks set it on each
	/// GUI pass.
	/// </summary>
	public GameObject up_down;
	/// <summary>
	/// Hidden when "Other Levels" opens the level screen and shown again by the Free mode tile.
	/// </summary>
	public GameObject firtly;
	/// <summary>
	/// Set just before a scene load so the level screen's header reads "Loading..." in red.
	/// </summary>
	public bool menu2_3;

	public Texture scr_1;
	public Texture scr_2;
	public Texture scr_3;
	public Texture scr_4;
	public Texture scr_5;
	public Texture scr_6;
	public Texture scr_7;
	public Texture scr_8;
	public Texture scr_Free_mode;

	private BoxCollider m_Collider;
	/// <summary>
	/// True while the full-screen level-select screen is drawn. It is static, so its value is
	/// shared across instances.
	/// </summary>
	public static  bool show_main=false;
	/// <summary>
	/// Number of the active vehicle, from 1 to 5, matching the cases in change_car.
	/// </summary>
	int car_number=1;
	/// <summary>
	/// The active vehicle. OnGUI reads its components on every pass, so Start must set it through
	/// change_car(1) before the overlay can draw.
	/// </summary>
	GameObject car;
	/// <summary>
	/// Each drawing method rebuilds this from GUI.skin.button, so text colours set by one panel
	/// don't carry into the next.
	/// </summary>
	GUIStyle myButtonStyle;
	
	
	/// <summary>
	/// Resets the shared flags so the scene opens in driving view with both panels closed and the
	/// first vehicle active.
	/// </summary>
	void Start () {
		ApplicationModel.show_wheel=true;
		sportCar.show_menu=false;
		show_main=false;
		show_menu=false;
		
		
		show_menu=false;
		change_car(1);
		car_number=1;
		menu2_3=false;
		first_ad=true;
		page_number=1;
		
		// AudioListener.volume and pause are global. A scene can be loaded from the level screen
		// after the pause button muted audio, so they are restored here.
		AudioListener.volume = 1;
		AudioListener.pause = false;
	}
	
	void Awake()
	{
		// Time.timeScale is global and outlives scene loads, so this makes the new scene run even
		// if the last one was paused.
		Time.timeScale = 1;
	}
	/// <summary>
	/// Mirrors show_menu into the time scale every frame, so any other code that sets
	/// Time.timeScale is overridden on the next frame. While only show_main is true, time runs at
	/// 1.
	/// </summary>
	void  Update () 
	{
		if(show_menu)
		{
			Time.timeScale = 0;
			ApplicationModel.show_wheel=false;

		}
		else
		{
			Time.timeScale = 1;
			ApplicationModel.show_wheel=true;
		}
	}
	
	void OnGUI()
	{
		// The driving HUD is drawn only while neither panel is open. The panels below are drawn
		// after it.
		if (!show_menu && !show_main) 
		{
			// Square pause button at the top-left, 90 reference units wide. It mutes and pauses
			// audio and may request an ad.
			if (GUI.Button (new Rect (0, 0, scale_widht (90), scale_widht (90)), string.Empty, style))
			{		
				show_menu=true;
				AudioListener.volume = 0;
				AudioListener.pause = true;
				ShowInterstitial();
			}

			// Camera button at the top-right. It starts the active car's engine and asks
			// CarCamerasController to switch view.
			if (GUI.Button (new Rect (Screen.width-scale_widht (95), scale_height (5), scale_widht (90), scale_widht (90)), string.Empty, style_camera))
			{		
				car.GetComponent<Drivetrain>().StartEngine();
				GetComponent<CarCamerasController>().change_view();
				
			}
			
			myButtonStyle = new GUIStyle(GUI.skin.button);
			myButtonStyle.fontSize = scale_widht(20);
			myButtonStyle.normal.textColor = Color.green;
			myButtonStyle.hover.textColor = Color.green;
			
			int card_h=scale_height(40);
			
			myButtonStyle.fontSize = scale_widht(30);
			
			string gearbox_text=string.Empty;
			// The label comes from the car's Drivetrain on every GUI pass, so it follows the
			// toggle below one frame later.
			if(car.GetComponent<Drivetrain>().automatic)
			{
				gearbox_text="AUTO";
				up_down.gameObject.SetActive(false);
			}
			else
			{
				gearbox_text="MANUAL";
				up_down.gameObject.SetActive(true);
				
			}
			
			if(GUI.Button(new Rect(scale_widht(120), 0, scale_widht(160), scale_height(70)),gearbox_text, myButtonStyle))
			{
				car.GetComponent<Drivetrain>().automatic=!car.GetComponent<Drivetrain>().automatic;
			}
			
			show_buttons();
		}
		
		if (show_menu) 
		{			
			show_menu_func();
		}
		if (show_main) 
		{
			show_main_menu();
		}
	}
	
	/// <summary>
	/// Draws the row of driving toggles across the top, in reference units: gearbox at 120, ABS at
	/// 300, ESP at 410, TCS at 530, damage at 640, Repair at 890 and Next Car 280 units from the
	/// right edge. Each toggle's text colour is set before its button is drawn, green when the
	/// feature is on and red when it is off.
	/// </summary>
	public void show_buttons()
	{
		myButtonStyle = new GUIStyle(GUI.skin.button);
		myButtonStyle.fontSize = scale_widht(20);

		myButtonStyle.normal.textColor = Color.green;
		myButtonStyle.hover.textColor = Color.white;
		int card_h=scale_height(40);
		
		myButtonStyle.fontSize = scale_widht(30);
		
		
		// Cycles the vehicle. For example, car_number 3 becomes 4, and 5 wraps back to 1.
		if(GUI.Button(new Rect(Screen.width-scale_widht(280), 0, scale_widht(160), scale_height(70)),"Next Car", myButtonStyle))
		{
			AudioListener.volume = 1;
			AudioListener.pause = false;
			if(car_number==5)
			{
				car_number=1;
			}
			else
				car_number=car_number+1;
			change_car(car_number);
			ShowInterstitial();
			
		}
		
		string gearbox_text=string.Empty;
		if(car.GetComponent<Drivetrain>().automatic)
		{
			gearbox_text="AUTO";
			up_down.gameObject.SetActive(false);
		}
		else
		{
			gearbox_text="MANUAL";
			up_down.gameObject.SetActive(true);
			
		}
		
		if(GUI.Button(new Rect(scale_widht(120), 0, scale_widht(160), scale_height(70)),gearbox_text, myButtonStyle))
		{
			car.GetComponent<Drivetrain>().automatic=!car.GetComponent<Drivetrain>().automatic;
		}
		
		
		// The colour must be set before GUI.Button, because the style is read at the moment the
		// button is drawn.
		if(car.GetComponent<MobileCarController>().ABS)
			myButtonStyle.normal.textColor = Color.green;
		else
			myButtonStyle.normal.textColor = Color.red;
		
		if(GUI.Button(new Rect(scale_widht(300), 0, scale_widht(90), scale_height(70)),"ABS", myButtonStyle))
		{
			car.GetComponent<MobileCarController>().ABS=!car.GetComponent<MobileCarController>().ABS;
		}

		
		if(car.GetComponent<MobileCarController>().ESP)
			myButtonStyle.normal.textColor = Color.green;
		else
			myButtonStyle.normal.textColor = Color.red;
		
		if(GUI.Button(new Rect(scale_widht(410), 0, scale_widht(90), scale_height(70)),"ESP", myButtonStyle))
		{
			car.GetComponent<MobileCarController>().ESP=!car.GetComponent<MobileCarController>().ESP;
		}

		
		if(car.GetComponent<MobileCarController>().TCS)
			myButtonStyle.normal.textColor = Color.green;
		else
			myButtonStyle.normal.textColor = Color.red;
		
		if(GUI.Button(new Rect(scale_widht(530), 0, scale_widht(90), scale_height(70)),"TCS", myButtonStyle))
		{
			car.GetComponent<MobileCarController>().TCS=!car.GetComponent<MobileCarController>().TCS;
		}

		
		string damage_text;
		// Repair is drawn only while damage is on. It just raises CarDamage.repair, which
		// CarDamage acts on.
		if(car.GetComponent<CarDamage>().isON)
		{
			damage_text="Car Damage:ON";
			myButtonStyle.normal.textColor = Color.green;
			if(GUI.Button(new Rect(scale_widht(890), 0, scale_widht(110), scale_height(70)),"Repair", myButtonStyle))
			{
				car.GetComponent<CarDamage>().repair=true;
			}
		}
		else
		{
			damage_text="Car Damage:OFF";
			myButtonStyle.normal.textColor = Color.red;
		}

		if(GUI.Button(new Rect(scale_widht(640), 0, scale_widht(240), scale_height(70)),damage_text, myButtonStyle))
		{
			// Damage turns off only when both enabled and isON are true. Any mixed state, such as
			// enabled true with isON false, turns both on.
			if(car.GetComponent<CarDamage>().enabled && car.GetComponent<CarDamage>().isON)
			{
				car.GetComponent<CarDamage>().isON=false;
				car.GetComponent<CarDamage>().enabled=false;
			}
			else
			{
				car.GetComponent<CarDamage>().isON=true;
				car.GetComponent<CarDamage>().enabled=true;
			}
		}
		
	}
	
	private void RequestInterstitial()
	{
	}
	/// <summary>
	/// Random.Range with int arguments excludes the maximum, so ran is 1 or 2. About half of the
	/// calls raise appodeal_show.show_appo for that component to act on.
	/// </summary>
	void ShowInterstitial()
	{
		int ran=UnityEngine.Random.Range(1,3);
		
		if(ran==1)
		{
			appodeal_show.show_appo=true;
		}

	}
	
	
	/// <summary>
	/// Defaults to mini, so an i outside 1 to 5 enables mini without disabling the other vehicles.
	/// For each valid i, the other four are disabled, the camera target is set and SetCamera(3, …)
	/// is called, and Enable runs last.
	/// </summary>
	public void change_car(int i)
	{
		car=mini;
		
		if(i==1)
		{
			car=mini;
			Disable(nissan);
			Disable(scania);
			Disable(tuktuk);
			Disable(mclaren);
			
			GetComponent<CarCameras>().mtarget=mini.transform;
			GetComponent<CarCamerasController>().SetCamera(3, car.transform, false);
		}
		if(i==2)
		{
			car=nissan;
			Disable(mini);
			Disable(scania);
			Disable(tuktuk);
			Disable(mclaren);
			
			GetComponent<CarCameras>().mtarget=nissan.transform;
			GetComponent<CarCamerasController>().SetCamera(3, car.transform, false);
			
		}
		if(i==3)
		{
			car=scania;
			
			Disable(nissan);
			Disable(mini);
			Disable(tuktuk);
			Disable(mclaren);
			
			GetComponent<CarCameras>().mtarget=scania.transform;
			GetComponent<CarCamerasController>().SetCamera(3, car.transform, false);
			
		}
		if(i==4)
		{
			car=mclaren;
			Disable(nissan);
			Disable(mini);
			Disable(scania);
			Disable(tuktuk);
			
			GetComponent<CarCameras>().mtarget=car.transform;
			GetComponent<CarCamerasController>().SetCamera(3, car.transform, false);
		}
		if(i==5)
		{
			car=tuktuk;
			Disable(nissan);
			Disable(mini);
			Disable(scania);
			Disable(mclaren);
			
			GetComponent<CarCameras>().mtarget=car.transform;
			GetComponent<CarCamerasController>().SetCamera(3, car.transform, false);
		}
		
		Enable(car);
		
	}
	
	public void Disable(GameObject car)
	{
		
		// A vehicle not being driven is given the "external" controller and has its dashboard
		// hidden. Its Rigidbody velocity is zeroed, but angular velocity is left as is.
		car.transform.GetComponent<CarDynamics>().SetController("external");
		car.transform.FindChild("DashBoard").gameObject.SetActive(false);
		car.transform.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		
		// Only the active vehicle keeps an enabled AudioListener, since Enable turns the chosen
		// one back on.
		car.GetComponent<AudioListener>().enabled=false;
	
		
	}
	
	
	/// <summary>
	/// Turns on the chosen vehicle's driving components, gives it the "mobile" controller on
	/// Android and on every other platform alike, shows its dashboard and audio listener, and makes
	/// it the CarCameras target.
	/// </summary>
	public void Enable(GameObject car)
	{
		car.transform.GetComponent<Axles>().enabled = true;
		car.transform.GetComponent<Drivetrain>().enabled = true;
		car.transform.GetComponent<CarDynamics>().enabled = true;
		car.transform.GetComponent<SoundController>().enabled = true;
		// The tuktuk is left out, so that object doesn't need a BrakeLights component.
		if(car!=tuktuk)car.transform.GetComponent<BrakeLights>().enabled = true;
		car.transform.GetComponent<MobileCarController>().enabled = true;
		
		if(Application.platform == RuntimePlatform.Android)
		{
			
			car.transform.GetComponent<CarDynamics>().SetController("mobile");
			
		}
		else
		{
			
			car.transform.GetComponent<CarDynamics>().SetController("mobile");
			
		}
		
		car.transform.FindChild("DashBoard").gameObject.SetActive(true);
		
		car.GetComponent<AudioListener>().enabled=true;
		
		GetComponent<CarCameras>().target=car.transform;
		
		
	}
	
	int scale_widht(int input)
	{
		// Screen.width*input is integer arithmetic, so the result is truncated. On a 1920-wide
		// screen, 90 gives 1920*90/1366 = 126 (126.5 truncated). Layout is authored against a
		// 1366x730 reference.
		return Screen.width*input/1366;
	}
	
	/// <summary>
	/// Same truncating integer scaling against the 730 reference height. For example, on a
	/// 1080-high screen, 40 gives 1080*40/730 = 59.
	/// </summary>
	int scale_height(int input)
	{
		return Screen.height*input/730;
	}
	
	/// <summary>
	/// Draws the pause card centred on screen. On a 1366x730 screen the card is 500x420 at
	/// x=(1366-500)/2=433 and y=(730-420)/2=155. Rects inside BeginGroup are relative to the card's
	/// corner.
	/// </summary>
	void show_menu_func()
	{
		string replay_text="Replay";
		myButtonStyle = new GUIStyle(GUI.skin.button);
		myButtonStyle.fontSize = scale_widht(20);
		myButtonStyle.normal.textColor = Color.green;
		myButtonStyle.hover.textColor = Color.green;
		
		int card_w=scale_widht(500);
		int card_h=scale_height(420);
		
		int card_start_y=scale_height(40);
		
		float x = (Screen.width-card_w)/2f;
		float y = (Screen.height-card_h)/2f;
		
		GUI.BeginGroup(new Rect(x, y, card_w, card_h));
		
		GUI.Box(new Rect(0,0, card_w,card_h),string.Empty,myButtonStyle);
		GUI.Box(new Rect(0,0, card_w,card_h),string.Empty,myButtonStyle);
		GUI.Box(new Rect(0,0, card_w, card_h),string.Empty,myButtonStyle);
		myButtonStyle.fontSize = scale_widht(60);

		// RESUME clears show_menu and restores audio. Update would set timeScale to 1 on the next
		// frame anyway.
		if(GUI.Button(new Rect(scale_widht(10), card_start_y,	card_w-scale_widht(20), scale_height(90)),"RESUME", myButtonStyle))
		{
			AudioListener.volume = 1;
			AudioListener.pause = false;
			show_menu=false;
			Time.timeScale = 1;
		}
		if(GUI.Button(new Rect(scale_widht(10), scale_height(100)+card_start_y, card_w-scale_widht(20), scale_height(90)),"Next Car", myButtonStyle))
		{
			AudioListener.volume = 1;
			AudioListener.pause = false;
			if(car_number==5)
			{
				car_number=1;
			}
			else
				car_number=car_number+1;
			change_car(car_number);
			// Closing the card here returns to driving with the newly chosen vehicle.
			show_menu=false;
			ShowInterstitial();
		}
		
		myButtonStyle.fontSize = scale_widht(50);
		myButtonStyle.normal.textColor = Color.white;
		myButtonStyle.hover.textColor = Color.white;
		
		// Switches to the level screen. Because show_menu becomes false, Update lets time run
		// while that screen is up.
		if(GUI.Button(new Rect(scale_widht(10), scale_height(210)+card_start_y, card_w-scale_widht(20), scale_height(70)),"Other Levels", myButtonStyle))
		{
			
			show_main=true;
			show_menu=false;
			ApplicationModel.menu_3=true;
			firtly.SetActive(false);
		}
		if(GUI.Button(new Rect(scale_widht(10)+scale_widht(110), scale_height(300)+card_start_y, card_w-scale_widht(220), scale_height(70)),"Exit", myButtonStyle))
		{
			Application.Quit();
		}
		
		GUI.EndGroup();
	}

	/// <summary>
	/// Builds the level-select screen: seven best times read from PlayerPrefs, a full-screen header
	/// box, three image tiles per page with titles and best-time boxes, and NEXT/BACK navigation
	/// between pages 1 to 3.
	/// </summary>
	void show_main_menu()
	{
		string result1="-";
		string result2="-";
		string result3="-";
		string result4="-";
		string result5="-";
		string result6="-";
		string result7="-";
		
		
		string message_text="Choose the level:";
		
		// GetInt returns 0 for a missing key, so unset and zero times both show "-". A stored 42
		// shows as "42s".
		if (PlayerPrefs.GetInt ("timeLeft1") ==0) {
		} else {
			result1=PlayerPrefs.GetInt ("timeLeft1")+"s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft2") ==0) {
		} else {
			result2=PlayerPrefs.GetInt ("timeLeft2")+"s";
		}
		
		
		if (PlayerPrefs.GetInt ("timeLeft3") ==0) {
		} else {
			result3=PlayerPrefs.GetInt ("timeLeft3")+"s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft4") ==0) {
		} else {
			result4=PlayerPrefs.GetInt ("timeLeft4")+"s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft5") ==0) {
		} else {
			result5=PlayerPrefs.GetInt ("timeLeft5")+"s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft6") ==0) {
		} else {
			result6=PlayerPrefs.GetInt ("timeLeft6")+"s";
		}
		
		
		if (PlayerPrefs.GetInt ("timeLeft7") ==0) {
		} else {
			result7=PlayerPrefs.GetInt ("timeLeft7")+"s";
		}
		myButtonStyle = new GUIStyle(GUI.skin.button);
		myButtonStyle.fontSize = scale_widht(36);
		
		
		// The font is loaded through Resources every time this screen is drawn.
		Font myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
		myButtonStyle.font=myFont;
		
		
		
		myButtonStyle.normal.textColor = Color.green;
		myButtonStyle.hover.textColor = Color.green;
		myButtonStyle.alignment = TextAnchor.UpperCenter;
		
		myButtonStyle.fontSize = scale_widht(55);
		
		
		
		if(menu2_3)
		{			
			
			message_text="Loading...";
			myButtonStyle.normal.textColor = Color.red;
			myButtonStyle.hover.textColor = Color.red;
		}
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height),string.Empty,myButtonStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height),string.Empty,myButtonStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height),string.Empty,myButtonStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height),string.Empty,myButtonStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height),string.Empty,myButtonStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height),string.Empty,myButtonStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height),message_text,myButtonStyle);
		
		
		
		myButtonStyle.fontSize = scale_widht(36);
		myButtonStyle.normal.textColor = Color.white;
		myButtonStyle.hover.textColor = Color.white;
		
		GUI.backgroundColor=Color.yellow;
		// Each page-one tile reloads its scene only if a different scene is loaded. When it is
		// already the current scene, the tile only clears ApplicationModel.menu_3 and load.
		if(page_number==1)
		{
			if (GUI.Button(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_1,"hint")))
			{
				if(Application.loadedLevelName=="secondScene")
				{
					ApplicationModel.menu_3=false;
					ApplicationModel.load=false;
				}
				else
				{
					ApplicationModel.menu_3=false;
					menu2_3=true;					
					// Time is set to 1 before LoadLevel, since the scale is global and would carry
					// into the loaded scene.
					Time.timeScale = 1;
					Application.LoadLevel("secondScene");
					
				}
			}
			if (GUI.Button(new Rect(Screen.width/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_2,"hint")))
			{
				if(Application.loadedLevelName=="unitycar222")
				{
					ApplicationModel.menu_3=false;
					ApplicationModel.load=false;
				}
				else
				{
					menu2_3=true;					
					
					Time.timeScale = 1;
					
					ApplicationModel.menu_3=false;
					Application.LoadLevel("unitycar222");
				}
			}		
			if (GUI.Button(new Rect(Screen.width*2/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_3,"hint")))
			{
				if(Application.loadedLevelName=="third")
				{
					ApplicationModel.menu_3=false;
					ApplicationModel.load=false;
				}
				else
				{
					menu2_3=true;					
					
					Time.timeScale = 1;
					
					ApplicationModel.menu_3=false;
					Application.LoadLevel("third");
				}
			}
			
			GUI.Box(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"Parallel parking", myButtonStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"Reverse parking", myButtonStyle);
			GUI.Box(new Rect(Screen.width*2/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"Truck parking", myButtonStyle);
			
			myButtonStyle.fontSize = scale_widht(26);
			myButtonStyle.normal.textColor = Color.white;
			myButtonStyle.hover.textColor = Color.white;
			GUI.backgroundColor=Color.red;
			// The left box shows timeLeft2, the middle shows timeLeft1 and the right shows
			// timeLeft3.
			GUI.Box(new Rect(0,Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\n"+result2, myButtonStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht(5),Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\n"+result1, myButtonStyle);
			GUI.Box(new Rect(Screen.width*2/3+scale_widht(5),Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\n"+result3, myButtonStyle);
			free_mode2.fontSize=scale_widht(38);
		}
		else if(page_number==2)
		{
			// Page-two tiles load their scenes without checking the current one. The middle tile
			// shows scr_6 and loads "5", and the right tile shows scr_5 and loads "6".
			if (GUI.Button(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_4,"hint")))
			{
				ApplicationModel.menu_3=false;
				
				Time.timeScale = 1;
				menu2_3=true;					
				
				Application.LoadLevel("truck_in_city");
				
			}
			if (GUI.Button(new Rect(Screen.width/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_6,"hint")))
			{
				
				ApplicationModel.menu_3=false;
				
				Time.timeScale = 1;
				menu2_3=true;					
				
				Application.LoadLevel("5");
			}		
			if (GUI.Button(new Rect(Screen.width*2/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_5,"hint")))
			{
				ApplicationModel.menu_3=false;
				
				
				
				Time.timeScale = 1;
				menu2_3=true;					
				
				Application.LoadLevel("6");
			}
			
			GUI.Box(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"Truck in City", myButtonStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"Sport Car", myButtonStyle);
			GUI.Box(new Rect(Screen.width*2/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"Turn & Park", myButtonStyle);
			
			myButtonStyle.fontSize = scale_widht(26);
			myButtonStyle.normal.textColor = Color.white;
			myButtonStyle.hover.textColor = Color.white;
			GUI.backgroundColor=Color.red;
			GUI.Box(new Rect(0,Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\n"+result4, myButtonStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht(5),Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\n"+result5, myButtonStyle);
			GUI.Box(new Rect(Screen.width*2/3+scale_widht(5),Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\n"+result6, myButtonStyle);
			
			
		}
		else if(page_number==3)
		{
			// The first two page-three tiles both load "free_mode", told apart by
			// ApplicationModel.free_or_not set to 1 or 2. The second one also sets menu_level to
			// 4.
			if (GUI.Button(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_7,"hint")))
			{
				ApplicationModel.menu_3=false;
				menu2_3=true;					
				Time.timeScale = 1;
				
				ApplicationModel.free_or_not=1;
				
				Application.LoadLevel("free_mode");
			}
			if (GUI.Button(new Rect(Screen.width/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_8,"hint")))
			{
				ApplicationModel.menu_level=4;
				ApplicationModel.menu_3=false;
				menu2_3=true;							
				Time.timeScale = 1;
				
				ApplicationModel.free_or_not=2;
				
				
				Application.LoadLevel("free_mode");
			}		
			// Free mode loads nothing. It closes the level screen, shows firtly again and restores
			// audio, returning to driving in this scene.
			if (GUI.Button(new Rect(Screen.width*2/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_Free_mode,"hint")))
			{
				ApplicationModel.menu_level=2;
				ApplicationModel.load=false;
				
				show_main=false;
				show_menu=false;
				ApplicationModel.menu_3=false;
				firtly.SetActive(true);
				
				AudioListener.volume = 1;
				AudioListener.pause = false;
			}
			
			GUI.Box(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"Drive&Park", myButtonStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"NOT Parking", myButtonStyle);
			GUI.Box(new Rect(Screen.width*2/3+scale_widht(5),scale_height(90),Screen.width/3-scale_widht(10),scale_height(60)),"Free mode", myButtonStyle);
			
			myButtonStyle.fontSize = scale_widht(26);
			myButtonStyle.normal.textColor = Color.white;
			myButtonStyle.hover.textColor = Color.white;
			GUI.backgroundColor=Color.red;
			GUI.Box(new Rect(0,Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\n"+result7, myButtonStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht(5),Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\n-", myButtonStyle);
			GUI.Box(new Rect(Screen.width*2/3+scale_widht(5),Screen.height/1.25f,Screen.width/3-scale_widht(10),scale_height(80)),"Your best:\nAlways best!", myButtonStyle);
			free_mode2.fontSize=scale_widht(38);
		}
		
		
		
		
		// x starts at 10, but every page moves it to 220 units from the right edge, and the label
		// is "NEXT" on all three.
		string next=string.Empty;
		float  x=10;
		
		if (page_number==1) 
		{
			next="NEXT";x=Screen.width-scale_widht(220);
		}
		
		if (page_number==2) 
		{
			next="NEXT";x=Screen.width-scale_widht(220);
		}
		if (page_number==3) 
		{
			next="NEXT";x=Screen.width-scale_widht(220);
		}
		
		
		free_mode2.fontSize=scale_widht(38);
		free_mode2.normal.textColor = Color.white;
		free_mode2.hover.textColor = Color.green;
		
		
		
		
		
		
		// The && short-circuits, so NEXT is drawn and checked only on pages 1 and 2. Clicking it
		// moves from 1 to 2 or from 2 to 3.
		if(page_number!=3 && GUI.Button(new Rect(x,scale_height(10),scale_widht(220),scale_height(60)),next, free_mode2)) 
		{
			if (page_number==1) 
			{
				page_number=2;
			}
			else if (page_number==2) 
			{
				page_number=3;
			}
			else if (page_number==3) 
			{
				page_number=1;
			}
			
			
			Debug.Log(string.Empty+page_number);
		}
		
		
		// BACK sits at the top-left on pages 2 and 3 and steps one page down.
		if(page_number==2 || page_number==3 ) 
		{
			if(GUI.Button(new Rect(0,scale_height(10),scale_widht(220),scale_height(60)),"BACK", free_mode2)) 
			{
				if (page_number==2) 
				{
					page_number=1;
				}
				else if (page_number==3) 
				{
					page_number=2;
				}
				
				
				Debug.Log(string.Empty+page_number);
			}
		}
		
	}
	
	/// <summary>
	/// Unity calls this only when one of the colliders is a trigger and a Rigidbody is involved.
	/// The other object is matched by its name, and only part1_triger produces a log line.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="part1_triger")
		{
			Debug.Log("par1 active");
		}
		
		if(other.gameObject.name=="part2_triger")
		{
			
		}
		
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name=="part1_triger")
		{
			
		}
		
		if(other.gameObject.name=="part2_triger")
		{
			
		}
	}
	
}
