/*
 * Drives the car camera and the in-game menus. It sits on the same object as a CarCameras
 * component and mostly writes that component's public fields rather than moving a camera itself.
 * Awake caches CarCameras. Start picks a first camera mode from the loaded scene name, and
 * SetCamera applies a numbered mode, with field i remembering the last one. In the three scenes
 * named in scene1 to scene3, OnGUI draws either a three-page level picker or a start/resume panel.
 * Update reacts there to light2 and touches, and in any scene the C key cycles camera modes.
 */
using UnityEngine;


public class CarCamerasController : MonoBehaviour
{
	public GameObject activator;

	/// <summary>
	/// Filled by GetComponent in Awake and written by every SetCamera call, so SetCamera can only
	/// work after Awake has run on this object.
	/// </summary>
	CarCameras carCameras;

	/// <summary>
	/// Per-axis accumulators that FindMaxBoundingSize zeroes at the start of each call; they keep
	/// the last call's sums afterwards.
	/// </summary>
	private float sizex = 0;
	private float sizey = 0;
	private float sizez = 0;

	/// <summary>
	/// Padding added per axis in FindMaxBoundingSize before the largest axis is picked, so it
	/// lengthens follow-camera distances for camera indices 3 and 5.
	/// </summary>
	[HideInInspector]
	public float externalSizex = 0;
	[HideInInspector]
	public float externalSizey = 0;
	[HideInInspector]
	public float externalSizez = 0;

	/// <summary>
	/// Index of the last camera mode given to SetCamera; the C key and change_view step it forward
	/// from here.
	/// </summary>
	public int i = 0;
	int i2;
	/// <summary>
	/// i3 holds the camera index saved when the reverse view starts, and the index restored when it
	/// ends; i5 counts frames for the spotlight blink.
	/// </summary>
	int i3;
	int i5;

	/// <summary>
	/// reverse is set while light2 is inactive and arms a one-time switch to the rear camera;
	/// reverse2 records that the switch happened, so a restore is pending.
	/// </summary>
	bool reverse;
	bool reverse2;

	public GUITexture change;
	public GUITexture MENU;

	/// <summary>
	/// While this object is active, Update switches to camera index 4 and, in unitycar222, runs the
	/// spotlight blink.
	/// </summary>
	public GameObject light2 = null;
	/// <summary>
	/// Whatever the inspector sets here is replaced in Awake by the components of the objects named
	/// Spotlight1 to Spotlight6, in the three menu scenes.
	/// </summary>
	public Light LF1;
	public Light LF2;
	public Light LF3;
	public Light LF4;
	
	public Light LF5;
	public Light LF6;

	public GUIStyle free_mode;
	public GUIStyle free_mode2;

	
	
	/// <summary>
	/// Panel size and position in pixels; OnGUI recomputes them on every pass while guiB is true.
	/// </summary>
	public float buttonWidth;
	public float buttonHeight;
	public float buttonX = 0;
	public float buttonY = 0;

	public bool LightEnabled = false;
	/// <summary>
	/// While true and no level load is pending, OnGUI draws the start/resume panel. The panel
	/// button clears it, and a touch on MENU sets it again.
	/// </summary>
	public bool guiB;
	/// <summary>
	/// Must be assigned in the inspector for the menu scenes. Awake hides it, the panel button
	/// shows it, and Update only checks touches while it is active.
	/// </summary>
	public GameObject firtly = null;
	/// <summary>
	/// Update reads its active flag each frame: when inactive, carCameras.fixedLook is forced on
	/// and i4 is set to 1.
	/// </summary>
	public GameObject text = null;


	public bool camera_back = false;

	public Texture scr_1;
	public Texture scr_2;
	public Texture scr_3;
	public Texture scr_4;
	public Texture scr_5;
	public Texture scr_6;
	public Texture scr_7;
	public Texture scr_8;
	public Texture scr_Free_mode;
	public GameObject PlayerCamera;
	public Texture customImage;


	/// <summary>
	/// Current page of the level picker, 1 to 3; Start resets it to 1.
	/// </summary>
	int page_number;

	/// <summary>
	/// Set when a level button starts a load. It keeps the picker drawn with a red Loading...
	/// header and stops the start panel from drawing in the meantime.
	/// </summary>
	bool menu2_3 = false;

	private GUISkin guiSkin;
	Vector3 velocity;


	/// <summary>
	/// Scene name that gets special handling in Start, in SetCamera index 5 and in change_view.
	/// </summary>
	private string s_name = "truck_in_city";


	int timer;
	int i4;


	/// <summary>
	/// Chooses the panel button label, Resume or Accept challenge!. Update also checks it so a held
	/// touch on MENU only reopens the panel once.
	/// </summary>
	bool resume_text = false;
	/// <summary>
	/// When true, the panel banner shows Loading... at a font size of 38 instead of the task text
	/// at 40.
	/// </summary>
	bool load = false;
	int sizeLoad;



