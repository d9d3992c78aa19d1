/*
 * Runs a timed "follow the bot car" driving challenge as a small state machine keyed on
 * ApplicationModel.menu_level: 1 is the intro screen over a looping preview, 2 is the live run, 3
 * is the result screen and 4 is the level picker. Start builds the challenge only when
 * ApplicationModel.free_or_not is 2; it spawns the bot car through create_car into the static
 * driver field, and otherwise disables this component. Update advances the timers, measures the
 * gap between mc and driver and raises the win or lose flags; any raised flag moves the state to 3
 * and sets Time.timeScale to 0. OnGUI draws the screen for the current state, and its buttons
 * change menu_level, call inicialize to reset both cars for a fresh run, or load other scenes. The
 * static flags (cube1 to cube4, isDamaged, isLose, restrict, show_menu) are public, so code
 * outside this class can set them, and Update reads them every frame.
 */
using UnityEngine;


/// <summary>
/// Start, Update and inicialize use mc, driver, GUIS and the DashBoard child of mc without checks,
/// so these must exist before the challenge state is entered.
/// </summary>
public class eight : MonoBehaviour {

/// <summary>
/// m0 becomes the on-screen message at every inicialize, and check_position_car chooses among m1 to
/// m6 from the cube flags.
/// </summary>
public string m1;
	public string m2;
	public string m3;
	public string m4;
	public string m5;
	public string m6;
	public string m0;
   

/// <summary>
/// Start pose of the bot car: inicialize puts it here, and in state 1 the preview shows it here for
/// the first second of each two-second loop.
/// </summary>
public Vector3 init_car_place;
public Vector3 init_car_rotation;

/// <summary>
/// When true, a win also needs angleBetween below 110, and check_position_car warns with m1 when
/// the angle is above 110.
/// </summary>
public bool check_reverse;
	/// <summary>
	/// Page of the level picker, from 1 to 3; Start sets 3 so the picker opens on the page that
	/// holds this challenge.
	/// </summary>
	private int page_number = 1;
	public Material body;
	public GameObject firtly;
	public Transform target;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public GUIStyle style_camera;
	private GameObject mini;
	public Transform mc;
	/// <summary>
	/// Counts up to one second while start_timer_for_init holds mc in place, then resets to 0.
	/// </summary>
	private float timer_for_init;
	public GameObject scania;
	public GameObject trailer;
	/// <summary>
	/// Camera pose set once in Start; Update writes it back each frame in state 1 so the intro view
	/// cannot drift.
	/// </summary>
	private Vector3 inicial_cam_pos ;
    private Vector3 inicial_cam_rot;
	/// <summary>
	/// Seconds left in a run, reset to 120 by Start and inicialize; when it goes below 0,
	/// isTimeOver is set, and Update counts that as a win.
	/// </summary>
	public float timeLeft; 

	/// <summary>
	/// Set to true by Start and inicialize and cleared after the first interstitial, so one ad is
	/// raised per result screen.
	/// </summary>
	private bool ad_showed;
	/// <summary>
	/// Clock for the state-1 preview loop; it wraps to 0 once it passes 2 seconds.
	/// </summary>
	private float timer;
	/// <summary>
	/// Seconds an important message stays enlarged in Show_time; Update lowers it only while it is
	/// above -1, so it comes to rest a little below -1.
	/// </summary>
	private float MessTime;
	private bool isImortantMessage;
	private string message;
	private string message2;
	private string color;
	private bool isWin;
	private bool isTimeOver;
	public GUIStyle free_mode2;
	/// <summary>
	/// Any one of isDamaged, isLose or isWin ends the run in Update; these stay set until
	/// inicialize or the "NOT Parking" picker button clears them.
	/// </summary>
	public static bool isDamaged;
	public static bool isLose;
	/// <summary>
	/// When cube1 to cube4 are all true, Update declares a win (with the angle test as well when
	/// check_reverse is on); check_position_car turns the same flags into hint messages.
	/// </summary>
	public static bool cube1;
	public static bool cube2;
	public static bool cube3;
	public static bool cube4;
	public static bool cube5;
	public static bool cube6;
	public Transform cam1;
	public Transform cam2;
	public GUIStyle style;
	public GUIStyle style5;
	public static int i;
	public Texture scr_1 ;
	public Texture scr_2 ;
	public Texture scr_3 ;
	public Texture scr_4 ;
	public Texture scr_5 ;
	public Texture scr_6 ;
	public Texture scr_7 ;
	public Texture scr_8 ;
	public Texture scr_Free_mode ;
	public GameObject light;
	/// <summary>
	/// If this becomes true during a run, Update calls inicialize, shows the important message for
	/// 6 seconds and clears the flag, so each setting causes one restart.
	/// </summary>
	public static bool restrict;
	/// <summary>
	/// Pause overlay switch: the top-left button sets it, the Resume button clears it, and while it
	/// is true Update hides GUIS and the DashBoard and mutes audio.
	/// </summary>
	public static bool show_menu;
	public static bool cam_pos1;
	public static bool cam_pos2;
	public static bool cam_pos3;
	public GameObject GUIS;

	public AudioClip engineNoThrottle;
	public AudioClip engineThrottle;
	
	/// <summary>
	/// Set by inicialize; while true, Update holds mc at a fixed pose with zero velocity for one
	/// second.
	/// </summary>
	private bool start_timer_for_init;
	public Transform target_1;
	public Transform target_2;
	public Transform target_3;
	public Transform target_4;
	public GameObject Up_down;
	
	private string name_of_new_body;

	/// <summary>
	/// Compared with 110 both in the win test and in check_position_car; check_position_car sets it
	/// to 100 when check_reverse is off.
	/// </summary>
	public float angleBetween;
	private bool load ;
	/// <summary>
	/// Set whenever a scene load is requested; it turns the picker heading into a red "Loading..."
	/// until the new scene replaces this one.
	/// </summary>
	private bool menu2_3;
	/// <summary>
	/// Saved under the PlayerPrefs key "timeLeft7" wherever update_result is true, after which the
	/// flag is cleared so each pending result is written once.
	/// </summary>
	private int result_final;
	private int GameTime;
	private bool update_result;
	private bool five;
	private bool six;
	public GameObject for_remove;
	/// <summary>
	/// Static handle to the bot car that create_car builds; Update, inicialize and start_counter
	/// all move or freeze it through this field.
	/// </summary>
	public static GameObject driver;
	public GameObject car_for_remove;
	public Skidmarks skidmarks;
	private BoxCollider m_Collider;
	private  float distance;
	private bool bool_for_go;
	/// <summary>
	/// Start countdown in seconds: Start sets 1 and inicialize sets 4. start_counter keeps both
	/// cars frozen while it is above 0.
	/// </summary>
	private float timeLeft2;
	/// <summary>
	/// Length of time the "GO!" label stays up once bool_for_go is set; start_counter resets it to
	/// 0.5 each pass while the countdown is under 0.2 seconds.
	/// </summary>
	private float time_for_go;

