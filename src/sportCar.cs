/*
 * Runs one timed parking level as a state machine keyed on ApplicationModel.menu_level: 1 is the
 * intro screen, 2 is driving, 3 is the win or lose panel and 4 is the level picker. Start spawns
 * fourteen extra cars with random bodies. Each frame, Update runs the countdown, checks the static
 * cube1 to cube4 flags for a win, and switches to the result panel with time frozen once the car
 * is damaged, the time runs out or it is parked. OnGUI draws the menu for the current state, and
 * its buttons change menu_level, load scenes or call inicialize to restart. A best time for scene
 * "5" or "6" waits in result_final and reaches PlayerPrefs only when a button or inicialize runs
 * while update_result is set.
 */
using UnityEngine;

public class sportCar : MonoBehaviour {

	/// <summary>
	/// Message strings set in the Inspector: check_position_car shows m1 to m6 depending on which
	/// cube flags are set, and inicialize resets the message bar to m0.
	/// </summary>
	public string m1;
	public string m2;
	public string m3;
	public string m4;
	public string m5;
	public string m6;
	public string m0;

	/// <summary>
	/// Current page of the level picker, from 1 to 3; NEXT and BACK step through it and it is not
	/// wrapped past either end.
	/// </summary>
	private int page_number = 1;

	/// <summary>
	/// Pose given to mc during the first second of each two-second cycle while the intro screen
	/// (menu_level 1) is up.
	/// </summary>
	public Vector3 init_car_place;
	public Vector3 init_car_rotation;
	/// <summary>
	/// When true, a win also needs angleBetween below 110 degrees and check_position_car shows m1
	/// when the angle is above 110; when false, check_position_car forces the angle to 100 so
	/// facing never matters.
	/// </summary>
	public  bool check_reverse;

	public Material body;

	/// <summary>
	/// Passed to every spawned car, both as its DashBoard.menu and as the firtly and light fields
	/// of its Drivetrain.
	/// </summary>
	public GameObject  firtly;
	/// <summary>
	/// target is the point whose direction OnGUI compares with mc's forward axis to get
	/// angleBetween; target1 to target4 are the end points given to the spawned cars by lane.
	/// </summary>
	public Transform target, target1, target2, target3, target4;
	public GUIStyle style_camera;
	/// <summary>
	/// Holds the car that create_car is currently setting up; every call overwrites it, so after
	/// Start it refers to the last car spawned.
	/// </summary>
	private GameObject mini;
	public Transform mc;
	public GameObject scania;
	public GameObject trailer;

	/// <summary>
	/// Pose of this object recorded in Start after the cars are spawned, and forced back every
	/// frame while the intro screen is shown.
	/// </summary>
	private Vector3 inicial_cam_pos;
	private Vector3 inicial_cam_rot;
	/// <summary>
	/// Countdown in seconds. Start and inicialize set it to 240 and Update lowers it by scaled
	/// delta time while driving. The elapsed time used for best results is GameTime minus this
	/// value.
	/// </summary>
	public float timeLeft;
	/// <summary>
	/// Gate for the interstitial call in show_win_lose_menu: the call happens only while this is
	/// true and clears it, and inicialize sets it again, so each attempt triggers it at most once.
	/// </summary>
	private bool ad_showed;
	/// <summary>
	/// Intro-screen cycle clock that Update wraps back to 0 once it passes 2 seconds.
	/// </summary>
	private float timer;
	/// <summary>
	/// Seconds left for the current important message. Update counts it down only while it is above
	/// -1, and Show_time treats any value of 0 or less as expired.
	/// </summary>
	private float MessTime ;
	/// <summary>
	/// While true and MessTime is positive, Show_time draws the message larger and lower on screen;
	/// while true at all, the empty backing box behind the message bar is skipped.
	/// </summary>
	private bool isImortantMessage ;
	private string message;
	/// <summary>
	/// Last important message whose display time ran out. Show_time does not enlarge a message
	/// equal to it, so text that was just shown stays at normal size if it is posted again.
	/// </summary>
	private string message2;
	/// <summary>
	/// Text colour for the message bar, set to "red" or "green" by check_position_car and
	/// Show_time; any other value leaves the text green.
	/// </summary>
	private string color;
	/// <summary>
	/// Outcome flags for the current attempt; isWin, isTimeOver or the static isDamaged each make
	/// Update switch to the result panel.
	/// </summary>
	private bool isWin ;
	private bool isTimeOver;


	public GUIStyle free_mode2;
	/// <summary>
	/// Static, so code outside this instance can set it; Start, inicialize and the in-place picker
	/// buttons clear it.
	/// </summary>
	public static bool isDamaged;

	/// <summary>
	/// Static flags that Update and check_position_car read as a group of four conditions; Start
	/// and inicialize clear cube1 to cube4.
	/// </summary>
	public static bool cube1, cube2, cube3, cube4, cube5,cube6;

	public Transform cam1, cam2;
	public GUIStyle style; 
	public static int  i;
	public Texture scr_1,scr_2,scr_3,scr_4,scr_5,scr_6,scr_7,scr_8,scr_Free_mode;

	public GameObject light;
	public GameObject text;

	/// <summary>
	/// Static request to restart: the next driving frame in Update consumes it once, calls
	/// inicialize, posts the opening message and clears the flag.
	/// </summary>
	public static bool restrict;

	/// <summary>
	/// Static pause flag. The pause button sets it; Update then hides GUIS and the dashboard and
	/// mutes audio, and OnGUI freezes time and draws the pause panel. Resume and inicialize clear
	/// it.
	/// </summary>
	public static bool show_menu;

	public static bool cam_pos1;
	public static bool cam_pos2;
	public static bool cam_pos3;
	/// <summary>
	/// Shown only while driving and not paused; Update hides it in every other state.
	/// </summary>
	public GameObject GUIS;

	public AudioClip engineNoThrottle;
	public AudioClip engineThrottle;


	public Transform target_1, target_2, target_3, target_4;
	string name_of_new_body;
	/// <summary>
	/// Angle in degrees, 0 to 180 as Vector3.Angle returns it, between mc's forward axis and the
	/// direction to target; OnGUI recomputes it during driving.
	/// </summary>
	public float angleBetween;

	/// <summary>
	/// Set when a picker button starts a scene load, so show_main_menu shows "Loading..." in red
	/// until the new scene replaces this one.
	/// </summary>
	bool menu2_3;
	/// <summary>
	/// Staged best time in whole seconds, written to the "timeLeft5" or "timeLeft6" key only while
	/// update_result is set.
	/// </summary>
	int result_final;
	int GameTime;
	bool update_result;
	/// <summary>
	/// True only when the loaded scene is named "5" or "6"; they choose the PlayerPrefs key for the
	/// best time and the hint shown on the result panel.
	/// </summary>
	bool five;
	bool six;
	/// <summary>
	/// Set by Next Level so the result panel reads "Loading..." while the next scene loads.
	/// </summary>
	bool load;
	/// <summary>
	/// Time.timeScale is global and is not reset by a scene load, so it is set back to 1 before
	/// anything else. Start then detects scene "5" or "6", spawns the cars and opens the intro
	/// screen with a 240-second clock.
	/// </summary>
	void Start () {
		
		Time.timeScale=1;
		
		if (Application.loadedLevelName == "5") {
			five=true;
		}
		else{
			five = false;
		}
		
		if (Application.loadedLevelName == "6") {
			six=true;
		}
		else{
			six = false;
			// ad_showed starts true only outside scene "6"; inside it, it stays false until
			// inicialize sets it.
			ad_showed = true;
		}
		
		ApplicationModel.menu_level = 1;
		
		
		// Arguments 1 to 12 put the cars in three lanes at different starting distances; 13 and 14
		// put them in a fourth lane facing the other way.
		create_car (1);
		create_car (2);
		create_car (3);
		create_car (4);
		create_car (5);	
		create_car (6);
		create_car (7);		
		create_car (8);
		create_car (9);		
		create_car (10);
		create_car (11);
		create_car (12);
		create_car (13);
		create_car (14);

		// The pose is recorded after spawning so that Update can pin this object back to it on the
		// intro screen.
		inicial_cam_pos = transform.position;
		inicial_cam_rot = transform.eulerAngles;
		
		ApplicationModel.menu_level = 1;	
		timer = 0;
		timeLeft = 240;
		GameTime = 240;
		cube1 = false;
		cube2 = false;
		cube3 = false;
		cube4 = false;
		isWin = false;		

		i = 2;
		// The picker opens on page 2, whose buttons lead to "Truck in City" and to scenes "5" and
		// "6".
		page_number = 2;
		isDamaged = false;
		
	}
	