	/// <summary>
	/// The only scenes where Awake's setup, OnGUI and the light and touch logic in Update run.
	/// Awake assigns them too, because it compares against them before Start runs.
	/// </summary>
	string scene1;
	string scene2;
	string scene3;
	void Start() {
		// -1 is the value of SleepTimeout.NeverSleep, so the screen does not dim while the game
		// runs.
		Screen.sleepTimeout = -1;
		scene1 = "secondScene";
		scene2 = "unitycar222";
		scene3 = "third";


		page_number=1;
		menu2_3 = false;
		camera_back = false;
		guiB = true;
		resume_text = false;
		load = false;
		sizeLoad = 70;

		// Passing false keeps carCameras.mtarget and only applies the mode. Index 3 does nothing
		// beyond clearing flags if mtarget is null.
		if (Application.loadedLevelName == "unitycar222") {
		SetCamera(3,carCameras.mtarget,false);
			
		}
				if (Application.loadedLevelName == "secondScene") {
					SetCamera(3,carCameras.mtarget,false);
					
				}
				if (Application.loadedLevelName == "third") {
					SetCamera(2,carCameras.mtarget,false);
					
				}
		// AudioListener.pause is global and survives a scene load, so these scenes clear it at
		// start.
		if (Application.loadedLevelName == "free_mode") {
			SetCamera(3,carCameras.mtarget,false);
			AudioListener.pause = false;
						
		}	
		if (Application.loadedLevelName == s_name) {
				SetCamera(2,carCameras.mtarget,false);
				i = 2;
			AudioListener.pause = false;
					
				}	
		// Here i is set without calling SetCamera, so CarCameras keeps its own settings until the
		// view is next changed.
		if (Application.loadedLevelName == "5") {

			i = 2;
			AudioListener.pause = false;
			
		}
		if (Application.loadedLevelName == "6") {
			
			i = 2;
			AudioListener.pause = false;
			
		}
	}
	
	
	/// <summary>
	/// The Find calls need objects named Spotlight1 to Spotlight6 in these scenes; Find returns
	/// null otherwise and the following GetComponent call throws.
	/// </summary>
	void Awake () 
	{	
		scene1 = "secondScene";
		scene2 = "unitycar222";
		scene3 = "third";
		carCameras = GetComponent<CarCameras>();
		
		if (Application.loadedLevelName == scene1 || Application.loadedLevelName == scene2 || Application.loadedLevelName == scene3) {
		i4 = 0;
		light2.SetActive(false);
		firtly.SetActive(false);
		LF1 = GameObject.Find("Spotlight1").GetComponent<Light>();
		LF2 = GameObject.Find("Spotlight2").GetComponent<Light>();

		LF4 = GameObject.Find("Spotlight4").GetComponent<Light>();
		LF3 = GameObject.Find("Spotlight3").GetComponent<Light>();
		LF5 = GameObject.Find("Spotlight5").GetComponent<Light>();
		LF6 = GameObject.Find("Spotlight6").GetComponent<Light>();
		// On a 1366x730 screen this gives a 500x220 area at x 433 and y (730-220)/1.1, about
		// 463.6.
		buttonWidth = scale_widht (500);
		buttonHeight = scale_height (220);
		buttonX = (Screen.width - buttonWidth) / 2;
		buttonY =(Screen.height - buttonHeight) / 1.1f;}
	}
	
	/// <summary>
	/// Sums the bounds sizes of the colliders per axis, skipping those on the Wheel layer and those
	/// carrying a FuelTank, then adds the padding and returns the largest axis. Sizes are added,
	/// not merged, so overlapping colliders count twice. Example: colliders of size (2,1,4) and
	/// (2,1,1) with no padding sum to (4,2,5) and return 5. An empty array returns the largest
	/// padding value.
	/// </summary>
	float FindMaxBoundingSize(Collider[] colliders)
	{
		sizex = 0;
		sizey = 0;
		sizez = 0;
		if(colliders.Length != 0)
		{
			foreach (Collider col in colliders)
			{
				//Make sure to ignore wheels
				if(col.gameObject.layer != LayerMask.NameToLayer("Wheel") && col.transform.GetComponent<FuelTank>() == null)
				{
					sizex += col.bounds.size.x;
					sizey += col.bounds.size.y;
					sizez += col.bounds.size.z;
				}
			}
		}
		
		return Mathf.Max(sizex + externalSizex, sizey + externalSizey, sizez + externalSizez);
	}

	int scale_widht (int input)
	{
		// Screen.width*input is integer math, so the result is truncated: on a 1000 pixel wide
		// screen scale_widht(10) gives 7, not 7.32. Inputs are in pixels of a 1366x730 reference
		// layout.
		return Screen.width*input/1366;
	}
	
	
	/// <summary>
	/// Same truncating integer scaling against a reference height of 730; on a 1080-pixel screen
	/// scale_height(80) gives 86400/730 = 118.
	/// </summary>
	int scale_height (int input)
	{
		return Screen.height*input/730;
	}

	