	// Use this for initialization
	void Start () 
	{
		// Only the value 2 builds the challenge. Any other value hides for_remove, sets menu_level
		// to 2 and disables this component, so Update and OnGUI no longer run.
		if (ApplicationModel.free_or_not == 2)
						{
				
				car_for_remove.SetActive (false);
				ApplicationModel.show_wheel = true;
				// change_car runs while free_mode_controller is still enabled, and the component
				// is switched off only after that.
				GetComponent<free_mode_controller>().change_car(4);
				GetComponent<free_mode_controller>().enabled = false;
				// The challenge opens on the intro screen (state 1), not directly in a run.
				ApplicationModel.menu_level=1;
				inicial_cam_pos = new Vector3(236.83f,3.53f,77.70f);
			
				inicial_cam_rot = new Vector3(16.8f,180f,0f);
				transform.position=inicial_cam_pos;transform.eulerAngles=inicial_cam_rot;
				timer=0;
				timeLeft=120f;
				 GameTime=120;
				cube1=false;
				cube2=false;
				cube3=false;
				cube4=false;
				isWin=false;
				show_menu=false;
				free_mode_controller.show_main=false;
				Up_down.SetActive(false);
				i = 2;
				// Page 3 of the picker holds this challenge, so "Other Levels" lands beside it.
				page_number=3;
			// create_car already stores the new car in driver; this assignment stores the same
			// object again.
			driver = create_car(new Vector3(237f, 1.34f, 62.8f), new Vector3(0, 180, 0), "d1");
				mc.FindChild("DashBoard").gameObject.SetActive(true);
				// A short first countdown; inicialize replaces it with 4 when the player accepts.
				timeLeft2=1f;
				ad_showed=true;
				isDamaged=false;
		}
		else
		{
			for_remove.SetActive (false);
			gameObject.GetComponent<eight>().enabled=false;
			ApplicationModel.menu_level=2;

		}
	}
	void RequestInterstitial()
	{
	
		ad_showed=true;
		
	}
	
	void ShowInterstitial()
	{
		ad_showed=true;
		appodeal_show.show_appo=true;
	}
	// Update is called once per frame
	void Update () 
	{
		// In states 1 and 2, a pending init hold pins mc at a fixed pose and zero velocity each
		// frame; physics is switched back on once the hold has run for more than a second, which
		// is about 61 frames at 60 fps.
		if (ApplicationModel.menu_level == 1 || ApplicationModel.menu_level == 2) 
		{
			if (start_timer_for_init) 
			{
				mc.GetComponent<Rigidbody> ().isKinematic = true;
				mc.transform.position = new Vector3 (237.49f, 1.27f, 72.74f);
				mc.transform.eulerAngles = new Vector3 (0, 180, 0);
				mc.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
				mc.GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0);
				timer_for_init += Time.deltaTime;
				if (timer_for_init > 1.0f) 
				{
					timer_for_init = 0.0f;
					start_timer_for_init = false;
					mc.GetComponent<Rigidbody> ().isKinematic = false;
						}
			}
		}

		// Audio is on only during a run; every other state mutes and pauses the listener each
		// frame, so sound returns only when state 2 comes back.
		if (ApplicationModel.menu_level==2) 
		{

			Turn_on_audio();

		}
		else
		{
			Turn_off_audio();
		}
		// Intro preview: mc is frozen and the camera pinned, while driver switches between two
		// poses. For example, timer 0.5 uses the start pose, timer 1.5 uses the second pose, and
		// once timer passes 2 it goes back to 0 and the cycle repeats.
		if (ApplicationModel.menu_level==1) 
		{

			mc.GetComponent<Rigidbody>().isKinematic=true;
			transform.position=inicial_cam_pos;transform.eulerAngles=inicial_cam_rot;
			
			timer+=Time.deltaTime;
			if(timer<1)
			{
				driver.transform.position=init_car_place;
				driver.transform.eulerAngles=init_car_rotation;
			}
			else
			{
				driver.transform.position=new Vector3(202.4f,0.28f,20.91f);
				driver.transform.eulerAngles=new Vector3(0,-90,0);
				
				if(timer>2)
				{
					timer=0;
				}
			}
		}
		if (ApplicationModel.menu_level==2) 
		{
				// A pending restrict request restarts the run through inicialize before this
				// frame's checks use the old state.
				if(restrict)
				{
					inicialize();
					isImortantMessage=true;
					MessTime=6;
					restrict=false;
				}
				// Update releases mc each frame. During the countdown, start_counter runs later in
				// the same frame from OnGUI and makes it kinematic again, so the car stays held
				// until timeLeft2 runs out.
				mc.GetComponent<Rigidbody>().isKinematic=false;
				// Time.deltaTime is scaled by Time.timeScale, so the clock stops while the pause
				// overlay or the result screen holds the scale at 0.
				timeLeft -= Time.deltaTime;
				if(timeLeft<0)
				{
					isTimeOver=true;
				}
				if(MessTime>-1)
				{
					MessTime -= Time.deltaTime;
				}
				if(check_reverse)
				{
					// The reverse test adds the angle limit: with all four flags set and
					// angleBetween at 115, there is no win.
					if(cube1 && cube2 && cube3 && cube4 && angleBetween<110)
					{
					isWin=true;
					}
				}
				else
				{
					if(cube1 && cube2 && cube3 && cube4)
					{
					isWin=true;
					}

				}
				// The displayed gap is the distance between the two car positions less 4 metres.
				// For example, a raw distance of 10.5 shows "Distance: 6.50m". A raw distance
				// above 94 loses the run and replaces the text with "Try again".
				distance=Vector3.Distance (mc.gameObject.transform.position,driver.transform.position);
				message="Distance: "+(distance-4.0f).ToString("f2")+"m";
				if(distance>94)
				{
					isLose=true;
					message="Try again";
				}
				
				// The HUD object and the DashBoard are switched on at every running frame, then
				// switched off again in the same frame if the pause overlay is up.
				GUIS.gameObject.SetActive (true);

				mc.transform.GetComponentInChildren<DashBoard> ().GetComponent<DashBoard> ().enabled=true;

				if(show_menu)
				{

					GUIS.gameObject.SetActive (false);
					mc.transform.GetComponentInChildren<DashBoard> ().GetComponent<DashBoard> ().enabled=false;

					Turn_off_audio();
					
				}
		}
		else
		{
			GUIS.gameObject.SetActive (false);
			mc.transform.GetComponentInChildren<DashBoard> ().GetComponent<DashBoard> ().enabled=false;
		}
		
		// Running out of time counts as success: surviving the full 120 s without losing is a win.
		if (isTimeOver) 
		{
			isWin=true;
		} 