	void RequestInterstitial() {
		ad_showed = true;
	}
	/// <summary>
	/// Sets the static appodeal_show.show_appo flag. show_win_lose_menu clears ad_showed right
	/// after calling this, so the true written here does not last.
	/// </summary>
	private void ShowInterstitial() {
		ad_showed = true;
		appodeal_show.show_appo = true;
	}
	
	
	/// <summary>
	/// Per-frame driver: sound is on at menu_level 1 and 2. The intro pose loop runs at 1, the
	/// countdown and win checks at 2, and any outcome flag switches to the result panel.
	/// </summary>
	void Update () {
		if (ApplicationModel.menu_level == 1 || ApplicationModel.menu_level==2) {

			Turn_on_audio ();
		} else {

			Turn_off_audio();
		}

		if (ApplicationModel.menu_level == 1) {			

			// mc is kinematic on the intro screen, so the poses written below are not overridden
			// by the physics step.
			mc.GetComponent<Rigidbody>().isKinematic = true;
			transform.position = inicial_cam_pos;
			transform.eulerAngles = inicial_cam_rot;			
			timer += Time.deltaTime;

			// For the first second of each cycle mc sits at init_car_place; during the next second
			// it holds a fixed pose, and then timer wraps. For example, timer 0.4 uses
			// init_car_place, 1.5 uses the fixed pose and 2.1 resets to 0.
			if (timer < 1) {
				mc.transform.position = init_car_place;
				
				mc.transform.eulerAngles = init_car_rotation;
				
				
			} else {

				mc.transform.position = new Vector3 (202.4f, 0.28f, 20.91f);
				mc.transform.eulerAngles = new Vector3 (0, -90, 0);
				if (timer > 2) {
					timer = 0;
				}
			}

		}

		if (ApplicationModel.menu_level == 2) {

			// Restarting from here means a raised restrict flag also resets the car and the clock,
			// not only the message.
			if(restrict){
                inicialize();
                message = "Let's park this sport car!";
                isImortantMessage = true;
                MessTime = 6;
                restrict = false;
			}			
	
											
			// Physics comes back on once driving starts; the intro screen had made mc kinematic.
			mc.GetComponent<Rigidbody>().isKinematic = false;			
			
			// The countdown uses scaled time, so it stops while Time.timeScale is 0 during the
			// pause and result panels.
			timeLeft -= Time.deltaTime;
			
			// Once the clock drops below zero isTimeOver stays set, and the check at the end of
			// Update turns it into the result panel.
			if (timeLeft < 0) {
				
				isTimeOver = true;
			}

			


			// The -1 floor stops the countdown from running without limit; Show_time only cares
			// whether the value is above 0.
			if(MessTime >-1){	
				
				
				MessTime -= Time.deltaTime;
			}

			// A win needs all four cube flags. In reverse mode the car must also face within 110
			// degrees of target, using the angle from the last OnGUI pass: for example, 95 degrees
			// wins and 120 does not.
			if(check_reverse){

				if(cube1 && cube2 && cube3 && cube4 && angleBetween < 110){

						isWin = true;
				}

			}else {
				if(cube1 && cube2 && cube3 && cube4 ){
					
						isWin = true;		
				}
			}
		
			


			// Run every driving frame, so hint objects and messages track the cube flags as they
			// change.
			check_position_car();
			
			
			
			// GUIS and the dashboard are switched on every driving frame and switched off again
			// just below while paused, so the paused state takes effect within the same frame.
			GUIS.gameObject.SetActive(true);
			mc.GetComponentInChildren<DashBoard>().GetComponent<DashBoard>().enabled = true;

			if(show_menu ){
								
				
				
				GUIS.gameObject.SetActive(false);
				mc.GetComponentInChildren<DashBoard>().GetComponent<DashBoard>().enabled = false;
				Turn_off_audio();
				
				
			}
			
		
		} else {
			
			GUIS.gameObject.SetActive(false);
			mc.GetComponentInChildren<DashBoard>().GetComponent<DashBoard>().enabled = false;
		}

				

		// Any outcome moves to the result panel and freezes time, unless the player is already in
		// the picker (menu_level 4). Because the flags stay set, this repeats every frame until
		// inicialize or an in-place picker button clears them.
		if (isDamaged || isTimeOver || isWin) {
			if(ApplicationModel.menu_level!=4){
				ApplicationModel.menu_level=3;
				Time.timeScale = 0;
			}
			
		}



	}
	/// <summary>
	/// Draws the UI for the current menu_level. The checks are separate ifs, so a button that
	/// changes menu_level also affects the later checks in the same pass. For example, Accept on
	/// the intro screen sets 2, and the driving UI is then drawn in the same pass.
	/// </summary>
	void OnGUI(){

		if (ApplicationModel.menu_level == 1) {


			Show_menu ();
		}

		if (ApplicationModel.menu_level == 2) {
			// angleBetween is computed here, not in Update, so the win check in Update reads the
			// value left by the most recent GUI pass.
			Vector3 targetDir = target.position - mc.transform.position;
			
			angleBetween = Vector3.Angle (mc.transform.forward, targetDir);
			
			
			Show_time ();

			if (!show_menu) {

				// Square pause button in the top-left corner. It sets show_menu and mutes audio;
				// the pause panel itself is drawn further down in this pass.
				if (GUI.Button (new Rect (0, 0, scale_widht(90), scale_widht(90)), string.Empty, style)) {

					show_menu = true;
					AudioListener.volume = 0;
					AudioListener.pause = true;
					
				}



				// Top-right camera button; each press asks CarCamerasController for the next view.
				if (GUI.Button (new Rect ( Screen.width - scale_widht(95), 
				                          scale_height(5),
				                          scale_widht(90), 
				                          scale_widht(90)), 
				                string.Empty, style_camera)) {
					
					
					i++;
					GetComponent<CarCamerasController>().change_view();
					
				}
				
			}
			
			
			

			if (show_menu)
			{	
				
				
				// While paused, time is frozen again on every GUI pass, and it stays at 0 until
				// Resume or another panel button sets it back to 1.
				Time.timeScale = 0;
				
				
				
				show_win_lose_menu ();
				
			}

		}
		
		
		if (ApplicationModel.menu_level ==3) {
		
		
			
			show_win_lose_menu ();			
			
		}
		
		if (ApplicationModel.menu_level == 4) {
			
			
			
			show_main_menu ();			
			
		}	


	}