	/// <summary>
	/// Only draws in the three menu scenes. The level picker wins while ApplicationModel.menu_3 or
	/// menu2_3 is set; otherwise the start panel draws if guiB is true. Unity can call OnGUI
	/// several times per frame, so everything here, including the font load, is repeated on each
	/// call.
	/// </summary>
	void OnGUI ()  
	{
		if (Application.loadedLevelName == scene1 || Application.loadedLevelName == scene2 || Application.loadedLevelName == scene3) {
		GUI.backgroundColor = Color.black;
		if (ApplicationModel.menu_3 || menu2_3) {


			string result1 = "-";
			string result2 = "-";
			string result3 = "-";

					string result4 = "-";
					string result5 = "-";
					string result6 = "-";
					string result7 = "-";


			string message_text = "Choose the level:";

					// PlayerPrefs.GetInt returns 0 for a missing key, so a level with no stored
					// time shows "-". Page one shows the timeLeft2, timeLeft1 and timeLeft3 keys,
					// page two keys 4 to 6, and page three key 7 in its first column.
					if (PlayerPrefs.GetInt ("timeLeft1") != 0) {
						result1 = PlayerPrefs.GetInt ("timeLeft1") + "s";
					}

					if (PlayerPrefs.GetInt ("timeLeft2") != 0) {
						result2 = PlayerPrefs.GetInt ("timeLeft2") + "s";
					}
			if (PlayerPrefs.GetInt ("timeLeft3") != 0) {
				result3 = PlayerPrefs.GetInt ("timeLeft3") + "s";
			}
					if (PlayerPrefs.GetInt ("timeLeft4") != 0) {
						result4 = PlayerPrefs.GetInt ("timeLeft4") + "s";
					}
					if (PlayerPrefs.GetInt ("timeLeft5") != 0) {
						result5 = PlayerPrefs.GetInt ("timeLeft5") + "s";
					}
					if (PlayerPrefs.GetInt ("timeLeft6") != 0) {
						result6 = PlayerPrefs.GetInt ("timeLeft6") + "s";
					}
					if (PlayerPrefs.GetInt ("timeLeft7") != 0) {
						result7 = PlayerPrefs.GetInt ("timeLeft7") + "s";
					}


			// A new style each pass, copied from the skin button; its font size and colours are
			// changed between draws below, so the order of these assignments matters.
			GUIStyle first_button = new GUIStyle (GUI.skin.button);
			first_button.fontSize = scale_widht (36);

			Font myFont = (Font)Resources.Load ("Fonts/comic", typeof(Font));
			first_button.font = myFont;

			first_button.normal.textColor = Color.green;
			first_button.hover.textColor = Color.green;


			first_button.alignment = TextAnchor.UpperCenter;
			first_button.fontSize = scale_widht (50);
			if (menu2_3) {
				message_text = "Loading...";
				first_button.normal.textColor = Color.red;
				first_button.hover.textColor = Color.red;

			}





			// Identical boxes drawn on the same rectangle stack their backgrounds; only the last
			// one carries the header text.
			GUI.Box (new Rect (0, scale_widht (10), Screen.width, Screen.height), string.Empty, first_button);

			GUI.Box (new Rect (0, scale_widht (10), Screen.width, Screen.height), string.Empty, first_button);
			GUI.Box (new Rect (0, scale_widht (10), Screen.width, Screen.height), string.Empty, first_button);
			GUI.Box (new Rect (0, scale_widht (10), Screen.width, Screen.height), string.Empty, first_button);
			GUI.Box (new Rect (0, scale_widht (10), Screen.width, Screen.height), string.Empty, first_button);
			GUI.Box (new Rect (0, scale_widht (10), Screen.width, Screen.height), string.Empty, first_button);
			GUI.Box (new Rect (0, scale_widht (10), Screen.width, Screen.height), message_text, first_button);

			first_button.fontSize = scale_widht (36);

			first_button.normal.textColor = Color.white;
			first_button.hover.textColor = Color.white;

			GUI.backgroundColor = Color.yellow;

			// Each page shows three image buttons filling the screen height in columns of
			// Screen.width/3 minus 10 scaled pixels. The title and best-time boxes are drawn
			// afterwards so they sit on top. At 1366 wide the columns start at x 0, 460 and 915
			// and are 445 wide.
			if (page_number == 1) {
					
					// If this level is already loaded, the button only closes the picker.
					// Otherwise it shows Loading..., sets the global timeScale to 1 so the next
					// scene does not start with a changed scale, and loads the level.
					if (GUI.Button (new Rect (0, scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_1, "hint"))) {
						if (Application.loadedLevelName == "secondScene") {
							ApplicationModel.menu_3 = false;
							ApplicationModel.load = false;
						} else {
								ApplicationModel.menu_3 = false;
								menu2_3 = true;
								Time.timeScale = 1f;
							Application.LoadLevel("secondScene");
						}
					}
				if (GUI.Button (new Rect (Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_2, "hint"))) {
					if (Application.loadedLevelName == "unitycar222") {
						ApplicationModel.menu_3 = false;
						ApplicationModel.load = false;
						} else {
							menu2_3 = true;
							Time.timeScale = 1f;
							ApplicationModel.menu_3 = false;
							Application.LoadLevel("unitycar222");
						}
					}

					if (GUI.Button (new Rect (2 * Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_3, "hint"))) {
						if (Application.loadedLevelName == "third") {
							ApplicationModel.menu_3 = false;
							ApplicationModel.load = false;
						} else {
							menu2_3 = true;
							Time.timeScale = 1f;
							ApplicationModel.menu_3 = false;
							Application.LoadLevel("third");
						}
					}



					GUI.Box (new Rect (0, scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)),  "Parallel parking", first_button);
					GUI.Box (new Rect (Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)),   "Reverse parking", first_button);
					GUI.Box (new Rect (2 * Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)),   "Truck parking", first_button);

					first_button.fontSize = scale_widht (26);
					first_button.normal.textColor = Color.white;
					first_button.hover.textColor = Color.white;
					GUI.backgroundColor = Color.red;
					GUI.Box (new Rect (0, Screen.height / 1.25f, Screen.width / 3 - 10, scale_height (80)),  "Your best:\n"+result2, first_button);
					GUI.Box (new Rect (Screen.width / 3 + scale_widht (5), Screen.height / 1.25f, Screen.width / 3 - scale_widht (10), scale_height (80)),  "Your best:\n"+result1, first_button);
					GUI.Box (new Rect (2*Screen.width/3 + scale_widht (5), Screen.height / 1.25f, Screen.width / 3 - scale_widht (10), scale_height (80)),  "Your best:\n"+result3, first_button);
					free_mode2.fontSize = scale_widht (38);
			}
				else if (page_number == 2) {

					
					if (GUI.Button (new Rect (0, scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_4, "hint"))) {
						ApplicationModel.menu_3 = false;
						Time.timeScale = 1f;
						menu2_3 = true;
						Application.LoadLevel("truck_in_city");
					}
					
					// Unlike its neighbours, this button sets ApplicationModel.menu_level to 1 and
					// leaves ApplicationModel.menu_3 unchanged before loading scene 5.
					if (GUI.Button (new Rect (Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_6, "hint"))) {
						ApplicationModel.menu_level=1;
						Time.timeScale = 1f;
						menu2_3 = true;
						Application.LoadLevel("5");
					}
					
					if (GUI.Button (new Rect (2 * Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_5, "hint"))) {
						ApplicationModel.menu_3 = false;
						Time.timeScale = 1f;
						menu2_3 = true;
						Application.LoadLevel("6");
					}	
					GUI.Box (new Rect (0, scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)),  "Truck in City", first_button);
					GUI.Box (new Rect (Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)),   "Sport Car", first_button);
					GUI.Box (new Rect (2 * Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)),   "Turn & Park", first_button);

					first_button.fontSize = scale_widht (26);
					first_button.normal.textColor = Color.white;
					first_button.hover.textColor = Color.green;
					GUI.backgroundColor = Color.red;
					GUI.Box (new Rect (0, Screen.height / 1.25f, Screen.width / 3 - scale_widht (10), scale_height (80)),  "Your best:\n"+result4, first_button);
					GUI.Box (new Rect (Screen.width / 3 + scale_widht (5), Screen.height / 1.25f, Screen.width / 3 - scale_widht (10), scale_height (80)),  "Your best:\n"+result5, first_button);
					GUI.Box (new Rect (2*Screen.width/3 + scale_widht (5), Screen.height / 1.25f, Screen.width / 3 - scale_widht (10), scale_height (80)),  "Your best:\n"+result6, first_button);
				}
				else if (page_number == 3) {

					
					// All three page-three buttons load free_mode; ApplicationModel.free_or_not is
					// set to 1, 2 or 0 to tell the loaded scene which variant was picked.
					if (GUI.Button (new Rect (0, scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_7, "hint"))) {
						ApplicationModel.menu_3 = false;
						menu2_3 = true;
						Time.timeScale = 1f;
						ApplicationModel.free_or_not=1;
						Application.LoadLevel("free_mode");
					}
					
					if (GUI.Button (new Rect (Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_8, "hint"))) {
						ApplicationModel.menu_3 = false;
						menu2_3 = true;
						Time.timeScale = 1f;
						ApplicationModel.free_or_not=2;
						Application.LoadLevel("free_mode");
					}
					
					if (GUI.Button (new Rect (2 * Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), Screen.height), new GUIContent (string.Empty, scr_Free_mode, "hint"))) {
						menu2_3 = true;
						Time.timeScale = 1f;
						ApplicationModel.menu_3 = false;
						ApplicationModel.free_or_not=0;
						Application.LoadLevel("free_mode");
					}	

					GUI.Box (new Rect (0, scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)), "Drive&Park", first_button);
					GUI.Box (new Rect (Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)), "NOT Parking", first_button);
					GUI.Box (new Rect (2 * Screen.width / 3 + scale_widht (5), scale_height (80), Screen.width / 3 - scale_widht (10), scale_height (60)), "Free mode", first_button);

					first_button.fontSize = scale_widht (26);
					first_button.normal.textColor = Color.white;
					first_button.hover.textColor = Color.white;
					GUI.backgroundColor = Color.red;
					GUI.Box (new Rect (0, Screen.height / 1.25f, Screen.width / 3 - 10, scale_height (80)), "Your best:\n"+result7, first_button);
					GUI.Box (new Rect (Screen.width / 3 + scale_widht (5), Screen.height / 1.25f, Screen.width / 3 - scale_widht (10), scale_height (80)), "Your best:\n-", first_button);
					GUI.Box (new Rect (2 * Screen.width / 3 + scale_widht (5), Screen.height / 1.25f, Screen.width / 3 - scale_widht (10), scale_height (80)), "Your best:\n Always best!", first_button);
					free_mode2.fontSize = scale_widht (38);
				}
				// Every page sets the same label and the right-edge position; at 1366 wide, x is
				// 1366-220 = 1146.
				string next = string.Empty;
				float x = 10;
				if (page_number == 1) {
					next = "NEXT";
					x = Screen.width - scale_widht (220);
				}
				if (page_number == 2) {
					next = "NEXT";
					x = Screen.width - scale_widht (220);

				}
				if (page_number == 3) {
					next = "NEXT";
					x = Screen.width - scale_widht (220);
				}








				free_mode2.fontSize = scale_widht (38);
				free_mode2.normal.textColor = Color.white;
				free_mode2.hover.textColor = Color.green;

				
				// NEXT only appears on pages 1 and 2 and moves forward one page; BACK below
				// appears on pages 2 and 3 and moves back one.
				if (page_number != 3) {
					if (GUI.Button (new Rect (x, scale_height (10), scale_widht (220), scale_height (60)),  next, free_mode2)) {
						if (page_number == 1) {
							page_number = 2;
						}
						else if (page_number == 2) {
							page_number = 3;
						} else if (page_number == 3) {
							page_number = 1;
						}
					 Debug.Log(""+page_number);
				}
				}


				if (page_number == 2 || page_number == 3) {
					
					if (GUI.Button (new Rect (0, scale_height (10), scale_widht (220), scale_height (60)),  "BACK", free_mode2)) {
					
							if (page_number == 2) {
								page_number = 1;
							} else if (page_number == 3) {
								page_number = 2;
						}
						Debug.Log(""+page_number);
						}
					}
					
					





				
				
			
		} else if (!menu2_3) {





			// Start/resume panel, drawn only while no level load is pending and guiB is true. It
			// uses two groups: a top one for the task banner and a bottom one for the three
			// buttons.
			GUIStyle first_button = new GUIStyle (GUI.skin.button);
			first_button.fontSize = scale_widht (36);

			Font myFont = (Font)Resources.Load ("Fonts/comic", typeof(Font));
			first_button.font = myFont;

			first_button.normal.textColor = Color.green;
			first_button.hover.textColor = Color.green;


			first_button.alignment = TextAnchor.UpperCenter;

			if (guiB) {


				// At 1366x730 this is a 600x340 panel at x 383 with its bottom group at y 390,
				// flush with the bottom edge.
				buttonWidth = scale_widht (600);
				buttonHeight = scale_height (340);
				buttonX = (Screen.width - buttonWidth) / 2;
				buttonY =(Screen.height - buttonHeight) / 1f;

				string message = string.Empty;

				string task_text = string.Empty;
				string level_name = string.Empty;
				if (resume_text)
					message = "Resume";
				else {
						message = "Accept challenge!";
				}

				if (Application.loadedLevelName == "unitycar222") {
					task_text = "Reverse parking in minute";
					level_name = "Reverse parking";
				} 
				if (Application.loadedLevelName == "secondScene") {
					task_text = "Parallel parking in minute";
					level_name = "Parallel parking";
				}
				if (Application.loadedLevelName == "third") {
					task_text = "Reverse truck parking in 3 minute";
					level_name = "Truck parking";
				}
				// The banner group sits at y 0. Its three stacked boxes share one rectangle and
				// only the last carries text.
				GUI.BeginGroup (new Rect (buttonX, 0, buttonWidth, buttonHeight));

						if (load) {
							sizeLoad = scale_widht (38);
							task_text = "Loading...";
						} else {
							sizeLoad = scale_widht (40);
						}
						first_button.fontSize = sizeLoad;
						
						GUI.Box (new Rect (0, scale_height (5), buttonWidth, scale_height (70)), string.Empty, first_button);
						GUI.Box (new Rect (0, scale_height (5), buttonWidth, scale_height (70)), string.Empty, first_button);
						GUI.Box (new Rect (0, scale_height (5), buttonWidth, scale_height (70)), task_text, first_button);
						 
						first_button.normal.textColor = Color.green;
								first_button.hover.textColor = Color.green;

						first_button.fontSize = scale_widht (55);
				GUI.EndGroup ();
						// Each button is drawn over a box with the same rectangle and label, so
						// the box gives the background behind the button.
						GUI.BeginGroup (new Rect (buttonX, buttonY, buttonWidth, buttonHeight));

						GUI.Box (new Rect (scale_widht (10), scale_height (80), buttonWidth - scale_widht (20), scale_height (80)), message, first_button);
						// Accepting hides the panel, turns on carCameras.activator and shows
						// firtly. Clearing GUI.enabled makes the controls drawn after it in this
						// same pass inactive.
						if (GUI.Button (new Rect (scale_widht (10), scale_height (80), buttonWidth - scale_widht (20), scale_height (80)), message, first_button)) {
								guiB = false;
								carCameras.activator = true;
								firtly.SetActive (true);
								GUI.enabled = false; 
								resume_text = false;
						}

						first_button.normal.textColor = Color.white;
								first_button.hover.textColor = Color.white;
						GUI.Box (new Rect (scale_widht (10), scale_height (170), buttonWidth - scale_widht (20), scale_height (80)), string.Empty, first_button);

						// Setting ApplicationModel.menu_3 switches OnGUI to the level picker from
						// the next pass on, and Update pauses audio while it stays set.
						if (GUI.Button (new Rect (scale_widht (10), scale_height (170), buttonWidth - scale_widht (20), scale_height (80)), "Other Levels", first_button)) {
								ApplicationModel.menu_3 = true;
								firtly.SetActive (false);
						} 

				GUI.Box (new Rect (scale_widht (10), scale_height (260), buttonWidth - scale_widht (20), scale_height (80)), "Exit", first_button);

						// Application.Quit has no effect when running inside the Unity editor.
						if (GUI.Button (new Rect (scale_widht (10), scale_height (260), buttonWidth - scale_widht (20), scale_height (80)), "Exit", first_button)) {
								Application.Quit ();
						} 
				GUI.EndGroup();
		}
		
		
		
		}
		}
	}
	
	
	
	/// <summary>
	/// Always stores index in i, replaces mtarget only when newTarget is true, and clears the
	/// damping, orbit and driver-view flags before the branch for the index runs. Index 0 sets
	/// fixedLook; 1 switches to FixedTo on the current target; 2 and 4 attach to named child points
	/// of mtarget; 3 and 5 configure a follow camera; 6 orbits; 7 uses the Map mode. Any other
	/// index only clears the flags.
	/// </summary>
	public void SetCamera(int index, Transform target, bool newTarget)
	{
		
		i = index;
		if (newTarget)
			carCameras.mtarget = target;
		
		
		carCameras.dampFixedCamera = false;
		carCameras.mouseOrbitFixedCamera = false;
		carCameras.driverView = false;
		
		if (index == 0 && target != null)
		{
			carCameras.fixedLook = true;
		}
		else if (index == 1)
		{
			carCameras.mycamera = CarCameras.Cameras.FixedTo;
		}
		else if (index == 2)
		{
			// The last child whose tag or name matches wins, because the loop keeps overwriting.
			// If none matches, the previous target stays. This branch reads mtarget directly and
			// ignores the target argument.
			foreach(Transform _t in carCameras.mtarget.gameObject.GetComponentsInChildren<Transform>())
			{
				if(_t.gameObject.tag == "Fixed_Camera_Driver_View" || _t.gameObject.name == "Fixed_Camera_Driver_View")
				{
					carCameras.target = _t;
				}
			}
			carCameras.distance = 0;
			carCameras.height = 0;
			carCameras.pitchAngle = 0;
			carCameras.yawAngle = 0;
			carCameras.dampFixedCamera = false;
			carCameras.mouseOrbitFixedCamera = true;
			carCameras.x = 0;
			carCameras.y = 0;
			carCameras.driverView = true;
			carCameras.mycamera = CarCameras.Cameras.FixedTo;
		}
		else if (index == 3 && target != null)
		{
			carCameras.mycamera = CarCameras.Cameras.SmoothLookAt;
			
			foreach(Transform _t in carCameras.mtarget.gameObject.GetComponentsInChildren<Transform>())
			{
				if(_t.gameObject.tag == "Fixed_Camera_1" || _t.gameObject.name == "Fixed_Camera_1")
				{
					carCameras.target = _t;
				}
			}
			carCameras.mycamera = CarCameras.Cameras.SmoothLookAt;
			carCameras.rotationDamping = 3;
			carCameras.heightDamping = 50;
			carCameras.target = target;
			Collider[] boundingColliders = target.gameObject.GetComponentsInChildren<Collider>();
			// Follow distance comes from the target's collider sizes, with a floor of 4. Height is
			// distance/2.5 and pitch is its negative. Example: a largest axis of 5 gives distance
			// 5, height 2 and pitch -2; a largest axis of 3 is raised to 4, giving height 1.6.
			carCameras.distance = FindMaxBoundingSize(boundingColliders);
			if(carCameras.distance < 4)
				carCameras.distance = 4;
			carCameras.height = carCameras.distance / 2.5f;
			carCameras.pitchAngle = -carCameras.height;
			
			carCameras.yawAngle = 0; 
		}
		else if (index == 4 && target != null)
		{
			carCameras.mycamera = CarCameras.Cameras.FixedTo;
			foreach(Transform _t in carCameras.mtarget.gameObject.GetComponentsInChildren<Transform>())
			{
				if(_t.gameObject.tag == "Fixed_Camera_2" || _t.gameObject.name == "Fixed_Camera_2")
				{
					carCameras.target = _t;
				}
			}
			carCameras.distance = 0;
			carCameras.height = 0;
			carCameras.pitchAngle = 0;
			carCameras.yawAngle = 0;
			carCameras.dampFixedCamera = false;
			carCameras.mouseOrbitFixedCamera = true;
			carCameras.x = 0;
			carCameras.y = 0;
			carCameras.driverView = true;
			carCameras.mycamera = CarCameras.Cameras.FixedTo;
		}
		else if (index == 5 && target != null)
		{
			carCameras.mycamera = CarCameras.Cameras.FixedTo;
			
			// In the s_name scene, index 5 attaches to the Fixed_Camera_1 child with a pitch of
			// 20. Elsewhere it becomes a side follow at yaw 90 with height distance/2, so a
			// distance of 6 gives height 3 and pitch -3.
			if(Application.loadedLevelName == s_name) {
				
				foreach(Transform _t in carCameras.mtarget.gameObject.GetComponentsInChildren<Transform>())
				{
					if(_t.gameObject.tag == "Fixed_Camera_1" || _t.gameObject.name == "Fixed_Camera_1")
					{
						carCameras.target = _t;
					}
				}
				carCameras.distance = 0;
				carCameras.height = 0;
				carCameras.pitchAngle = 20;
				
				
				
				carCameras.yawAngle = 0; 
				
			} else {
				carCameras.mycamera = CarCameras.Cameras.SmoothLookAt;
				carCameras.rotationDamping = 3;
				carCameras.heightDamping = 50;
				carCameras.target = target;
				Collider[] boundingColliders = target.gameObject.GetComponentsInChildren<Collider>();
				carCameras.distance = FindMaxBoundingSize(boundingColliders);
				if(carCameras.distance < 4)
					carCameras.distance = 4;
				carCameras.height = carCameras.distance / 2;
				carCameras.pitchAngle = -carCameras.height;
				
				carCameras.yawAngle = 90; 
			}
			
			
		}
		else if (index == 6 && target != null)
		{
			carCameras.mycamera = CarCameras.Cameras.MouseOrbit;
			carCameras.target = target;
			// An existing distance is kept only if it lies between distanceMin and distanceMax,
			// otherwise it is reset to 5. The orbit angles are seeded from the camera's current
			// rotation so the view does not jump.
			if(carCameras.distance < carCameras.distanceMin || carCameras.distance > carCameras.distanceMax)
				carCameras.distance = 5;
			carCameras.x = carCameras.myTransform.eulerAngles.y;
			carCameras.y = carCameras.myTransform.eulerAngles.x;
		}
		else if (index == 7 && target != null)
		{
			carCameras.mycamera = CarCameras.Cameras.Map;
			carCameras.target = target;
			carCameras.distance = 0;
			carCameras.height = 0;
			carCameras.pitchAngle = 0;
			carCameras.yawAngle = 0;
		}
	}
	
	
	
	void Update ()
	{		
		if (Application.loadedLevelName == scene1 || Application.loadedLevelName == scene2 || Application.loadedLevelName == scene3) {
		// ApplicationModel.isInit is a one-shot request: the scene's starting camera is applied
		// again and the flag is cleared.
		if(ApplicationModel.isInit) {
			
			if (Application.loadedLevelName == "unitycar222") {
				SetCamera(3, carCameras.mtarget, false);
			} 
			if (Application.loadedLevelName == "secondScene") {
				SetCamera(3, carCameras.mtarget, false);
			} 
			if (Application.loadedLevelName == "third") {
				SetCamera(2, carCameras.mtarget, false);
			} 
			
			ApplicationModel.isInit = false;
		}
		
		if (!text.active) {
			carCameras.fixedLook = true;
								i4 = 1;

		} else{
			carCameras.fixedLook = false;
		}
		
		if (ApplicationModel.menu_3) {
			AudioListener.pause=true;
		} else {
			AudioListener.pause=false;
		}

		// In unitycar222, LF5 and LF6 stay on while LF1 to LF4 blink on a 21-frame cycle. i5
		// counts up, the four lights are off from counts 10 to 20, come back on at 21, and the
		// counter resets to 0.
		if (light2.active) {
				if (Application.loadedLevelName == "unitycar222") {
					i5++;

					LF5.enabled = true;
					LF6.enabled = true;
					if (i5 >= 10) {
						LF1.enabled = false;
						LF2.enabled = false;
						LF3.enabled = false;
						LF4.enabled = false;
						if (i5 > 20) {
							LF1.enabled = true;
							LF2.enabled = true;
							LF3.enabled = true;
							LF4.enabled = true;
							i5 = 0;
						}
					}
				}
			
			// Runs once when light2 turns on: it saves the current index in i3 and switches to
			// camera 4 unless fixedLook is set. reverse2 then marks that a restore is needed.
			if (reverse) {
				i3 = i;
				Debug.Log("reversed cam");
				if (!carCameras.fixedLook) {SetCamera(4, carCameras.mtarget, false);	}
				LightEnabled = true;
				reverse = false; reverse2 = true;
				
			}
		} else {
			// When light2 is off, the saved camera is restored and all six lights are switched
			// off. If fixedLook is still set, reverse2 stays true and the restore is retried on
			// each frame until fixedLook clears.
			reverse = true;
			if (reverse2) { if (!carCameras.fixedLook) {
					
					SetCamera(i3, carCameras.mtarget, true); LF1.enabled = false;
					LF2.enabled = false;
					LF3.enabled = false;
					LF4.enabled = false;
					LF5.enabled = false;
					LF6.enabled = false;
					
					Debug.Log("not reversed cam"+i3);reverse2 = false; LightEnabled = true; }
			}
			
		}

		int count = Input.touchCount;

		// Touches only count while firtly is active. A touch that has not ended and lands on MENU
		// reopens the panel as Resume and hides firtly, which blocks further checks. The loop's
		// local i hides the field i.
		if (Input.touchCount > 0 && (firtly.active)) {
			for (int i = 0; i < count; i++) {
				Touch touch = Input.GetTouch (i);
						if (touch.phase != TouchPhase.Ended) {
								if ((MENU != null) && MENU.HitTest (touch.position)) {
							
					if(!resume_text)
					{
						guiB = true;
						resume_text = true;
						carCameras.activator = false;
						firtly.SetActive (false); 
					}
				}
						}
		}
				}

	}
		
		
		// The C key works in every scene except while the Map camera is active. It steps i from 1
		// to 5 and then wraps to 1, so 5 becomes 6 and then 1, and 0 becomes 1.
		if (carCameras.mycamera != CarCameras.Cameras.Map)
		{
			
			if (Input.GetKeyDown(KeyCode.C))
			{
				if (i != 0)
				{
					carCameras.fixedLook = false;
				}
				i++;
				if (i >= 6)
				{
					i = 1;
				}
				
				SetCamera(i, carCameras.mtarget, false);
			}
		}
	}
		
	

	
	/// <summary>
	/// In the s_name scene, the index is copied from the static truck_in_city_controller.i, which
	/// is remapped from 3 to 4 and from 7 to 2 before being applied. A value of 6 is stored in i
	/// but never applied. In other scenes the view cycles through 2, 3 and 4: 4 becomes 5 and wraps
	/// to 2, and 0 or 1 lands on 2.
	/// </summary>
	public void change_view() 
	{
		if (i != 0)
		{
			carCameras.fixedLook = false;
		}


			
			if(Application.loadedLevelName == s_name) {

				i = truck_in_city_controller.i;

			
			if (truck_in_city_controller.i == 3) {truck_in_city_controller.i=4;}
			if (truck_in_city_controller.i == 7) {truck_in_city_controller.i=2;}
			
			if (truck_in_city_controller.i!=6) {				SetCamera(truck_in_city_controller.i, carCameras.mtarget, false);
		}
												
				
				
			} else {
				
				i++;
				if (i == 1)	{i = 2;}
				if (i == 5)	{i = 2;}
				SetCamera(i, carCameras.mtarget, false);
				
			}
	}
}