		// The end flags are not cleared here, so this branch runs every frame until inicialize
		// resets them. The picker (state 4) is left alone so that its buttons stay usable.
		if(isDamaged ||isLose ||isWin)
		{

			if(ApplicationModel.menu_level!=4)
			{
			ApplicationModel.menu_level=3;
			Time.timeScale=0;

			}
		}	
		}
	
	void OnGUI ()
	{
		// Each state is tested with a separate if, so a button that changes menu_level can let a
		// later block draw in the same pass; for example, Accept can draw the run HUD at once.
		if (ApplicationModel.menu_level==1) 
		{
			
			Show_menu();
		}
		if (ApplicationModel.menu_level==2) 
		{
			  // start_counter runs before Show_time, so the countdown digits and the car freeze
			  // are applied before the HUD boxes are drawn.
			  start_counter();
			  Show_time();
			  
			if(!show_menu)
			{
				 // The pause button is square, with sides scaled from 90 units of the 1366-wide
				 // layout, in the top-left corner. It mutes audio at once; Update then hides the
				 // HUD on the next frame.
				 if (GUI.Button (new Rect (0, 0, scale_widht (90), scale_widht (90)), string.Empty, style))
				{
				show_menu=true;
					// Pause the audio.
       			 		 AudioListener.volume = 0;
        				 AudioListener.pause = true;
				}
				// The camera button sits at the top right and asks CarCamerasController to switch
				// view after the static counter is increased.
				if (GUI.Button (new Rect (Screen.width-scale_widht(95), scale_height (5), scale_widht (90), scale_widht (90)), string.Empty, style_camera))
				{
					i++;
					GetComponent<CarCamerasController>().change_view();
				}	
			}
			
			if(show_menu)
			{
				
				// Time is held at 0 on every pass while the overlay is up; Resume in
				// show_win_lose_menu is what sets it back to 1.
				Time.timeScale=0;
				show_win_lose_menu();
				
			}
		}
		if (ApplicationModel.menu_level==3) 
		{
			
			show_win_lose_menu();
		}
		if (ApplicationModel.menu_level==4) 
		{
			
			show_main_menu();

		}

	}
	/// <summary>
	/// Draws the intro screen: a task banner at the top and a group of three buttons (accept, level
	/// picker, exit) placed at the bottom of the screen. The font is loaded from Resources on each
	/// call.
	/// </summary>
	private void Show_menu()
	{
		GUIStyle backStyle = new GUIStyle(GUI.skin.button);
		backStyle.fontSize = scale_widht (36);
		Font myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
		backStyle.font = myFont;
		backStyle.normal.textColor=Color.green;
		backStyle.hover.textColor=Color.green;
		backStyle.alignment=TextAnchor.UpperCenter;

		int menuWidth = (scale_widht (600));
		int menuHeight =(scale_height (340));
		float xMenu = (Screen.width - menuWidth) / 2f;
		// Dividing by 1 places the group against the bottom edge. On a 730-pixel-high screen,
		// menuHeight is 340, so the group starts at y = 390.
		float yMenu = (Screen.height - menuHeight) / 1;
		string accept_text = string.Empty;

		string task_text = string.Empty;
		
		string level_name=string.Empty;

		accept_text = "Accept challenge!";
	
		task_text="Follow Orange Car for 2 minutes";

		level_name="Reverse parking";

		
		
		GUI.BeginGroup (new Rect (xMenu, 0, menuWidth, menuHeight));
		backStyle.fontSize = scale_widht (36);
		GUI.Box (new Rect (0, scale_height (5), menuWidth, scale_height (60)), string.Empty, backStyle);
				GUI.Box (new Rect (0, scale_height (5), menuWidth, scale_height (60)), string.Empty, backStyle);
		GUI.Box (new Rect (0, scale_height (5), menuWidth, scale_height (60)), task_text, backStyle);
		backStyle.normal.textColor=Color.green;
		backStyle.hover.textColor=Color.green;
		backStyle.fontSize = scale_widht (55);
		GUI.EndGroup ();

		GUI.BeginGroup (new Rect (xMenu, yMenu, menuWidth, menuHeight));
		GUI.Box (new Rect (scale_widht (10), scale_height (80), menuWidth - scale_widht (20), scale_height (80)), accept_text, backStyle);
		// Accepting moves to state 2 and then calls inicialize, which also sets state 2 and
		// restarts the countdown, timers and car poses.
		if (GUI.Button (new Rect (scale_widht (10), scale_height (80), menuWidth - scale_widht (20), scale_height (80)), accept_text, backStyle)) 
		{

			ApplicationModel.menu_level=2;

			inicialize();

		}
		backStyle.normal.textColor=Color.white;
		backStyle.hover.textColor=Color.white;

		GUI.Box (new Rect (scale_widht (10), scale_height (170), menuWidth - scale_widht (20), scale_height (80)), string.Empty, backStyle);
		// Leaves for the picker, and saves a pending result before leaving.
		if (GUI.Button (new Rect (scale_widht (10),scale_height (170), menuWidth - scale_widht (20), scale_height(80)), "Other Levels",backStyle)) 
		{
			ApplicationModel.menu_level=4;
			
			if(update_result){
				PlayerPrefs.SetInt ("timeLeft7", result_final);
				update_result=false;
			}
		}
		
		GUI.Box (new Rect(scale_widht (10),scale_height(260),menuWidth - scale_widht (20),scale_height(80)), "Exit",backStyle);
		if (GUI.Button (new Rect(scale_widht (10),scale_height(260),menuWidth - scale_widht (20),scale_height(80)), "Exit",backStyle))
		{
			if(update_result){
				PlayerPrefs.SetInt ("timeLeft7", result_final);
				update_result=false;
			}
			Application.Quit ();
		}
		
		
		GUI.EndGroup();
	}
	/// <summary>
	/// Draws the three-page level picker. Best results come from the PlayerPrefs keys timeLeft1 to
	/// timeLeft7, and each button either loads a scene or, for this challenge, changes state in
	/// place. NEXT and BACK change page_number, which the next OnGUI pass reads.
	/// </summary>
	private void show_main_menu()
	{

		string  result1="-";
		string  result2="-";
		string  result3="-";
		
		string  result4="-";
		string  result5="-";
		string  result6="-";
		string  result7="-";
		string message_text= "Choose the level:";
		// PlayerPrefs.GetInt returns 0 for a key that is missing, so an unplayed level and a
		// stored 0 both show "-"; a stored 45 shows "45s".
		if(PlayerPrefs.GetInt ("timeLeft1")==0){}else{result1=PlayerPrefs.GetInt ("timeLeft1")+"s";}
		if(PlayerPrefs.GetInt ("timeLeft2")==0){}else{result2=PlayerPrefs.GetInt ("timeLeft2")+"s";}
		if(PlayerPrefs.GetInt ("timeLeft3")==0){}else{result3=PlayerPrefs.GetInt ("timeLeft3")+"s";}
		
		if(PlayerPrefs.GetInt ("timeLeft4")==0){}else{result4=PlayerPrefs.GetInt ("timeLeft4")+"s";}
		if(PlayerPrefs.GetInt ("timeLeft5")==0){}else{result5=PlayerPrefs.GetInt ("timeLeft5")+"s";}
		if(PlayerPrefs.GetInt ("timeLeft6")==0){}else{result6=PlayerPrefs.GetInt ("timeLeft6")+"s";}
		
		if(PlayerPrefs.GetInt ("timeLeft7")==0){}else{result7=PlayerPrefs.GetInt ("timeLeft7")+"s";}

		GUIStyle backStyle = new GUIStyle(GUI.skin.button);
		backStyle.fontSize = scale_widht (36);
		Font myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
		backStyle.font = myFont;
		backStyle.normal.textColor=Color.green;
		backStyle.hover.textColor=Color.green;
		backStyle.alignment=TextAnchor.UpperCenter;
		backStyle.fontSize = scale_widht (55);
		// Once a load has been requested, the heading turns into a red "Loading..." for the rest
		// of the time this scene is alive.
		if(menu2_3)
		{
			message_text="Loading...";
			backStyle.normal.textColor=Color.red;
			backStyle.hover.textColor=Color.red;
		}

		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height), string.Empty , backStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height), string.Empty , backStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height), string.Empty , backStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height), string.Empty , backStyle);
		GUI.Box(new Rect(0,scale_height(10),Screen.width,Screen.height), message_text, backStyle);
		backStyle.fontSize = scale_widht (36);
		backStyle.normal.textColor=Color.white;
		backStyle.hover.textColor=Color.white;
	
		GUI.backgroundColor=Color.yellow;






		if(page_number==1)
		{
			// If the requested scene is already loaded, only the ApplicationModel flags are
			// cleared. Otherwise Time.timeScale is set back to 1 before loading, because the
			// timescale carries over into the next scene.
			if (GUI.Button (new Rect(0,scale_height (90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_1,"hint")))
			{
				if (Application.loadedLevelName=="secondScene")
				{
					ApplicationModel.menu_3=false;
					ApplicationModel.load=false;
				}
				else
				{
					ApplicationModel.menu_3=false;
					menu2_3=true;
					Time.timeScale=1;
					Application.LoadLevel("secondScene");
				}
			}
			if (GUI.Button (new Rect(Screen.width/3+scale_widht(5),scale_height (90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_2,"hint")))
			{
				if (Application.loadedLevelName=="unitycar222")
				{
					ApplicationModel.menu_3=false;
					ApplicationModel.load=false;
				}
				else
				{
				menu2_3=true;
				Time.timeScale=1;
				ApplicationModel.menu_3=false;
					Application.LoadLevel("unitycar222");
				}
			}
			if (GUI.Button (new Rect(2*Screen.width/3+scale_widht(5),scale_height (90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_3,"hint")))
			{
				if (Application.loadedLevelName=="third")
				{
					ApplicationModel.menu_3=false;
					ApplicationModel.load=false;
				}
				else
				{
				menu2_3=true;
				Time.timeScale=1;
				ApplicationModel.menu_3=false;
					Application.LoadLevel("third");
				}
			}
			GUI.Box(new Rect(0,scale_height (90), Screen.width/3-scale_widht (10), scale_height (60)), "Parallel parking", backStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht (5),scale_height (90), Screen.width/3-scale_widht(10), scale_height (60)), "Reverse parking", backStyle);
			GUI.Box(new Rect(2*Screen.width/3+scale_widht (5),scale_height (90), Screen.width/3-scale_widht(10), scale_height (60)), "Truck parking", backStyle);
			 backStyle.fontSize = scale_widht (26);
			backStyle.normal.textColor=Color.white;
			backStyle.hover.textColor=Color.white;
			GUI.backgroundColor=Color.red;
			// The best-time boxes pair result2, result1 and result3 with the three columns, from
			// left to right.
			GUI.Box(new Rect(0,Screen.height/1.25f, Screen.width/3-scale_widht (10), scale_height (80)), "Your best:\n"+result2 , backStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht (5),Screen.height/1.25f, Screen.width/3-scale_widht(10), scale_height (80)), "Your best:\n"+result1, backStyle );
			GUI.Box(new Rect(2*Screen.width/3+scale_widht (5),Screen.height/1.25f, Screen.width/3-scale_widht(10),scale_height (80)), "Your best:\n"+result3, backStyle );

			free_mode2.fontSize=scale_widht(38);
		}
		else if(page_number==2)
		{
			// Page 2 buttons load their scenes without checking the current scene; each sets state
			// 4 and a timescale of 1 first.
			if (GUI.Button (new Rect(0,scale_height (90),Screen.width/3-scale_widht (10),Screen.height),new GUIContent(string.Empty,scr_4,"hint")))
			{
				ApplicationModel.menu_3=false;
				ApplicationModel.menu_level=4;
				Time.timeScale=1;
				menu2_3=true;
				
				Application.LoadLevel("truck_in_city");
				
			}
			if (GUI.Button (new Rect((Screen.width/3)+scale_widht (5),scale_height (90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_6,"hint")))
			{
				ApplicationModel.menu_3=false;
				ApplicationModel.menu_level=4;
				Time.timeScale=1;
				menu2_3=true;
				Application.LoadLevel("5");
				
			}
			if (GUI.Button (new Rect((2*Screen.width/3)+scale_widht(5),scale_height (90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_5,"hint")))
			{
				ApplicationModel.menu_3=false;
				ApplicationModel.menu_level=4;
				menu2_3=true;
				Time.timeScale=1;
				ApplicationModel.menu_3=false;
				Application.LoadLevel("6");	
			}
		
			GUI.Box(new Rect(0,scale_height (90), Screen.width/3-scale_widht (10), scale_widht (60)), "Truck in City", backStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht (5),scale_height (90), Screen.width/3-scale_widht(10), scale_widht (60)), "Sport Car", backStyle);
			GUI.Box(new Rect(2*Screen.width/3+scale_widht (5),scale_height (90), Screen.width/3-scale_widht(10), scale_widht (60)), "Turn & Park", backStyle);
			backStyle.fontSize = scale_widht (26) ;
			backStyle.normal.textColor=Color.white;
			backStyle.hover.textColor=Color.white;
			GUI.backgroundColor=Color.red;
			GUI.Box(new Rect(0,Screen.height/1.25f, Screen.width/3-scale_widht (10), scale_height (80)), "Your best:\n"+result4 , backStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht (5),Screen.height/1.25f, Screen.width/3-scale_widht(10), scale_height (80)), "Your best:\n"+result5, backStyle );
			GUI.Box(new Rect(2*Screen.width/3+scale_widht (5),Screen.height/1.25f, Screen.width/3-scale_widht(10),scale_height (80)), "Your best:\n"+result6, backStyle );
		}

		else if(page_number==3)
		{
			// Drive&Park loads the free_mode scene with free_or_not set to 1.
			if (GUI.Button (new Rect(0,scale_height (90),Screen.width/3-scale_widht (10),Screen.height),new GUIContent(string.Empty,scr_7,"hint")))
			{
				ApplicationModel.menu_3=false;
				menu2_3=true;
				Time.timeScale=1;
				ApplicationModel.free_or_not=1;
				ApplicationModel.menu_level=4;
				Application.LoadLevel("free_mode");	
				
			}
			// "NOT Parking" restarts this challenge without loading a scene: it returns to the
			// intro state and clears the end flags, so Update stops forcing state 3.
			if (GUI.Button (new Rect(Screen.width/3+scale_widht (5),scale_height (90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_8,"hint")))
			{
				ApplicationModel.menu_level=1;

				ApplicationModel.load=false;
				isDamaged=false;
				isLose=false;
				isWin=false;
				isTimeOver=false;
			}
			// Free mode shows car_for_remove again and loads the free_mode scene with free_or_not
			// set to 0.
			if (GUI.Button (new Rect((2*Screen.width/3)+scale_widht(5),scale_height (90),Screen.width/3-scale_widht(10),Screen.height),new GUIContent(string.Empty,scr_Free_mode,"hint")))
			{

				car_for_remove.SetActive(true);
				menu2_3=true;
				ApplicationModel.free_or_not=0;
				Application.LoadLevel("free_mode");	
			}
		
			GUI.Box(new Rect(0,scale_height (90), Screen.width/3-scale_widht (10), scale_height (60)), "Drive&Park", backStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht (5),scale_height (90), Screen.width/3-scale_widht(10), scale_height (60)), "NOT Parking", backStyle);
			GUI.Box(new Rect(2*Screen.width/3+scale_widht (5),scale_height (90), Screen.width/3-scale_widht(10), scale_height (60)), "Free mode", backStyle);
			backStyle.fontSize = scale_widht (26);
			backStyle.normal.textColor=Color.white;
			backStyle.hover.textColor=Color.white;
		
			GUI.backgroundColor=Color.red;
			GUI.Box(new Rect(0,Screen.height/1.25f, Screen.width/3-10, scale_height (80)), "Your best:\n"+result7 , backStyle);
			GUI.Box(new Rect(Screen.width/3+scale_widht (5),Screen.height/1.25f, Screen.width/3-scale_widht(10), scale_height (80)), "Your best:\n-", backStyle );
			GUI.Box(new Rect(2*Screen.width/3+scale_widht (5),Screen.height/1.25f, Screen.width/3-scale_widht(10), scale_height (80)), "Your best:\nAlways best!", backStyle );



			free_mode2.fontSize= scale_widht(38);
		}
		// Every page gets the same "NEXT" label and the same right-aligned x; the starting value
		// 10 is replaced in each case.
		string next=string.Empty;
		float x=10;
		if(page_number==1)
		{
			next="NEXT";
			x=Screen.width-scale_widht(220);
		}
		else if(page_number==2)
		{
		
			next="NEXT";
			x=Screen.width-scale_widht(220);
		}
		else if(page_number==3)
		{
			next="NEXT";
			x=Screen.width-scale_widht(220);
		}

		free_mode2.fontSize=scale_widht(38);
		free_mode2.normal.textColor=Color.white;
		free_mode2.hover.textColor=Color.green;
		// NEXT is drawn only on pages 1 and 2 and steps forward, 1 to 2 to 3.
		if(page_number!=3)
		{
		if (GUI.Button (new Rect(x,scale_height (10),scale_widht (220),scale_height (60)), next, free_mode2))
		{
				if(page_number==1)
					page_number=2;
			else if (page_number==2)
					page_number=3;
			else if (page_number==3)
					page_number=1;
				Debug.Log(string.Empty+page_number);

		
		}
		}
		// BACK appears on pages 2 and 3 and steps back one page, so page 1 can be reached only
		// through BACK.
		if(page_number ==2 || page_number==3 )
		{
		if (GUI.Button (new Rect(0,scale_height (10),scale_widht (220),scale_height (60)), "BACK", free_mode2))
			{
			
				if(page_number==2)
				page_number=1;
				else if (page_number==3)
				page_number=2;
				Debug.Log(string.Empty+page_number);
			
			}
		}
	}
	/// <summary>
	/// Resets a run. It puts driver back at its start pose and resets its trigger street to "d1",
	/// the value create_car gave it. It places mc with zero velocity and drivetrain state, resets
	/// the camera view, timers and end flags, and zeroes all four wheels. It also saves a pending
	/// result. mc is made kinematic while it is moved and released at the end; start_timer_for_init
	/// then pins it for another second from Update.
	/// </summary>
	void inicialize()
	{
		appodeal_show.hide_banner=true;
		ad_showed=true;
		timeLeft2=4f;
		start_timer_for_init=true;

		driver.transform.position=init_car_place;
		driver.transform.eulerAngles=init_car_rotation;
			
			// create_car attaches the trigger to an unnamed new GameObject, which Unity names "New
			// Game Object", so this lookup finds that child by its default name.
			driver.transform.FindChild("New Game Object").GetComponent<triger>().street="d1";
		mc.transform.position = new Vector3(237f, 1.3f, 71.74f);
		mc.transform.eulerAngles = new Vector3(0, 180, 0);
		mc.GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		mc.GetComponent<Rigidbody>().isKinematic=true;
		mc.GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
	
		mc.GetComponent<Drivetrain>().velo=0;
		mc.GetComponent<Drivetrain>().wheelTireVelo=0;
		mc.GetComponent<Drivetrain>().drivetrainInertia=0;
		mc.GetComponent<MobileCarController>().steeringWheelsteerAngle=0;
		mc.GetComponent<Drivetrain>().gear=2;

		// CarCamerasController's index is set before change_view, so every restart uses the same
		// camera view.
		GetComponent<CarCamerasController>().i = 2;
		GetComponent<CarCamerasController>().change_view();
		cam_pos1 = true;
		timeLeft=120f;
		
		message=m0;
		// Restores the timescale that the result screen or the pause overlay set to 0.
		ApplicationModel.menu_level=2;
		Time.timeScale=1;
		isDamaged=false;
		isWin=false;
		isTimeOver=false;
		cube1=false;
		cube2=false;
		cube3=false;
		show_menu=false;
		cube4=false;
		isLose=false;
		// Cleared here; start_counter sets it back to true once the countdown ends.
		ApplicationModel.driver_start=false;
		// FindChild returns null for a missing child, so each of these lines needs mc to have a
		// "Wheels" child holding the four named wheels, or .gameObject throws.
		GameObject wheels = mc.transform.FindChild ("Wheels").gameObject;
		GameObject WheelFLBoth = wheels.transform.FindChild ("WheelFL").gameObject;
		GameObject WheelFRBoth = wheels.transform.FindChild ("WheelFR").gameObject;
		GameObject WheelRRBoth =wheels.transform.FindChild ("WheelRR").gameObject;
		GameObject WheelRLBoth = wheels.transform.FindChild ("WheelRL").gameObject;
		mc.GetComponent<Drivetrain>().rotationalInertia=0;
		mc.GetComponent<Drivetrain>().engineInertia=1;

		WheelFLBoth.GetComponent<Wheel>().angularVelocity=0;
		WheelFRBoth.GetComponent<Wheel>().angularVelocity=0;
		WheelRRBoth.GetComponent<Wheel>().angularVelocity=0;
		WheelRLBoth.GetComponent<Wheel>().angularVelocity=0;
		
		WheelFLBoth.GetComponent<Wheel>().wheelVelo=new Vector3(0,0,0);
		WheelFRBoth.GetComponent<Wheel>().wheelVelo=new Vector3(0,0,0);
		WheelRRBoth.GetComponent<Wheel>().wheelVelo=new Vector3(0,0,0);
		WheelRLBoth.GetComponent<Wheel>().wheelVelo=new Vector3(0,0,0);
		mc.GetComponent<Rigidbody>().isKinematic=false;
		if(update_result)
		{
			PlayerPrefs.SetInt ("timeLeft7", result_final);
			update_result=false;
		}
		
	}
	/// <summary>
	/// Draws the run HUD: the message box centred at the top and the time box beside the pause
	/// button. While an important message is active, and differs from the last one shown, it is
	/// drawn larger and lower on the screen.
	/// </summary>
	private void Show_time()
	{
		GUIStyle backStyle = new GUIStyle(GUI.skin.button);
		backStyle.fontSize = scale_widht (36);
		Font myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
		backStyle.font = myFont;
		int labelWidth=scale_widht(420);
		float xLabel = (Screen.width - labelWidth)/2f;
		// On a 730-pixel-high screen this is 50, so an enlarged message sits at (730 - 50) / 3,
		// about 227 pixels down.
		int scoreHeigth =scale_height(50);
		float yScore = (0);
		
		backStyle = new GUIStyle (GUI.skin.button);
		backStyle.fontSize = scale_widht(20);
		backStyle.normal.textColor=Color.green;
		backStyle.hover.textColor=Color.green;
		if(color=="red")
		{
			backStyle.normal.textColor=Color.red;
			backStyle.hover.textColor=Color.red;
		}
		if(color=="green")
		{
			backStyle.normal.textColor=Color.green;
			backStyle.hover.textColor=Color.green;
		}
		myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
		backStyle.font = myFont;
		backStyle.fontSize = scale_widht (25);
		if(isImortantMessage&& MessTime>0)
		{
			// A message equal to message2 has already been shown enlarged once, so it keeps the
			// normal size and position.
			if(message.Equals(message2))
			{}
			else
			{
			backStyle.fontSize = scale_widht (35);
			labelWidth=scale_widht(540);
			xLabel=(Screen.width-labelWidth)/2f;
			yScore = (Screen.height-scoreHeigth)/3f;
			// The enlarged view ends once the timer drops to 1 second or less: the flag is cleared
			// and the text is recorded in message2 so it is not enlarged again.
			if(MessTime<=1)
			{
				MessTime=0;
				isImortantMessage=false;
				message2=message;
			
			}
			}
			
		}
		
		backStyle.alignment=TextAnchor.UpperCenter;
		// The extra empty box behind the text is drawn only in the normal layout.
		if(!isImortantMessage)
		{
			GUI.Box(new Rect(xLabel,yScore, labelWidth,scoreHeigth),string.Empty,backStyle );
		}
		GUI.Box(new Rect(xLabel,yScore, labelWidth,scoreHeigth),message,backStyle );
		backStyle.normal.textColor = Color.red;
		backStyle.hover.textColor = Color.red;
		backStyle.fontSize = scale_widht (30);
		xLabel=(Screen.width-labelWidth)/2f;
		labelWidth=scale_widht(200);
		xLabel=(Screen.width-labelWidth)/2f;
		GUI.Box(new Rect(scale_widht (90),scale_height(5), labelWidth,scale_height(50)),string.Empty,backStyle );
		
		// Rounds the seconds left: 119.6 shows "Left:120 s".
		GUI.Box(new Rect(scale_widht (90),scale_height(5), labelWidth,scale_height(50)),"Left:"+Mathf.RoundToInt(timeLeft)+" s",backStyle );
	}
	/// <summary>
	/// Draws both the pause overlay (state 2) and the result screen (state 3), each in a panel
	/// centred on the screen. Every call raises the banner flag, and the interstitial is raised
	/// once per result screen because ad_showed is cleared straight after.
	/// </summary>
	void show_win_lose_menu()
	{
		
		appodeal_show.show_banner=true;
		if(ApplicationModel.menu_level==3 && ad_showed)
		{
			ShowInterstitial();
			ad_showed=false;
		}
		
		string replay_text;
		
		string new_message_text=string.Empty;
		replay_text="Replay";
		
		
		
		GUIStyle backStyle = new GUIStyle(GUI.skin.button);
		backStyle.fontSize = scale_widht (20);
		backStyle.normal.textColor=Color.green;
		backStyle.hover.textColor=Color.green;
		backStyle.alignment=TextAnchor.UpperCenter;
		int resultWidth=scale_widht(500);
		int resultHeight=scale_height(40);
		int resultHeight2=scale_height(40);
		message="Follow ORAGNE car";
		if(isWin)
		{
			backStyle.normal.textColor=Color.green;
			backStyle.hover.textColor=Color.green;
			new_message_text="Well Done! \n Great Driving!";
		}
		if(isDamaged)
		{
			new_message_text="Keep the distance!";
		}
		// Result panels are 320 units high, or 430 for a win to fit three buttons; the pause panel
		// is 330.
		if(ApplicationModel.menu_level!=2)
		{
			resultWidth=scale_widht(500);
			resultHeight=scale_height(320);
			if(isWin)
			{
			resultWidth=scale_widht(500);
			resultHeight=scale_height(430);
		
			}
		}
		else
		{
			resultWidth=scale_widht(500);
			resultHeight=scale_height(330);
			
		}
		
		// Centres the panel: on a 1366 x 730 screen a win panel of 500 x 430 starts at x 433, y
		// 150.
		float xResult = (Screen.width - resultWidth) / 2f;
		float yResult = (Screen.height- resultHeight) / 2f;
		GUI.BeginGroup (new Rect (xResult, yResult, resultWidth, resultHeight));
		
		GUI.Box (new Rect (0, 0, resultWidth, resultHeight), string.Empty, backStyle);
		GUI.Box (new Rect (0, 0, resultWidth, resultHeight), string.Empty, backStyle);
		GUI.Box (new Rect (0, 0, resultWidth, resultHeight), string.Empty, backStyle);
		
		backStyle.fontSize = scale_widht (60);
		if(ApplicationModel.menu_level!=2)
		{
			
			// Later checks override earlier text: isLose replaces the isDamaged text, and a
			// pending load replaces both with "Loading...".
			if(isDamaged)
			{
				backStyle.normal.textColor=Color.red;
				backStyle.hover.textColor=Color.red;
				new_message_text="Keep the distance!";
			}
			if(isLose)
			{
				backStyle.normal.textColor=Color.red;
				backStyle.hover.textColor=Color.red;
				new_message_text="Drive faster! \n Try Again";
				backStyle.fontSize=scale_widht(37);
			}
			if(isWin)
			{
				backStyle.fontSize = scale_widht (40);
			}
			if(load)
			{
				new_message_text="Loading...";
			}
			GUI.Box(new Rect(0,0,resultWidth,resultHeight), new_message_text , backStyle);
			if(!isWin)
			{
				backStyle.fontSize = scale_widht (60);
				backStyle.normal.textColor=Color.green;
				backStyle.hover.textColor=Color.white;
				// Replay restores audio before inicialize restarts the run; Update keeps audio on
				// from then on, since the state returns to 2.
				if (GUI.Button (new Rect(scale_widht (10), scale_height (70)+resultHeight2, resultWidth - scale_widht (20), scale_height (90)),"Replay", backStyle )) 
				{
					AudioListener.volume = 1;
					AudioListener.pause = false;
					inicialize();
			
				}
				
				backStyle.fontSize = scale_widht (50);
				backStyle.normal.textColor=Color.white;
				backStyle.hover.textColor=Color.white;
			
				if (GUI.Button (new Rect(scale_widht (10),scale_height (180)+resultHeight2, resultWidth - scale_widht (20), scale_height (80)), "Other Levels", backStyle)) 
				{
					appodeal_show.hide_banner=true;
					Time.timeScale=1;
					ApplicationModel.menu_level=4;
					if(update_result)
					{
					PlayerPrefs.SetInt ("timeLeft7", result_final);
					update_result=false;
					}
				}
			}
			else
			{
				backStyle.normal.textColor=Color.green;
				backStyle.hover.textColor=Color.white;
				backStyle.alignment=TextAnchor.MiddleCenter;
				backStyle.fontSize = scale_widht (50);
			
				if (GUI.Button (new Rect(scale_widht (10), scale_height (70)+resultHeight2, resultWidth - scale_widht (20),scale_height (80)),"FREE MODE", backStyle )) 
				{
							
					
					
					appodeal_show.hide_banner=true;
					
					ApplicationModel.menu_level=4;
					ApplicationModel.menu_3=false;
					menu2_3=true;
					Time.timeScale=1;
					
					ApplicationModel.free_or_not=0;
					Application.LoadLevel("free_mode");	
					
				}
				backStyle.normal.textColor=Color.white;
				if (GUI.Button (new Rect(scale_widht (10), scale_height (170)+resultHeight2, resultWidth - scale_widht (20), scale_height (80)), "Replay", backStyle )) 
				{
					
				
					
					appodeal_show.hide_banner=true;
					AudioListener.volume = 1;
					AudioListener.pause = false;
					inicialize();
				
				}
				if (GUI.Button (new Rect(scale_widht (10),scale_height (270)+resultHeight2, resultWidth - scale_widht (20), scale_height (80)), "Other levels", backStyle)) 
				{
					Time.timeScale=1;
					
					
					appodeal_show.hide_banner=true;
				
					ApplicationModel.menu_level=4;
					if(update_result)
					{
					PlayerPrefs.SetInt ("timeLeft7", result_final);
					update_result=false;
					}
					
				}
				
			}
		}else
		{
			
			backStyle.fontSize = scale_widht (65);
			// Resume only clears the pause and restores the timescale; the run continues where it
			// stopped.
			if (GUI.Button (new Rect(scale_widht (10), scale_height (0)+resultHeight2, resultWidth - scale_widht (20), scale_height (90)),"Resume", backStyle )) 
			{
				AudioListener.volume = 1;
				AudioListener.pause = false;
				appodeal_show.hide_banner=true;
				show_menu=false;
				Time.timeScale=1;
			}
			
			backStyle.fontSize = scale_widht (50);
			backStyle.normal.textColor=Color.white;
			backStyle.hover.textColor=Color.white;
			
			if (GUI.Button (new Rect(scale_widht (10),scale_height (110)+resultHeight2, resultWidth - scale_widht (20), scale_height (70)), "Other Levels", backStyle)) 
			{
				
				
				appodeal_show.hide_banner=true;
				Time.timeScale=1;
				ApplicationModel.menu_level=4;
				if(update_result)
				{
					PlayerPrefs.SetInt ("timeLeft7", result_final);
					update_result=false;
				}
			}
			if (GUI.Button (new Rect(scale_widht (10)+scale_widht (110),scale_height (200)+resultHeight2, resultWidth - scale_widht (220), scale_height (70)), "Exit", backStyle)) 
			{
							
				
				appodeal_show.hide_banner=true;

				if(update_result)
				{
					PlayerPrefs.SetInt ("timeLeft7", result_final);
					update_result=false;
				}
				Application.Quit ();
			}
		}
		backStyle.fontSize = scale_widht (50);
		backStyle.normal.textColor=Color.white;
		backStyle.hover.textColor=Color.white;
		
		GUI.EndGroup ();
	
		
		
	}
	
	/// <summary>
	/// Turns the cube flags into hint messages. When no cube is set, the light object is shown. If
	/// the angle passes 110, only the reverse warning is given and the pattern checks are skipped.
	/// Otherwise the light is hidden and the set of flags picks m2 to m6.
	/// </summary>
	void check_position_car()
	{
		if(check_reverse==false)
		{
			// Forcing 100 keeps the angle under the 110 limit, so when reverse checking is off the
			// pattern messages are always used.
			angleBetween=100;
		}
		if(cube1 || cube2 ||cube3 || cube4)
		{
			
			if(angleBetween>110)
			{
				if(check_reverse)
				{
					message=m1;
					MessTime=5;
					isImortantMessage=true;
				}
				return;
			}
			else 
			{
				light.gameObject.SetActive(false);
			}
			if(cube1 && !cube2 && !cube3 && cube4)
			{
				message=m2;
				color="red";
				isImortantMessage=true;
				MessTime=3;
			}
			if(!cube1 && cube2 && cube3 && !cube4)
			{
				message=m3;
				color="green";
				isImortantMessage=true;
				
				MessTime=3;
	
			}
			if(!cube1 && !cube2 && cube3 && cube4)
			{
				message=m4;
				color="green";
				isImortantMessage=true;
				
				MessTime=3;
				
			}
			if(cube1 && cube2 &&!cube3 && !cube4)
			{

				message=m5;
				color="green";
				isImortantMessage=true;
				
				MessTime=3;
			}
			// Covers every three-flag set plus the two diagonal pairs 2&4 and 1&3. Unlike the
			// other patterns, it leaves MessTime unchanged. A single flag, or all four, matches no
			// pattern and keeps the previous message.
			if((!cube1 && cube2 && cube3 && cube4) || (cube1 && !cube2 && cube3 && cube4)   || (cube1 && cube2 && !cube3 && cube4)  || (cube1 && cube2 && cube3 &&!cube4) ||(!cube1 && cube2 && !cube3 &&cube4) || (cube1 && !cube2 && cube3 && !cube4))
			{
				
				
				message=m6;
				color="green";
				isImortantMessage=true;
			
			}
			
		}
		else
		{
			light.gameObject.SetActive(true);
		}
		
	}