	/// <summary>
	/// Intro screen: a title box at the top, and Accept challenge, Other Levels and Exit at the
	/// bottom. Accept starts driving through inicialize; Other Levels and Exit first save any
	/// staged best time.
	/// </summary>
	void Show_menu(){
		GUIStyle style;

		style = new GUIStyle (GUI.skin.button);

		style.fontSize = scale_widht(36);
		
		Font f = (Font)Resources.Load ("Fonts/comic", typeof(Font));
		
		style.font = f;
		
		style.normal.textColor = Color.green;
		style.hover.textColor = Color.green;
		
		style.alignment = TextAnchor.UpperCenter;
		
		int w = scale_widht(600);
		int h = scale_height(340);

		
		
		// w and h are in scaled pixels. For example, on a 1366 by 730 screen w is 600 and x is
		// (1366-600)/2 = 383.
		float x = (Screen.width - w) / 2f;
		
		// The button group is anchored to the bottom of the screen: y is Screen.height minus h,
		// for example 730-340 = 390 at the reference size.
		float y = (Screen.height- h) / 1;
		
		string accept_text ;
		string task_text ;
		string level_name;
		
		accept_text = "Accept challenge!";
		task_text = "Sport Car parking";
		level_name = "Reverse parking";			
		
		// The first group sits at the top edge and holds only the title box.
		GUI.BeginGroup (new Rect (x, 0, w, h));
			
			style.fontSize = scale_widht(36);
		
		
		
			
			GUI.Box (new Rect (0, scale_height(5), w, scale_height(60)), string.Empty, style);
		
		
		
			GUI.Box (new Rect (0, scale_height(5), w, scale_height(60)), string.Empty, style);
			
			
			
			GUI.Box (new Rect (0, scale_height(5), w, scale_height(60)), task_text, style);
		
			
		
		
		
		
			style.normal.textColor = Color.green;
			style.hover.textColor = Color.green;	
		
			style.fontSize = scale_widht(55);
		GUI.EndGroup ();



		GUI.BeginGroup (new Rect (x, y, w, h));
		
		
		GUI.Box (new Rect (scale_widht(10), scale_height(80), w - scale_widht(20), scale_height(80)), accept_text, style);	
		
		// Accept sets menu_level 2 and calls inicialize, which also sets 2, so the driving UI
		// appears later in this same OnGUI pass.
		if (GUI.Button (new Rect (scale_widht(10), scale_height(80), w -scale_widht(20) , scale_height(80)), accept_text, style)) {
			ApplicationModel.menu_level = 2;
			
			inicialize();
			
			
		}
		
		
		
		style.normal.textColor = Color.white;
		style.hover.textColor = Color.white;		
		
		GUI.Box (new Rect (scale_widht(10), scale_height(170), w - scale_widht(20), scale_height(80)), string.Empty, style);
		
		
		
		// Other Levels opens the picker and, if a best time is staged, writes it under this
		// scene's key and then clears update_result so it is not written twice.
		if (GUI.Button (new Rect (scale_widht(10), scale_height(170), w - scale_widht(20), scale_height(80)), "Other Levels", style)) {
					
			ApplicationModel.menu_level = 4;		
			if(update_result){
				if(five){
					PlayerPrefs.SetInt("timeLeft5",result_final);

				}
				if(six){
					PlayerPrefs.SetInt("timeLeft6",result_final);

				}
				update_result = false;
			}
			
		}



		
		GUI.Box (new Rect (scale_widht(10), scale_height(260), w - scale_widht(20), scale_height(80)), "Exit", style);
		
		if (GUI.Button (new Rect (scale_widht(10), scale_height(260), w - scale_widht(20), scale_height(80)), "Exit", style)) {
			
			
			if(update_result){
				if(five){
					PlayerPrefs.SetInt("timeLeft5",result_final);
					
				}
				if(six){
					PlayerPrefs.SetInt("timeLeft6",result_final);
					
				}
				update_result = false;
			}
			// The staged time is saved before quitting because until then it exists only in
			// result_final.
			Application.Quit ();
		}
		
		GUI.EndGroup ();



	}
	/// <summary>
	/// Level picker with three pages, each holding three image buttons with titles above and
	/// best-time boxes below, plus NEXT and BACK to change page. A button for the scene already
	/// loaded resets state in place; the others set menu2_3, restore time and call
	/// Application.LoadLevel.
	/// </summary>
	void show_main_menu(){
		
		string result1, result2, result3,result4, result5,result6,result7;
		
		result1 = "-";
		result2 = "-";
		result3 = "-";
		result4 = "-";
		result5 = "-";
		result6 = "-";
		result7 = "-";
		
		
		string message_text ;
		
		message_text = "Choose the level:";
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 means no recorded time and is shown
		// as "-"; a stored 37, for example, shows as "37s".
		if (PlayerPrefs.GetInt ("timeLeft1") == 0) {
			
			
		} else {
			
			result1 = "" + PlayerPrefs.GetInt ("timeLeft1") + "s";
		}
		
		
		if (PlayerPrefs.GetInt ("timeLeft2") == 0) {
			
			
		} else {
			
			result2 = "" + PlayerPrefs.GetInt ("timeLeft2") + "s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft3") == 0) {
			
			
		} else {
			
			result3 = "" + PlayerPrefs.GetInt ("timeLeft3") + "s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft4") == 0) {
			
			
		} else {
			
			result4 = "" + PlayerPrefs.GetInt ("timeLeft4") + "s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft5") == 0) {
			
			
		} else {
			
			result5 = "" + PlayerPrefs.GetInt ("timeLeft5") + "s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft6") == 0) {
			
			
		} else {
			
			result6 = "" + PlayerPrefs.GetInt ("timeLeft6") + "s";
		}
		
		if (PlayerPrefs.GetInt ("timeLeft7") == 0) {
			
			
		} else {
			
			result7 = "" + PlayerPrefs.GetInt ("timeLeft7") + "s";
		}
		
		
		
		GUIStyle style;
		
		style = new GUIStyle (GUI.skin.button);
		style.fontSize = scale_widht(36);

		
		Font f = (Font)Resources.Load ("Fonts/comic", typeof(Font));
		
		style.font = f;
		
		style.normal.textColor = Color.green;
		style.hover.textColor = Color.green;
		
		style.alignment = TextAnchor.UpperCenter;	
		
		style.fontSize = scale_widht(55);
		
		
		// While a load is pending the heading reads "Loading..." in red.
		if (menu2_3) {			
			message_text="Loading...";
			
			style.normal.textColor = Color.red;
			style.hover.textColor = Color.red;	
			
		} 
		
		
		GUI.Box (new Rect (0, scale_height(10), Screen.width, Screen.height), string.Empty, style);
		
		GUI.Box (new Rect (0, scale_height(10), Screen.width, Screen.height), string.Empty, style);
		
		GUI.Box (new Rect (0, scale_height(10), Screen.width, Screen.height), string.Empty, style);	
		
		GUI.Box (new Rect (0, scale_height(10), Screen.width, Screen.height), string.Empty, style);
		
		GUI.Box (new Rect (0, scale_height(10), Screen.width, Screen.height), string.Empty, style);
		
		GUI.Box (new Rect (0, scale_height(10), Screen.width, Screen.height), string.Empty, style);
		
		GUI.Box (new Rect (0, scale_height(10), Screen.width, Screen.height), message_text, style);	
		
		style.fontSize = scale_widht(36);
		
		style.normal.textColor = Color.white;
		style.hover.textColor = Color.white;	
		
		// GUI.backgroundColor is global GUI state: it stays yellow for the buttons below until it
		// is set to red for the best-time boxes.
		GUI.backgroundColor=Color.yellow;
		
		if (page_number == 1) {
			
			
			
			
			
			// If the target scene is already loaded, only the ApplicationModel flags are cleared.
			// Otherwise time is restored before loading, because a paused or finished level leaves
			// Time.timeScale at 0.
			if (GUI.Button (new Rect (0, scale_height(90), Screen.width / 3 - 10, Screen.height), new GUIContent (string.Empty, scr_1, "hint"))) {
				
				
				if (Application.loadedLevelName == "secondScene") {
					ApplicationModel.menu_3  = false;
					ApplicationModel.load = false;
				} else {	
					ApplicationModel.menu_3  = false;
					menu2_3 = true;
					Time.timeScale = 1;
					Application.LoadLevel ("secondScene");
				}
				
				
				
				
				
			}
			
			if (GUI.Button (new Rect (( Screen.width / 3 + scale_widht(5)) , scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent (string.Empty, scr_2, "hint"))) {
				
				
				if (Application.loadedLevelName == "unitycar222") {
					ApplicationModel.menu_3  = false;
					ApplicationModel.load = false;
				} else {					
					menu2_3 = true;
					Time.timeScale = 1;
					ApplicationModel.menu_3  = false;
					Application.LoadLevel ("unitycar222");
				}
				
				
			}
			
			if (GUI.Button (new Rect (( 2*Screen.width / 3 + scale_widht(5)), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent (string.Empty, scr_3, "hint"))) {
				
				
				if (Application.loadedLevelName == "third") {
					ApplicationModel.menu_3  = false;
					ApplicationModel.load = false;
				} else {					
					menu2_3 = true;
					Time.timeScale = 1;
					ApplicationModel.menu_3  = false;
					Application.LoadLevel ("third");
				}
				
				
			}
			
			GUI.Box (new Rect (0, scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Parallel parking", style);
			GUI.Box (new Rect (Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Reverse parking", style);
			GUI.Box (new Rect (2 * Screen.width / 3 +scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Truck parking", style);
			
			
			
			style.fontSize = scale_widht(26);
			
			style.normal.textColor = Color.white;
			style.hover.textColor = Color.white;	
			
			GUI.backgroundColor=Color.red;
			
			
			
			// On page 1 the first column shows the "timeLeft2" best and the second the "timeLeft1"
			// best; the third uses "timeLeft3".
			GUI.Box (new Rect (0, Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" +result2, style);	
			
			GUI.Box (new Rect (Screen.width / 3 +scale_widht(5) , Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n"+ result1, style);
			
			GUI.Box (new Rect (2 *Screen.width / 3 +  scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n"+ result3, style);
			
			free_mode2.fontSize = scale_widht(38);
			
			
		} else if (page_number == 2) {
			
			
			
			// Truck in City always loads its scene. The next two buttons load scene "5" or "6"
			// unless that scene is already running, in which case they reset it in place.
			if (GUI.Button (new Rect (0, scale_height(90), Screen.width / 3 - 10, Screen.height), new GUIContent (string.Empty, scr_4, "hint"))) {
				
				
				ApplicationModel.menu_3  = false;
				Time.timeScale = 1;
				menu2_3 = true;
				ApplicationModel.menu_level = 4;
				Application.LoadLevel ("truck_in_city");
				
				
			}
			
			if (GUI.Button (new Rect (( Screen.width / 3 + scale_widht(5)), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent (string.Empty, scr_6, "hint"))) {
				
				
				// When already in scene "5", this returns to the intro screen and clears the
				// outcome flags so that Update does not send the game straight back to the result
				// panel.
				if (five) {
					ApplicationModel.menu_level = 1;
					ApplicationModel.load = false;
					isDamaged = false;
					isWin = false;
					isTimeOver = false;
				} else {	
					ApplicationModel.menu_3  = false;
					Time.timeScale = 1;
					menu2_3 = true;
					ApplicationModel.menu_level = 4;
					Application.LoadLevel ("5");
				}
				
				
			}
			
			if (GUI.Button (new Rect (( 2*Screen.width / 3 +scale_widht(5)), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent (string.Empty, scr_5, "hint"))) {
				
				
				if (six) {
					ApplicationModel.menu_level = 1;
					ApplicationModel.load = false;
					isDamaged = false;
					isWin = false;
					isTimeOver = false;
				} else {	
					ApplicationModel.menu_3  = false;
					Time.timeScale = 1;
					menu2_3 = true;
					ApplicationModel.menu_level = 4;
					Application.LoadLevel ("6");
				}
				
				
			}
			
			
			GUI.Box (new Rect (0, scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Truck in City", style);
			GUI.Box (new Rect (Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Sport Car", style);
			GUI.Box (new Rect (2 * Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Turn & Park", style);
			
			
			style.fontSize = scale_widht(26);
			
			style.normal.textColor = Color.white;
			style.hover.textColor = Color.white;	
			
			GUI.backgroundColor=Color.red;
			
			
			
			GUI.Box (new Rect (0, Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" +result4, style);	
			
			GUI.Box (new Rect (Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" + result5, style);
			
			GUI.Box (new Rect (2 * Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n"+ result6, style);
			
		} else if (page_number == 3) {
			
			
			
			
			// All three page-3 buttons load the free_mode scene. They differ in the
			// ApplicationModel.free_or_not value stored first: 1, 2 or 0.
			if (GUI.Button (new Rect (0, scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent (string.Empty, scr_7, "hint"))) {
				
				
				ApplicationModel.menu_3  = false;
				menu2_3 = true;
				Time.timeScale = 1;
				ApplicationModel.free_or_not = 1;
				ApplicationModel.menu_level = 4;
				Application.LoadLevel ("free_mode");
				
				
			}		
			
			if (GUI.Button (new Rect ((Screen.width / 3 +scale_widht(5)), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent (string.Empty, scr_8, "hint"))) {
				
				
				ApplicationModel.menu_3  = false;
				menu2_3 = true;
				Time.timeScale = 1;
				
				ApplicationModel.free_or_not = 2;
				ApplicationModel.menu_level = 4;
				Application.LoadLevel ("free_mode");
				
				
			}		
			
			if (GUI.Button (new Rect (( 2*Screen.width / 3 +scale_widht(5)), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent (string.Empty, scr_Free_mode, "hint"))) {
				
				
				if (Application.loadedLevelName == "third") {
					ApplicationModel.menu_3  = false;
					ApplicationModel.load = false;
				} else {					
					menu2_3 = true;
					Time.timeScale = 1;
					
					ApplicationModel.menu_3  = false;
					ApplicationModel.free_or_not = 0;
					ApplicationModel.menu_level = 4;
					Application.LoadLevel ("free_mode");
				}
				
				
			}
			
			
			GUI.Box (new Rect (0, scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Drive&Park", style);
			GUI.Box (new Rect ((Screen.width / 3 + scale_widht(5)), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "NOT Parking", style);
			GUI.Box (new Rect (2 * Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Free mode", style);
			
			
			style.fontSize = scale_widht(26);
			
			style.normal.textColor = Color.white;
			style.hover.textColor = Color.white;	
			
			GUI.backgroundColor=Color.red;
			
			
			
			GUI.Box (new Rect (0, Screen.height / 1.25f, Screen.width / 3 - 10, scale_height(80)), "Your best:\n" + result7, style);	
			
			GUI.Box (new Rect (Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n-" , style);
			
			GUI.Box (new Rect (2 * Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\nAlways best!", style);
			
			free_mode2.fontSize = scale_widht(38);
			
		}



		// Pages 1 to 3 all use the same NEXT label and right-aligned x, so x stays 10 only if
		// page_number is outside that range.
		string next="";
		float x = 10;
		if (page_number == 1) {
			next="NEXT";
			
			x=Screen.width -scale_widht(220); 
		}
		if (page_number == 2) {
			next="NEXT";
			x=Screen.width -scale_widht(220); 
		}
		if (page_number == 3) {
			next="NEXT";
			x=Screen.width -scale_widht(220); 
		}
		
		
		
		
		
		free_mode2.fontSize = scale_widht(38);
		
		free_mode2.normal.textColor = Color.white;
		free_mode2.hover.textColor = Color.green;	
		
		// NEXT moves page 1 to 2 and page 2 to 3, and is not drawn on page 3.
		if(page_number != 3){
			
	
			
			if ( GUI.Button (new Rect (x, scale_height(10), scale_widht(220), scale_height(60)),next, free_mode2)) {//next page button
				
				
				if (page_number == 1) {
					
					page_number =2;
					
				}  else if (page_number == 2) {
					
					page_number =3;
					
				}  else if (page_number == 3) {
					
					page_number =1;
					
				}
				Debug.Log(""+page_number);
				
			}	


		}


		// BACK is drawn on pages 2 and 3 and steps one page down.
		if (page_number == 2 || page_number==3) {




			
			if ( GUI.Button (new Rect (0, scale_height(10), scale_widht(220), scale_height(60)),"BACK", free_mode2)) {
				
				
				if (page_number == 2) {
					
					page_number =1;
					
				}  else if (page_number == 3) {
					
					page_number =2;
					
				}  
				Debug.Log(""+page_number);
				
			}	

		}
		
		
		
		
		
	}

	/// <summary>
	/// Spawns one extra car. It loads the "Mini Cooper" resource, swaps its body for one of seven
	/// random bodies with wheels placed to fit, positions it according to line, and wires up its
	/// MouseCarController, Drivetrain, CarDynamics and SoundController.
	/// </summary>
	void create_car(int line ){
		// Random.Range with int arguments excludes the upper bound, so body is 1 to 7; exactly one
		// branch below runs, and new_body is never left null.
		int body = UnityEngine.Random.Range (1, 8);
		
		Vector3 a = new Vector3 (229.9f, 1f, -242.8f);
		
		
		mini = (GameObject)Instantiate (Resources.Load ("Mini Cooper"));
		// Destroy only takes effect at the end of the frame, so the old body is still present
		// while the new one is attached below.
		Destroy (mini.transform.FindChild ("body").gameObject);
		
		GameObject wheel_front_left,wheel_front_right,wheel_rear_right,wheel_rear_left;
		GameObject new_body = null;
		
		// The wheels are found by name under "Wheels". FindChild returns null for a missing name,
		// and the .gameObject access then throws.
		GameObject wheelcolliders = mini.transform.FindChild ("Wheels").gameObject;
		
		
		wheel_front_left= wheelcolliders.transform.FindChild ("WheelFL").gameObject;
		wheel_front_right= wheelcolliders.transform.FindChild ("WheelFR").gameObject;
		wheel_rear_right= wheelcolliders.transform.FindChild ("WheelRR").gameObject;
		wheel_rear_left= wheelcolliders.transform.FindChild ("WheelRL").gameObject;
		
		
		
		
		// Each body branch scales the wheel parent to 1.2 and sets the four wheel positions and a
		// 0.4 radius to fit that body's size.
		if (body == 1) {
			
			new_body = (GameObject)Instantiate (Resources.Load ("SUV"));
			new_body.transform.parent = mini.transform;
			new_body.transform.localScale = new Vector3 (0.94f, 1, 1);
			
			new_body.transform.localPosition = new Vector3 (-0.03f, -0.9563f, -0.732f);
			wheelcolliders.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			wheel_rear_right.transform.localPosition = new Vector3 (0.74f, -0.27f, -1.681f);
			wheel_rear_left.transform.localPosition = new Vector3 (-0.849f, -0.27f, -1.681f);
			
			
			wheel_front_left.transform.localPosition = new Vector3 (-0.85f, -0.27f, 1.135f);
			wheel_front_right.transform.localPosition = new Vector3 (0.7f, -0.27f, 1.135f);
			
			wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
			
			
			wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
			
		}
		
		
		if (body == 2) {
			
			new_body = (GameObject)Instantiate (Resources.Load ("Taxi"));
			new_body.transform.localScale = new Vector3 (0.88f, 0.85f, 0.85f);
			new_body.transform.parent = mini.transform;
			
			new_body.transform.localPosition = new Vector3 (-0.025f, -0.863f, -0.482f);
			wheelcolliders.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			wheel_rear_right.transform.localPosition = new Vector3 (0.74f, -0.27f, -1.681f);
			wheel_rear_left.transform.localPosition = new Vector3 (-0.849f, -0.27f, -1.681f);
			
			
			wheel_front_left.transform.localPosition = new Vector3 (-0.85f, -0.27f, 1.135f);
			wheel_front_right.transform.localPosition = new Vector3 (0.7f, -0.27f, 1.135f);
			
			wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
			
			
			wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
			
		}
		
		
		
		if (body == 3) {
			
			new_body = (GameObject)Instantiate (Resources.Load ("Saloon"));
			new_body.transform.parent = mini.transform;
			
			new_body.transform.localScale = new Vector3 (0.76F, 0.96F, 0.83f);
			
			new_body.transform.localPosition = new Vector3 (-0.09f, -0.963F, -0.482f);
			wheelcolliders.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			wheel_rear_right.transform.localPosition = new Vector3 (0.73f, -0.27f, -1.761f);
			wheel_rear_left.transform.localPosition = new Vector3 (-0.849f, -0.27f, -1.751f);
			
			
			wheel_front_left.transform.localPosition = new Vector3 (-0.85f, -0.27f, 1.135f);
			wheel_front_right.transform.localPosition = new Vector3 (0.7f, -0.27f, 1.135f);
			
			wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
			
			
			wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
			
		}
		
		
		
		
		
		if (body == 4) {
			
			new_body = (GameObject)Instantiate (Resources.Load ("CopCar"));
			new_body.transform.parent = mini.transform;
			new_body.transform.localScale = new Vector3 (0.95f, 0.88f, 0.92f);
			
			new_body.transform.localPosition = new Vector3 (-0.098f, -0.803f, -1.202f);
			wheelcolliders.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			wheel_rear_right.transform.localPosition = new Vector3 (0.74f, -0.27f, -1.681f);
			wheel_rear_left.transform.localPosition = new Vector3 (-0.849f, -0.27f, -1.681f);
			
			
			wheel_front_left.transform.localPosition = new Vector3 (-0.85f, -0.27f, 1.135f);
			wheel_front_right.transform.localPosition = new Vector3 (0.7f, -0.27f, 1.135f);
			
			wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
			
			wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
			
			
		}
		
		
		
		if (body == 5) {
			
			new_body = (GameObject)Instantiate (Resources.Load ("Coupe"));
			new_body.transform.parent = mini.transform;
			new_body.transform.localScale = new Vector3 (0.88f, 0.88f, 0.88f);
			
			new_body.transform.localPosition = new Vector3 (-1.788f, -0.877f, -0.359f);
			wheelcolliders.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			wheel_rear_right.transform.localPosition = new Vector3 (0.74f, -0.27f, -1.681f);
			wheel_rear_left.transform.localPosition = new Vector3 (-0.849f, -0.27f, -1.681f);
			
			
			wheel_front_left.transform.localPosition = new Vector3 (-0.85f, -0.27f, 1.135f);
			wheel_front_right.transform.localPosition = new Vector3 (0.7f, -0.27f, 1.135f);
			
			wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
			
			
			wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
			
		}
		
		
		
		
		if (body == 6) {
			
			new_body = (GameObject)Instantiate (Resources.Load ("Pickup_Truck"));
			new_body.transform.parent = mini.transform;
			new_body.transform.localScale = new Vector3 (1f, 1f, 0.88f);
			
			new_body.transform.localPosition = new Vector3 (-0.09f, -0.02f, -0.45f);
			wheelcolliders.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			wheel_rear_right.transform.localPosition = new Vector3 (0.74f, -0.27f, -1.681f);
			wheel_rear_left.transform.localPosition = new Vector3 (-0.849f, -0.27f, -1.681f);
			
			
			wheel_front_left.transform.localPosition = new Vector3 (-0.85f, -0.27f, 1.135f);
			wheel_front_right.transform.localPosition = new Vector3 (0.7f, -0.27f, 1.135f);
			
			wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
			
			
			wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
			
		}
		
		// The limo also enlarges the "Collider" child and turns the body 90 degrees about Y, with
		// its wheels spread much further apart along Z to match its length.
		if (body == 7) {
			
			new_body = (GameObject)Instantiate (Resources.Load ("Limo"));
			
			GameObject collider = mini.transform.FindChild("Collider").gameObject;
			
			collider.transform.localScale = new Vector3(1.25F ,1.15f,2.07f);
			
			new_body.transform.parent = mini.transform;
			new_body.transform.localScale = new Vector3 (1, 1, 0.97f);
			
			new_body.transform.localPosition = new Vector3 (-0.18f, -1.03f, -0.44f);
			new_body.transform.localEulerAngles = new Vector3 (0, 90, 0);
			wheelcolliders.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
			wheel_rear_right.transform.localPosition = new Vector3 (0.6f, -0.29f, -3.118f);
			wheel_rear_left.transform.localPosition = new Vector3 (-0.939f, -0.29f, -3.123f);
			
			
			wheel_front_left.transform.localPosition = new Vector3 (-0.916f, -0.308f, 2.585f);
			wheel_front_right.transform.localPosition = new Vector3 (0.634f, -0.308f, 2.585f);
			
			wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
			
			
			wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
			wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
			
		}
		
		
		
		
		
		
		// Every other body gets zero local rotation; the limo keeps the 90-degree turn set in its
		// branch.
		if (body != 7) {
			
			new_body.transform.localEulerAngles = new Vector3 (0, 0, 0);
			
			
		}
		
		
		
		
		
		
		if (line == 1) {
			
			a = new Vector3 (244.9f, 1f, -242.8f);	
			mini.GetComponent<MouseCarController>().target_1 = target1;//position to end
			mini.GetComponent<MouseCarController>().line = 1; 
		}	
		
		if (line == 2) {
			
			a = new Vector3 (241.2f, 1f, -212.8f);	
			mini.GetComponent<MouseCarController>().target_1 = target2;//position to end
			mini.GetComponent<MouseCarController>().line = 2; 
		}
		
		if (line == 3) {			
			a = new Vector3 (237.1f, 1f, -242.8f);	
			mini.GetComponent<MouseCarController>().target_1 = target3;//position to end
			mini.GetComponent<MouseCarController>().line = 3; 
		}
		
		
		
		
		if (line == 4) {			
			a = new Vector3 (244.9f, 1f, -187.8f);		
			mini.GetComponent<MouseCarController>().target_1 = target1;//position to end	
			mini.GetComponent<MouseCarController>().line = 1; 
		}
		
		if (line == 5) {			
			a = new Vector3 (241.2f, 1f, -147.8f);
			mini.GetComponent<MouseCarController>().target_1 = target2;//position to end
			mini.GetComponent<MouseCarController>().line = 2; 
		}
		
		if (line == 6) {			
			a = new Vector3 (237.1f, 1f, -187.8f);
			mini.GetComponent<MouseCarController>().target_1 = target3;//position to end	
			mini.GetComponent<MouseCarController>().line = 3; 
		}
		
		
		
		
		if (line == 7) {			
			a = new Vector3 (244.9f, 1f, -142.8f);
			mini.GetComponent<MouseCarController>().target_1 = target1;//position to end	
			mini.GetComponent<MouseCarController>().line = 1; 
		}
		
		if (line == 8) {			
			a = new Vector3 (241.2f, 1f, -52.800003f);
			mini.GetComponent<MouseCarController>().target_1 = target2;//position to end	
			mini.GetComponent<MouseCarController>().line = 2; 
		}
		
		if (line == 9) {			
			a = new Vector3 (237.1f, 1f, -142.8f);
			mini.GetComponent<MouseCarController>().target_1 = target3;//position to end	
			mini.GetComponent<MouseCarController>().line = 3; 
		}
		
		
		
		
		if (line == 10) {			
			a = new Vector3 (244.9f, 1f, -87.8f);
			mini.GetComponent<MouseCarController>().target_1 = target1;//position to end	
			mini.GetComponent<MouseCarController>().line = 1; 
		}
		
		if (line == 11) {			
			a = new Vector3 (241.2f, 1f, -117.8f);
			mini.GetComponent<MouseCarController>().target_1 = target2;//position to end	
			mini.GetComponent<MouseCarController>().line = 2; 
		}
		
		if (line == 12) {			
			a = new Vector3 (237.1f, 1f, -87.8f);
			mini.GetComponent<MouseCarController>().target_1 = target3;//position to end
			mini.GetComponent<MouseCarController>().line = 3; 
		}
		

		
		mini.transform.eulerAngles = new Vector3 (0, 0, 0);
		mini.GetComponent<MouseCarController>().random_velocity = UnityEngine.Random.Range(15,32) ;
		if (line == 13) {			
			a = new Vector3 (217.27f, 1.3f, 2.89f);			
			mini.GetComponent<MouseCarController>().target_1 = target4;//position to end
			mini.GetComponent<MouseCarController>().line = 4; 
			mini.transform.eulerAngles = new Vector3 (0, 180, 0);
			mini.GetComponent<MouseCarController>().body_name = new_body.name;		
			mini.GetComponent<MouseCarController>().random_velocity = UnityEngine.Random.Range(15,22) ;
		}
		
		if (line == 14) {			
			a = new Vector3 (217.1f, 1f, -112f);			
			mini.GetComponent<MouseCarController>().target_1 = target4;//position to end
			mini.GetComponent<MouseCarController>().line = 4; 
			mini.transform.eulerAngles = new Vector3 (0, 180, 0);
			mini.GetComponent<MouseCarController>().body_name = new_body.name;			
			mini.GetComponent<MouseCarController>().random_velocity = UnityEngine.Random.Range(15,22) ;
		}
		
		mini.transform.position = (a);
		
		// Each spawned car's dashboard gets firtly as its menu and is then deactivated; Update
		// only toggles the DashBoard component under mc.
		mini.transform.FindChild("DashBoard").gameObject.GetComponent<DashBoard>().menu = firtly;
		mini.transform.FindChild("DashBoard").gameObject.SetActive(false);
		
		
		mini.GetComponent<Drivetrain>().firtly = firtly;	
		mini.GetComponent<Drivetrain>().light = firtly;	
		mini.GetComponent<MouseCarController>().mini = mc;
		mini.GetComponent<MouseCarController>().isComp = true;
		
		mini.transform.tag = "Car";
		
		mini.GetComponent<CarDynamics>().SetController("mouse");
		
		mini.GetComponent<SoundController>().engineThrottleVolume = 0.5f;		
		mini.GetComponent<SoundController>().engineNoThrottleVolume = 0.5f;
		
		mini.GetComponent<SoundController>().ABSTrigger = null;		
		mini.GetComponent<SoundController>().shiftTrigger = null;		
		
		mini.GetComponent<SoundController>().crashHiSpeed = null;		
		mini.GetComponent<SoundController>().crashLowSpeed = null;
		
		
	}

	/// <summary>
	/// Starts or restarts an attempt. It places mc at a fixed start pose with no motion and gear 2,
	/// resets the camera, the clock and the outcome and cube flags, sets menu_level 2 and time
	/// scale 1, and saves any staged best time.
	/// </summary>
	void inicialize(){
		appodeal_show.hide_banner = true;

		ad_showed = true;
		show_menu = false;
		
		mc.transform.position = new Vector3 (225.33f, 1.3f, -45.58f);
		mc.transform.eulerAngles = new Vector3 (0, 180, 0);
		// Moving a Rigidbody's transform keeps its velocity, so both velocities are zeroed;
		// otherwise a replay would begin with the old motion.
		mc.GetComponent<Rigidbody>().velocity = new Vector3 (0, 0, 0);
		mc.GetComponent<Rigidbody>().angularVelocity = new Vector3 (0, 0, 0);
		mc.GetComponent<Drivetrain>().velo = 0;
		mc.GetComponent<MobileCarController>().steeringWheelsteerAngle = 0;
		mc.GetComponent<Drivetrain>().gear  = 2;
		
		
		GetComponent<CarCamerasController>().i = 2;
		GetComponent<CarCamerasController>().change_view();
		
		cam_pos1 = true;
		
		timeLeft = 240;
		
		message = m0;
		
		ApplicationModel.menu_level = 2; 
		Time.timeScale = 1;
		isDamaged = false;
		
		isWin = false;
		
		isTimeOver = false;
		
		cube1 = false;
		
		cube2 = false;
		
		cube3 = false;
		
		cube4 = false;
		
		// Saving here as well means a staged best time is stored before a new win on Replay can
		// overwrite result_final.
		if(update_result){
			
			if(five){
				PlayerPrefs.SetInt("timeLeft5",result_final);
			}
			if(six){
				PlayerPrefs.SetInt("timeLeft6",result_final);
			}
			update_result = false;
		}
		
	}

	/// <summary>
	/// Draws the message bar at the top centre and the countdown box at the top left. While an
	/// important message still has display time, it is drawn larger and a third of the way down the
	/// screen; at 1 second or less it is marked done and remembered in message2.
	/// </summary>
	void Show_time(){
		
		GUIStyle s;
		
		
		s = new GUIStyle (GUI.skin.button);

		s.fontSize = scale_widht(36);
		
		Font f = (Font)Resources.Load ("Fonts/comic", typeof(Font));
		
		s.font = f;
		
		
		int w = scale_widht(420);
		float x = (Screen.width - w) / 2f;
		
		
		
		
		int h = scale_height(50);
		float y = 0;
		
		s = new GUIStyle (GUI.skin.button);
		
		s.fontSize = scale_widht(20);
		
		
		
		
		
		
		
		s.normal.textColor = Color.green;
		s.hover.textColor = Color.green;		
		
		if (color == "red") {
			s.normal.textColor = Color.red;
			s.hover.textColor = Color.red;
		}
		
		if (color == "green") {
			s.normal.textColor = Color.green;
			s.hover.textColor = Color.green;		
		}
		
		f = (Font)Resources.Load ("Fonts/comic", typeof(Font));
		
		s.font = f;
		
		s.fontSize = scale_widht(25);
		
		
		if (isImortantMessage && MessTime > 0) {
		if (message.Equals (message2)) {
			
		} else {
			
			s.fontSize = scale_widht(33);
			
			w = scale_widht(560);
			x = (Screen.width - w) / 2f;
			
			// y is a third of the free height: on a 730-high screen h is 50, so y is (730-50)/3,
			// about 226.7.
			y = (Screen.height - h) / 3f;
			
				// Once MessTime reaches 1 or less it is zeroed and the text is stored in message2,
				// so the same text is not enlarged again while it remains the last one completed.
				if(MessTime <= 1){
					MessTime = 0;
					isImortantMessage = false;
					message2 = message;
				} 
		}
		
		
		
		
		}
		s.alignment = TextAnchor.UpperCenter;
		
		// While an important message is active, the empty backing box is skipped and only the
		// message box below is drawn.
		if (!isImortantMessage) {
			
			
			GUI.Box (new Rect (x, y, w, h), string.Empty, s);
			
			
		}
		
		GUI.Box (new Rect (x, y, w, h), message, s);
		
		
		s.normal.textColor = Color.red;
		s.hover.textColor = Color.red;	
		
		s.fontSize = scale_widht(30);
		
		
		x = (Screen.width - w) / 2f;
		
		w = scale_widht(200);
		
		x = (Screen.width - w) / 2f;
		
		GUI.Box (new Rect (scale_widht(90), scale_height(5), w, scale_height(50)), string.Empty, s);
		
		
		// Mathf.RoundToInt shows whole seconds; for example, 123.4 left shows "Left:123 s".
		GUI.Box (new Rect (scale_widht(90), scale_height(5),  w, scale_height(50)), "Left:" + Mathf.RoundToInt(timeLeft) + " s", s);
		
		
		
		// Between 10 and 11 seconds left, the warning is posted on every GUI pass, so its 3-second
		// display time keeps restarting until the clock passes 10.
		if (timeLeft < 11 && timeLeft > 10) {
			
			
			message = "less than 10s left";
			isImortantMessage = true;
			MessTime = 3;
			color="red";
		}
		
		
		
	}
	/// <summary>
	/// Draws the centred panel used both for the pause menu (menu_level 2) and for the result panel
	/// (menu_level 3). On a win in scene "5" or "6" it compares the elapsed time with the stored
	/// best and stages a new best in result_final. Its buttons replay, move on, open the picker or
	/// quit, saving any staged time first.
	/// </summary>
	void show_win_lose_menu(){
		// The banner flag is raised on every pass; the panel buttons and inicialize raise
		// appodeal_show.hide_banner instead.
		appodeal_show.show_banner = true;

		// The interstitial is triggered only on the result panel, never while paused, and only
		// once, because ad_showed is cleared right after.
		if (ApplicationModel.menu_level == 3 && ad_showed) {
			
			
			ShowInterstitial();
			ad_showed = false;
		}	

		string new_message_text="";
		
		string replay_text = "Replay";
		
		GUIStyle btn_again_style;
		
		
		
		btn_again_style = new GUIStyle (GUI.skin.button);

		btn_again_style.fontSize = scale_widht(20);
		
		btn_again_style.normal.textColor = Color.green;
		btn_again_style.hover.textColor = Color.green;
		btn_again_style.alignment = TextAnchor.UpperCenter;
		
		new_message_text = "";
		int w = scale_widht(520);
		int h = scale_height(420);
		
		int add_y = scale_height(40);
		
		
		
		// The hint text is rewritten each time the panel is drawn in scene "5" or "6".
		if (five) {
			message = "Park between Yellow & RED car";
		}
		
		if (six) {
			message = "Park between Yellow & Orange car";
			
		}
		if (isWin) {
			
			btn_again_style.normal.textColor = Color.green;
			btn_again_style.hover.textColor = Color.green;
			
			
			
			
			
			// Elapsed time is GameTime minus timeLeft, rounded: 240 - 187.6 = 52.4 gives 52. A
			// stored 0 means no record, a stored 60 is beaten, and a stored 45 is kept. Time is
			// frozen, so each pass gives the same answer.
			if (five) {
				if (PlayerPrefs.GetInt ("timeLeft5") == 0) {
					
					new_message_text = "You have done it in " + Mathf.RoundToInt(GameTime - timeLeft) + "s";
					
					result_final =Mathf.RoundToInt(GameTime - timeLeft);
					update_result = true;
					
				} else if (PlayerPrefs.GetInt ("timeLeft5") >
				           Mathf.RoundToInt(GameTime - timeLeft)) {
					new_message_text = "You have done it faster! \n Your new time is " + 
						Mathf.RoundToInt (GameTime - timeLeft) + "s";
					
					update_result = true;
					
					result_final = Mathf.RoundToInt(GameTime - timeLeft);
					
					
				} else if (PlayerPrefs.GetInt ("timeLeft5") <=
				           Mathf.RoundToInt(GameTime - timeLeft)) {
					new_message_text = "You have done it in " + Mathf.RoundToInt (GameTime - timeLeft) + 
						"s\n Your best result is  " + PlayerPrefs.GetInt ("timeLeft5") + "s";
					
				}
				
			}
			

			// Same three cases as above, against the "timeLeft6" key.
			if (six) {
				if (PlayerPrefs.GetInt ("timeLeft6") == 0) {
					
					new_message_text = "You have done it in " + Mathf.RoundToInt(GameTime - timeLeft) + "s";
					
					result_final =Mathf.RoundToInt(GameTime - timeLeft);
					update_result = true;
					
				} else if (PlayerPrefs.GetInt ("timeLeft6") >
				           Mathf.RoundToInt(GameTime - timeLeft)) {
					new_message_text = "You have done it faster! \n Your new time is " + 
						Mathf.RoundToInt (GameTime - timeLeft) + "s";
					
					update_result = true;
					
					result_final = Mathf.RoundToInt(GameTime - timeLeft);
					
					
				} else if (PlayerPrefs.GetInt ("timeLeft6") <=
				           Mathf.RoundToInt(GameTime - timeLeft)) {
					new_message_text = "You have done it in " + Mathf.RoundToInt (GameTime - timeLeft) + 
						"s\n Your best result is  " + PlayerPrefs.GetInt ("timeLeft6") + "s";
					
				}
				
			}
			
			
			
			
			
			
			
		} 
		
		// The result panel is 500 by 320 scaled units, growing to 430 high on a win to fit three
		// buttons; the pause panel is 500 by 330.
		if (ApplicationModel.menu_level != 2) {
			w = scale_widht(500);
			h = scale_height(320);
		
		
			if (isWin == true) {
				
				w = scale_widht(500);
				
				h = scale_height(430);
				
			}
		} else {
			w = scale_widht(500);
			h = scale_height(330);
		}
		
		
		
		float x= (Screen.width - w)/2f;
		float y= (Screen.height - h)/2f;
		
		
		
		
		GUI.BeginGroup (new Rect (x, y, w, h));
		
		
		
		GUI.Box (new Rect (0, 0, w, h), string.Empty, btn_again_style);
		
		GUI.Box (new Rect (0, 0, w, h), string.Empty, btn_again_style);
		
		GUI.Box (new Rect (0, 0, w, h), string.Empty, btn_again_style);
		
		
		
		btn_again_style.fontSize = scale_widht(60);
		
		
		
		// The outcome texts are applied in order: if both flags are set, "Time is Over" replaces
		// "Car Damaged", and a pending load replaces either with "Loading...".
		if (ApplicationModel.menu_level != 2) {
			
			
			if (isDamaged) {
				
				btn_again_style.normal.textColor = Color.red;
				btn_again_style.hover.textColor = Color.red;
				
				new_message_text = "Car Damaged";
			}
			
			if (isTimeOver) {
				
				btn_again_style.normal.textColor = Color.red;
				btn_again_style.hover.textColor = Color.red;
				
				new_message_text = "Time is Over";
			}
			
			
			if (isWin == true) {
				
				btn_again_style.fontSize = scale_widht(40);
				
			}
			
			
			if (load == true) {
				
				new_message_text = "Loading...";
				
				
			}
			
			
			
			
			
			
			GUI.Box (new Rect (0, 0, w, h), new_message_text, btn_again_style);
			
			
			if (isWin == false) {
				
				
				
				btn_again_style.fontSize = scale_widht(60);
				
				btn_again_style.normal.textColor = Color.green;
				btn_again_style.hover.textColor = Color.white;	
				
				if (GUI.Button (new  Rect (scale_widht(10), scale_height(70) + add_y, w-scale_widht(20), scale_height(90)),"Replay", btn_again_style)) {
					
					AudioListener.volume = 1;
					AudioListener.pause = false;
					
					
					inicialize();
					
				}
				
				btn_again_style.fontSize = scale_widht(50);
				
				btn_again_style.normal.textColor = Color.white;
				btn_again_style.hover.textColor = Color.white;	
				
				
				// Other Levels picks the key by scene name rather than by five or six, which gives
				// the same key, since those flags come from the same names.
				if (GUI.Button (new  Rect (scale_widht(10), scale_height(180) + add_y, w-scale_widht(20), scale_height(80)), "Other Levels", btn_again_style)) {
					
					
					appodeal_show.hide_banner = true;
						
						Time.timeScale = 1;
						
						ApplicationModel.menu_level = 4;
					
					
					
					
					
					
					
					if(update_result){
						
						
						if (Application.loadedLevelName == "5") {
							PlayerPrefs.SetInt("timeLeft5",result_final);
						}
						if (Application.loadedLevelName == "6") {
							PlayerPrefs.SetInt("timeLeft6",result_final);
						}
						update_result = false;
					}
					
					
					
					
				}
				
				
				
				
				
			} else {
				
				
				btn_again_style.normal.textColor = Color.green;
				btn_again_style.hover.textColor = Color.white;	
				
				
				btn_again_style.alignment = TextAnchor.MiddleCenter;
				
				
				btn_again_style.fontSize = scale_widht(50);
				
				
				
				
				
				
				
				
				
				
				// Next Level saves any staged time, shows "Loading..." through load and menu2_3,
				// then loads scene "6" from "5", or the free_mode scene with free_or_not 1 from
				// "6".
				if (GUI.Button (new  Rect (scale_widht(10), scale_height(70) + add_y, w-scale_widht(20), scale_height(80)), "Next Level", btn_again_style)) {
					
					Time.timeScale = 1;
					ApplicationModel.menu_level = 1;
					
					if(update_result){
						
						
						if (Application.loadedLevelName == "5") {
							PlayerPrefs.SetInt("timeLeft5",result_final);
						}
						if (Application.loadedLevelName == "6") {
							PlayerPrefs.SetInt("timeLeft6",result_final);
						}
						update_result = false;
					}
					
					
					
					
					load = true;
					menu2_3 = true;
					
					ApplicationModel.menu_level = 4;
					
					
					
					
					
					if (Application.loadedLevelName == "5") {
						Application.LoadLevel("6");
					}
					if (Application.loadedLevelName == "6") {
						
						ApplicationModel.free_or_not = 1;
						Application.LoadLevel ("free_mode");
					}
					
					
					
					
				}
				
				
				btn_again_style.normal.textColor = Color.white;
				
				
				
				if (GUI.Button (new  Rect (scale_widht(10), scale_height(170) + add_y, w-scale_widht(20), scale_height(80)),"Replay", btn_again_style)) {
					
					
					appodeal_show.hide_banner = true;
					
					AudioListener.volume = 1;
					AudioListener.pause = false;
					
					
					inicialize();
					
				}
				
				
				
				
				
				
				
				
				
				
				
				
				if (GUI.Button (new  Rect (scale_widht(10), scale_height(270) + add_y, w-scale_widht(20), scale_height(80)),"Other levels", btn_again_style)) {
					
					appodeal_show.hide_banner = true;
					
					
					Time.timeScale = 1;
					
					ApplicationModel.menu_level = 4;
					
					
					
					if(update_result){
						
						
						if (Application.loadedLevelName == "5") {
							PlayerPrefs.SetInt("timeLeft5",result_final);
						}
						if (Application.loadedLevelName == "6") {
							PlayerPrefs.SetInt("timeLeft6",result_final);
						}
						update_result = false;
					}
					
					
					
					
					
				}
				
				
				
			}
			
			
			
			
		} else {
			
			
			
			btn_again_style.fontSize = scale_widht(65);
			
			// Resume only clears show_menu and restores audio and time; the car, clock and flags
			// carry on from where they were paused.
			if (GUI.Button (new  Rect (scale_widht(10),  0 + add_y, w-scale_widht(20), scale_height(90)), "Resume", btn_again_style)) {
				
				AudioListener.volume = 1;
				
				appodeal_show.hide_banner = true;
				
				AudioListener.pause = false;
				
				show_menu = false;
				
				Time.timeScale = 1;
				
				
				
			}
			
			
			
			btn_again_style.fontSize = scale_widht(50);
			
			btn_again_style.normal.textColor = Color.white;
			btn_again_style.hover.textColor = Color.white;	
			
			
			
			
			
			if (GUI.Button (new  Rect (scale_widht(10), scale_height(110) + add_y ,  w-scale_widht(20), scale_height(70)), "Other Levels", btn_again_style)) {
				

				appodeal_show.hide_banner = true;
					
				
				Time.timeScale = 1;
					
					ApplicationModel.menu_level = 4;
					
					
					
					if(update_result){
						
						
						if (Application.loadedLevelName == "5") {
							PlayerPrefs.SetInt("timeLeft5",result_final);
						}
						if (Application.loadedLevelName == "6") {
							PlayerPrefs.SetInt("timeLeft6",result_final);
						}
						update_result = false;
					}
					
					
					
					
					
					
				
				
				
			}
			
			
			
			// Exit is narrower than the other buttons: it starts 120 scaled units in from the left
			// and ends 100 short of the panel's right edge.
			if (GUI.Button (new  Rect (scale_widht(10) + scale_widht(110), scale_height(200) + add_y ,  w-scale_widht(220), scale_height(70)), "Exit", btn_again_style)) {
				
				
				appodeal_show.hide_banner = true;
					
				
				
				
				
				
				
				if(update_result){
					
					
					if (Application.loadedLevelName == "5") {
						PlayerPrefs.SetInt("timeLeft5",result_final);
					}
					if (Application.loadedLevelName == "6") {
						PlayerPrefs.SetInt("timeLeft6",result_final);
					}
					update_result = false;
				}
				
				Application.Quit ();
				
				
				
				
			}
			
			
			
			
			
		}
		

		btn_again_style.fontSize = scale_widht(50);
		btn_again_style.normal.textColor = Color.white;
		btn_again_style.hover.textColor = Color.white;	
		
		
		GUI.EndGroup ();	
		
	}


	/// <summary>
	/// Turns the cube flags into hints. While any flag is set, it hides light and text unless the
	/// car faces more than 110 degrees away, then chooses a message from m2 to m6 by which flags
	/// are set. Without check_reverse the angle is forced to 100, so the early return never
	/// happens.
	/// </summary>
	void check_position_car(){
		
		if (check_reverse == false) {
			angleBetween = 100;
		}
		
		if (cube1 || cube2 || cube3 || cube4) {			
			// Facing more than 110 degrees away returns before the flag patterns are checked; m1
			// is shown only in reverse mode, and light and text keep their previous state.
			if(angleBetween >110 ){
				
				if(check_reverse){
					message = m1;
					
					MessTime = 5;
					isImortantMessage = true;
				}
				return;
			
			}else {
				
				light.gameObject.SetActive (false);
				
				text.gameObject.SetActive (false);
			}
			
		} else {			
			light.gameObject.SetActive (true);			
			text.gameObject.SetActive (true);
		}
		
		
		
		
		
		// Flags 1 and 4 alone give m2 in red. Flags 2 and 3, 3 and 4, or 1 and 2 alone give m3, m4
		// or m5 in green for 3 seconds. Any three, or 2 and 4, or 1 and 3, give m6 with the
		// current MessTime. A single flag or all four match nothing and leave the message as it
		// is.
		if (cube1 && !cube2 && !cube3 && cube4) {
			
			message = m2;
			color="red";
			isImortantMessage = true;
			MessTime = 3;
		}
		if (!cube1 && cube2 && cube3 && !cube4) {

			message = m3;
			color="green";
			isImortantMessage = true;
			MessTime = 3;
		}
		if (!cube1 && !cube2 && cube3 && cube4) {

			message = m4;
			color="green";
			isImortantMessage = true;
			MessTime = 3;
		}
		if (cube1 && cube2 && !cube3 && !cube4) {

			message = m5;
			color="green";
			isImortantMessage = true;
			MessTime = 3;
		}
		if (!cube1 && cube2 && cube3 && cube4 || cube1 && !cube2 && cube3 && cube4 ||
		    cube1 && cube2 && !cube3 && cube4 || cube1 && cube2 && cube3 && !cube4 || 
		    !cube1 && cube2 && !cube3 && cube4 || cube1 && !cube2 && cube3 && !cube4) {
			message = m6;
			color="green";
			isImortantMessage = true;
			
		}
		
		
		
	}


	
	/// <summary>
	/// AudioListener volume and pause are global, so these helpers mute or restore all game audio;
	/// Update applies one of them every frame according to menu_level.
	/// </summary>
	void Turn_on_audio(){
		
		AudioListener.volume= 1;
		
		AudioListener.pause=false;
		
	}
	
	void Turn_off_audio(){
		
		AudioListener.volume= 0;
		
		AudioListener.pause=true;
		
	}

	/// <summary>
	/// Scales a width authored for a 1366-pixel-wide screen. Integer math truncates the result,
	/// e.g. 90 on a 1920-wide screen gives 1920*90/1366 = 126.
	/// </summary>
	int scale_widht(int input){
		return Screen.width*input/1366 ;
	}
	/// <summary>
	/// Same as scale_widht but for a 730-pixel-high reference: 90 on a 1080-high screen gives
	/// 1080*90/730 = 133 after truncation.
	/// </summary>
	int scale_height(int input){
		return Screen.height*input/730 ;
	}
}