/// <summary>
/// Called every frame in state 2 by Update, so any mute set elsewhere during a run is undone on the
/// next frame, except while paused.
/// </summary>
void Turn_on_audio()
	{

		AudioListener.volume = 1;
		AudioListener.pause = false;
	}
	void Turn_off_audio()
	{
		// Pause the audio.
		AudioListener.volume = 0;
		AudioListener.pause = true;
		
		
	}


	int scale_widht(int input)
	{

		// Integer arithmetic drops the fraction: with Screen.width 1920, scale_widht(90) is
		// 1920*90/1366 = 126.
		return Screen.width*input/1366;
	}
	/// <summary>
	/// Scales against a 730-unit layout height; on a 1080-high screen, scale_height(60) is
	/// 1080*60/730 = 88, with the fraction dropped.
	/// </summary>
	int scale_height(int input)
	{
		return Screen.height*input/730;
	}
	public void inicilize2()
	{

	}
/// <summary>
/// Runs the start countdown from OnGUI. Both cars are held in gear 1 and kinematic while timeLeft2
/// is positive, then driver_start is set and both are released on each later pass. The digits
/// shrink as time passes, and "GO!" follows for half a second.
/// </summary>
void start_counter()
	{
		
		if(timeLeft2>0)
		{
			driver.GetComponent<Drivetrain> ().gear = 1;
			
			mc.GetComponent<Drivetrain> ().gear = 1;
			
			mc.GetComponent<Rigidbody>().isKinematic=true;
			
			driver.GetComponent<Rigidbody>().isKinematic=true;
			timeLeft2-=Time.deltaTime;
		}
		else
		{
			
			
			ApplicationModel.driver_start=true;
			
			mc.GetComponent<Rigidbody>().isKinematic=false;
			
			driver.GetComponent<Rigidbody>().isKinematic=false;
		}
		
		if(bool_for_go)
		{
			time_for_go-=Time.deltaTime;
			if (time_for_go<=0)
			{
				bool_for_go=false;
			}
			else 
			{
				style5.fontSize=scale_widht(75);
				GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-200,200,200), "GO!",style5 );
			}
		}
		if(timeLeft2<=0)
		{}
		else
		{
			
		// Each digit's font shrinks with the time left: at 2.5 s the "3" uses 60*2.5 = 150, which
		// scale_widht turns into 150 on a 1366-wide screen. Above 3 s nothing is drawn, so
		// inicialize's 4 gives a blank second before the "3".
		if(timeLeft2<3 && timeLeft2>2)
		{
			style5.normal.textColor=Color.yellow;
			style5.fontSize=scale_widht(Mathf.RoundToInt(60*timeLeft2));
			GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-200,200,200), "3",style5 );
		}
		if(timeLeft2<2 & timeLeft2>1 )
		{	
			style5.normal.textColor=Color.yellow;
			// At 1.5 s the "2" uses 120*1.5 = 180.
			style5.fontSize=scale_widht(Mathf.RoundToInt(120*timeLeft2));
			GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-200,200,200), "2",style5 );
		}
		if(timeLeft2<1 &&timeLeft2>0)
		{
			style5.normal.textColor=Color.yellow;
			style5.fontSize=scale_widht(Mathf.RoundToInt(180*timeLeft2));
			GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-200,200,200), "1",style5 );	
			// Below 0.2 s the GO timer is set back to 0.5 on each pass, so "GO!" stays up for half
			// a second after the countdown reaches 0.
			if(timeLeft2<0.2)
			{	bool_for_go=true;
				time_for_go=0.5f;
			}
		}
		}
	}
	/// <summary>
	/// Builds the bot car from a Resources prefab. It hides the prefab's dashboard, sets the given
	/// pose, and wires its MouseCarController to target1 and to mc in computer-driven mode. It
	/// turns off four sound triggers, adds controllerBotCar, and attaches a trigger child tagged
	/// with street d. The result is stored in both mini and driver.
	/// </summary>
	private GameObject create_car(Vector3 pos_car, Vector3 rotation, string  d)
	{
		
		int line = 1;
		// A GameObject created with no name gets Unity's default name "New Game Object", which
		// inicialize uses to find this trigger again.
		GameObject name_street = new GameObject();
		
		mini = (GameObject)Instantiate(Resources.Load("McLaren MP5"));
		
		mini.transform.FindChild("dashboard").gameObject.SetActive(false);
		
		mini.transform.localEulerAngles = rotation;
		mini.GetComponent<MouseCarController>().target_1 = target1;
		mini.GetComponent<MouseCarController>().line = line;
		mini.transform.position = pos_car;

		name_street.transform.parent = mini.transform;

		mini.GetComponent<Drivetrain> ().firtly = firtly;
		mini.GetComponent<Drivetrain> ().light = firtly;

		mini.GetComponent<MouseCarController> ().mini = mc;

		mini.GetComponent<MouseCarController>().isComp = true;
		mini.transform.tag = "Car";

		mini.GetComponent<CarDynamics>().SetController("mouse");

		mini.GetComponent<SoundController>().engineThrottleVolume = 0.5f;
		mini.GetComponent<SoundController>().engineNoThrottleVolume = 0.5f;

		mini.GetComponent<SoundController>().ABSTrigger=null;
		mini.GetComponent<SoundController>().shiftTrigger=null;
		mini.GetComponent<SoundController>().crashHiSpeed=null;
		mini.GetComponent<SoundController>().crashLowSpeed=null;

		mini.AddComponent<controllerBotCar> ().enabled =  true;
		// The int overload of Random.Range excludes its maximum, so the value is one of 26 to 31.
		mini.GetComponent<MouseCarController>().random_velocity=UnityEngine.Random.Range(26,32);

		name_street.AddComponent<triger>().enabled = true;
		name_street.GetComponent<triger>().street = d;
		
		m_Collider = name_street.gameObject.AddComponent<BoxCollider>();
		// m_Collider.transform is the child's own transform, so this moves the whole trigger child
		// 12 units along the car's local forward axis. It is set after parenting, so the offset is
		// relative to the car.
		m_Collider.transform.localPosition=new Vector3(0,0,12);
		m_Collider.size = new Vector3(13, 5, 12);
		m_Collider.isTrigger = true;
		
		// Each spawned car gets its own Skidmarks instance, cloned from the assigned one, at the
		// origin.
		Skidmarks skidmarks1 = (Skidmarks) Instantiate (skidmarks, Vector3.zero, Quaternion.identity);
		mini.transform.GetComponent<CarDynamics>().skidmarks = skidmarks1;
		driver = mini;
		return driver;
	}



}
