/*
 * Runs one timed parking round on a single MonoBehaviour, driven by the shared
 * ApplicationModel.menu_level value: 1 is the level's start screen, 2 is play, 3 is the win or
 * lose panel, and 4 is the level chooser. Update moves the car and camera, counts down the clock,
 * reads the static cube flags and angleBetween to decide a win, and switches to level 3 with time
 * frozen once the round ends. OnGUI draws whichever screen menu_level selects, and its buttons
 * change menu_level, call inicialize to restart, or load other scenes. A best elapsed time is kept
 * in PlayerPrefs under "timeLeft7" and is written only when a button restarts or leaves the round.
 */
using UnityEngine;

/// <summary>
/// Start and inicialize fetch free_mode_controller, eight and CarCamerasController with
/// GetComponent on this same GameObject, and mc must carry a Rigidbody, Drivetrain,
/// MobileCarController and a DashBoard in its children, or those calls fail.
/// </summary>
public class seven : MonoBehaviour
{
    /// <summary>
    /// Message texts: m0 is set on every restart, m1 when a marker is touched while facing away
    /// with check_reverse on, and m2 to m6 for the marker patterns matched in check_position_car.
    /// </summary>
    public string m1;
    public string m2;
    public string m3;
    public string m4;
    public string m5;
    public string m6;
    public string m0;
    /// <summary>
    /// Pose the car is held at during the first second of each two-second showcase cycle on the
    /// start screen (menu_level 1).
    /// </summary>
    public Vector3 init_car_place;
    public Vector3 init_car_rotation;
    /// <summary>
    /// When true, a win also needs angleBetween under 110 degrees, and touching any marker above
    /// 110 degrees shows m1. When false, check_position_car pins angleBetween at 100, so the car
    /// always counts as facing the right way.
    /// </summary>
    public bool check_reverse;
    public Material body;
    public GameObject firtly;
    /// <summary>
    /// Reference point for angleBetween: OnGUI measures the angle between the car's forward
    /// direction and the vector from the car to this transform.
    /// </summary>
    public Transform target;
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public GUIStyle style_camera;
    GameObject mini;
    /// <summary>
    /// The player's car. Update and inicialize freeze, move and release its Rigidbody directly, so
    /// physics on it is reset by teleporting rather than by forces.
    /// </summary>
    public Transform mc;
    /// <summary>
    /// Seconds the car has been held at the spawn pose since inicialize; the hold ends once this
    /// passes 1.
    /// </summary>
    private float timer_for_init = 0;

    public GameObject scania;
    public GameObject trailer;

    /// <summary>
    /// Fixed camera pose for the start screen, set in Start and reapplied every Update while
    /// menu_level is 1, so nothing else can move the camera there.
    /// </summary>
    private Vector3 inicial_cam_pos;
    private Vector3 inicial_cam_rot;


    /// <summary>
    /// Seconds left in the round. It counts down only in menu_level 2 and stands still while
    /// Time.timeScale is 0, because Time.deltaTime is then 0.
    /// </summary>
    public float timeLeft;
    /// <summary>
    /// Set by inicialize at each round start and cleared right after the result panel first calls
    /// ShowInterstitial, so that call happens once per finished round.
    /// </summary>
    bool ad_showed = false;

    /// <summary>
    /// Clock for the two-second showcase loop on the start screen; Update wraps it to 0 after 2.
    /// </summary>
    float timer = 0.0f;
    /// <summary>
    /// Seconds left for the current important message. Update lowers it during play, and Show_time
    /// drops the enlarged style once it reaches 1 or less.
    /// </summary>
    float MessTime;
    bool isImortantMessage = false;
    /// <summary>
    /// message is the text in the top box; message2 holds the last important message that ran its
    /// course, so the same text is not enlarged a second time.
    /// </summary>
    string message = "";
    string message2 = "";
    /// <summary>
    /// Holds "red" or "green" once set; Show_time tints the message box with it and falls back to
    /// green.
    /// </summary>
    string color;
    /// <summary>
    /// With isDamaged these three flags end the round: while any is true and menu_level is not 4,
    /// Update forces menu_level 3 and Time.timeScale 0 every frame.
    /// </summary>
    bool isWin = false;
    bool isTimeOver = false;
    public GUIStyle free_mode2;
    /// <summary>
    /// Public static, so any script can end the round by setting it. Start, inicialize, inicilize2
    /// and the Drive&amp;Park chooser button clear it.
    /// </summary>
    public static bool isDamaged = false;
    /// <summary>
    /// Marker flags read by Update and check_position_car; cube1 to cube4 all true means the car is
    /// in the bay. Only cube1 to cube4 are cleared on restart.
    /// </summary>
    public static bool cube1 = false;
    public static bool cube2 = false;
    public static bool cube3 = false;
    public static bool cube4 = false;
    public static bool cube5 = false;
    public static bool cube6 = false;
    public Transform cam1;
    public Transform cam2;
    public GUIStyle style;

    /// <summary>
    /// Raised by the camera button in OnGUI; inicialize sets CarCamerasController.i to 2 directly
    /// instead of using this counter.
    /// </summary>
    public static int i = 0;

    public Texture scr_1;
    public Texture scr_2;
    public Texture scr_3;
    public Texture scr_4;
    public Texture scr_5;
    public Texture scr_6;
    public Texture scr_7;
    public Texture scr_8;
    public Texture scr_Free_mode;
    public GameObject light;
    public GameObject text;
    /// <summary>
    /// Setting this to true during play makes the next Update restart the round through inicialize,
    /// replace m0 with a welcome text for 6 seconds, and clear the flag again.
    /// </summary>
    public static bool restrict = false;
    /// <summary>
    /// True while the pause panel is open. OnGUI then sets Time.timeScale to 0 and draws the panel,
    /// and Update hides GUIS and the dashboard and mutes audio.
    /// </summary>
    public static bool show_menu = false;
    public static bool cam_pos1 = false;
    public static bool cam_pos2 = false;
    public static bool cam_pos3 = false;
    public GameObject GUIS;
    public AudioClip engineNoThrottle;
    public AudioClip engineThrottle;

    /// <summary>
    /// Set by inicialize; while true, Update pins the car at the spawn pose with zero velocity
    /// until timer_for_init passes one second.
    /// </summary>
    bool start_timer_for_init;
    public Transform target_1;
    public Transform target_2;
    public Transform target_3;
    public Transform target_4;
    string name_of_new_body;
    public float angleBetween;
    private bool load = false;

    /// <summary>
    /// Set just before Application.LoadLevel so the chooser's title turns red and reads
    /// "Loading..." until the new scene replaces this one.
    /// </summary>
    bool menu2_3 = false;
    /// <summary>
    /// Chooser page from 1 to 3. Start sets it to 3, whose first button returns to this scene's
    /// start screen.
    /// </summary>
    int page_number = 1;
    /// <summary>
    /// Elapsed whole seconds of a record-setting win, waiting to be saved under "timeLeft7";
    /// update_result marks that the save is still pending.
    /// </summary>
    int result_final;
    /// <summary>
    /// Round length in whole seconds; show_win_lose_menu subtracts timeLeft from it to get elapsed
    /// time.
    /// </summary>
    int GameTime;
    bool update_result = false;
    bool five = false;
    bool six = false;

        

    /// <summary>
    /// Activated when this level runs and deactivated when Start turns the component off;
    /// inicilize2 activates it again.
    /// </summary>
    public GameObject for_remove;
    public GameObject car_for_remove;

    /// <summary>
    /// The level runs only when ApplicationModel.free_or_not is 1. In that case it calls
    /// change_car(1) on free_mode_controller and then disables it and eight, opens the start screen
    /// with a fresh 240-second clock, places the camera, and hides car_for_remove. Any other value
    /// turns this component off so Update and OnGUI never run; a value of 0 also sets menu_level 2.
    /// </summary>
    void Start()
    {
           if (ApplicationModel.free_or_not == 1)
           {
               ApplicationModel.show_wheel = true;
               GetComponent<free_mode_controller>().change_car(1);
               GetComponent<free_mode_controller>().enabled = false;
               GetComponent<eight>().enabled = false;
               ApplicationModel.menu_level = 1;
               inicial_cam_pos = new Vector3(344.12f, 3.80f, -151.67f);
               inicial_cam_rot = new Vector3(18.80f, 209f, 0f);
               transform.position = inicial_cam_pos;
               transform.eulerAngles = inicial_cam_rot;
               car_for_remove.SetActive(false);

               timer = 0.0f;
               timeLeft = 240.0f;
               GameTime = 240;
               cube1 = false;
               cube2 = false;
               cube3 = false;
               cube4 = false;
               isWin = false;
               i = 2;
               show_menu = false;
               free_mode_controller.show_main = false;
               // Opens the chooser on the page that lists this level, should the player reach it
               // before turning pages.
               page_number = 3;
               
               for_remove.SetActive(true);
               isDamaged = false;

           }
           else
           {
               // Disabling this component stops Unity from calling its Update and OnGUI, which
               // leaves menu_level and the other statics to the remaining scripts.
               for_remove.SetActive(false);
               gameObject.GetComponent<seven>().enabled = false;
               if (ApplicationModel.free_or_not == 0)
               {
                   ApplicationModel.menu_level = 2;
               }
             
           }
      
        
    }
    void RequestInterstitial()
    {
        ad_showed = true;
    }
    /// <summary>
    /// Raises the static appodeal_show.show_appo flag; show_win_lose_menu calls this once per
    /// finished round, guarded by ad_showed.
    /// </summary>
    void ShowInterstitial()
    {
        ad_showed = true;
        appodeal_show.show_appo = true;
    }
    /// <summary>
    /// Per-frame state machine. Audio follows menu_level, the start screen loops the car, play
    /// counts down and checks the markers, and at the end any end flag moves the game to the result
    /// panel. The end check comes last so it sees flags set earlier in the same frame.
    /// </summary>
    void Update()
    {
        if (ApplicationModel.menu_level == 1 || ApplicationModel.menu_level == 2)
        {
            Turn_on_audio();
            // Spawn hold: for just over a second after inicialize the car is moved back and
            // stopped every frame, so it settles without carrying motion from the previous round.
            if (start_timer_for_init)
            {
                mc.GetComponent<Rigidbody>().isKinematic = true;
                mc.transform.position = new Vector3(137.49f, 1.27f, 77.74f);
                mc.transform.eulerAngles = new Vector3(0, 180, 0);
                mc.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
                mc.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
                timer_for_init = timer_for_init + Time.deltaTime;
                // The sum must exceed 1, not just reach it; then the counter resets for the next
                // restart and the car is made dynamic again.
                if (timer_for_init > 1)
                {
                    timer_for_init = 0;
                    start_timer_for_init = false;
                    mc.GetComponent<Rigidbody>().isKinematic = false;
                }
            }
        }
        else
        {
            Turn_off_audio();
        }
        // Start screen showcase: camera pinned, car kinematic, shown at init_car_place while timer
        // runs from 0 to 1 and at a second fixed pose from 1 to 2; then timer wraps to 0, giving a
        // two-second loop.
        if (ApplicationModel.menu_level == 1)
        {

            mc.GetComponent<Rigidbody>().isKinematic = true;
            transform.position = inicial_cam_pos;
            transform.eulerAngles = inicial_cam_rot;
            timer = timer + Time.deltaTime;
            if (timer < 1)
            {

                mc.transform.position = init_car_place;
                mc.transform.eulerAngles = init_car_rotation;
            }
            else
            {
                mc.transform.position = new Vector3(202.4f, 0.28f, 20.91f);
                mc.transform.eulerAngles = new Vector3(0f, -90, 0);
                if (timer > 2)
                {
                    timer = 0;
                }
            }

        }
        if (ApplicationModel.menu_level == 2)
        {
            // Lets another script request a restart; the welcome text is written after inicialize
            // because inicialize sets message to m0.
            if (restrict)
            {
                inicialize();
                message = "Let's park this car!";
                isImortantMessage = true;
                MessTime = 6;
                restrict = false;
            }
            // This runs after the spawn hold in the same frame, so during the hold the car ends
            // each Update dynamic but is still moved back and stopped on every following frame.
            mc.GetComponent<Rigidbody>().isKinematic = false;
            // Example: 240 seconds and a 0.02-second frame give 239.98. Once timeLeft drops below
            // 0, isTimeOver is set and the end check at the bottom of Update opens the result
            // panel.
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
                isTimeOver = true;
            }
            // Stops lowering MessTime at about -1 so the value stays near zero; Show_time only
            // enlarges a message while MessTime is above 0.
            if (MessTime > -1)
            {
                MessTime -= Time.deltaTime;
            }
            // A win needs all four markers. With check_reverse on, the target must also lie less
            // than 110 degrees from the car's forward direction, using the angleBetween from the
            // last OnGUI call.
            if (check_reverse)
            {
                if (cube1 == true && cube2 == true && cube3 == true && cube4 == true && angleBetween < 110)
                {
                    isWin = true;
                }
            }
            else if (cube1 == true && cube2 == true && cube3 == true && cube4 == true)
            {
                isWin = true;
            }

            // check_position_car may rewrite angleBetween to 100 here, after the win test above
            // has already read it.
            check_position_car();
            // GUIS and the dashboard are switched on every frame and then off again when paused,
            // so the pause state wins within the same frame.
            GUIS.gameObject.SetActive(true);
            mc.GetComponentInChildren<DashBoard>().GetComponent<DashBoard>().enabled = true;
            if (show_menu)
            {
                GUIS.gameObject.SetActive(false);
                mc.GetComponentInChildren<DashBoard>().GetComponent<DashBoard>().enabled = false;
                Turn_off_audio();
            }
        }
        else
        {
            GUIS.gameObject.SetActive(false);
            mc.GetComponentInChildren<DashBoard>().GetComponent<DashBoard>().enabled = false;
        }
        // Example: a win sets menu_level 3 and freezes time; timeLeft and the flags stay as they
        // are, and show_win_lose_menu reads them.
        if (isDamaged == true || isTimeOver == true || isWin == true)
        {
            // Level 4 is left alone so that the chooser, opened from the result panel while an end
            // flag is still true, is not sent straight back to the panel.
            if (ApplicationModel.menu_level != 4)
            {
                ApplicationModel.menu_level = 3;
                Time.timeScale = 0f;
            }
        }
    }

    /// <summary>
    /// Draws the screen that menu_level selects. OnGUI can run several times per frame, once per
    /// GUI event, so angleBetween and the timer label are refreshed on each call.
    /// </summary>
    void OnGUI()
    {
        if (ApplicationModel.menu_level == 1)
        {
            Show_menu();
        }
        if (ApplicationModel.menu_level == 2)
        {

            // Vector3.Angle returns 0 to 180 degrees: 0 means the target lies straight ahead of
            // the car, 180 directly behind it.
            Vector3 targetDir = target.position - mc.transform.position;
            angleBetween = Vector3.Angle(mc.transform.forward, targetDir);
            Show_time();
            if (show_menu == false)
            {
                // Pause button in the top-left corner, sized with scale_widht on both sides so it
                // stays square; on a 1366-wide screen it is 90 by 90.
                if (GUI.Button(new Rect(0, 0, scale_widht(90), scale_widht(90)), string.Empty, style))
                {

                    // Audio is muted here at once; Update also mutes it every frame while
                    // show_menu is true, and Resume turns it back on.
                    show_menu = true;
                    AudioListener.volume = 0;
                    AudioListener.pause = true;
                }
                // Camera button in the top-right corner, 95 reference units in from the right edge
                // so its 90-unit square leaves a 5-unit margin.
                if (GUI.Button(new Rect(Screen.width - scale_widht(95), scale_height(5), scale_widht(90), scale_widht(90)), string.Empty, style_camera))
                {
                    i++;
                    GetComponent<CarCamerasController>().change_view();
                }
            }
            // The pause panel goes through show_win_lose_menu while menu_level is still 2, which
            // selects its Resume branch.
            if (show_menu)
            {
                Time.timeScale = 0;
                show_win_lose_menu();
            }
        }
        // Result panel after a win, time-out or damage; time is already frozen by Update.
        if (ApplicationModel.menu_level == 3)
        {
            show_win_lose_menu();
        }
        if (ApplicationModel.menu_level == 4)
        {
            show_main_menu();
        }
    }
    /// <summary>
    /// Start menu for this level: a title at the top, with Accept, Other Levels and Exit along the
    /// bottom edge. yMenu divides by 1, so the group's bottom edge sits on the screen's bottom edge.
    /// </summary>
    void Show_menu()
    {
        GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
        buttonStyle.fontSize = scale_widht(36);
        // The font is loaded from Resources on every GUI call; a missing asset leaves myFont null
        // and the skin's default font is used.
        Font myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
        buttonStyle.font = myFont;
        buttonStyle.normal.textColor = Color.green;
        buttonStyle.hover.textColor = Color.green;
        buttonStyle.alignment = TextAnchor.UpperCenter;
          
        int menuWidth = scale_widht(600);
        int menuHeight = scale_height(340);
        // Centres the menu horizontally; e.g. on a 1366-wide screen menuWidth is 600 and xMenu is
        // (1366 - 600) / 2 = 383.
        float xMenu = (Screen.width - menuWidth) / 2f;
        float yMenu = (Screen.height - menuHeight) / 1;
        string accept_text = string.Empty;
        string task_text = string.Empty;
        string level_name = string.Empty;
        accept_text = "Accept challenge!";
        task_text = "Drive&Park";
        level_name = "Reverse parking";
        // The title group starts at y 0, so the task text sits at the top of the screen while the
        // buttons use yMenu.
        GUI.BeginGroup(new Rect(xMenu, 0, menuWidth, menuHeight));
        buttonStyle.fontSize = scale_widht(36);
        GUI.Box(new Rect(0, scale_height(5), menuWidth, scale_height(50)), string.Empty, buttonStyle);
          
        GUI.Box(new Rect(0, scale_height(5), menuWidth, scale_height(50)), string.Empty, buttonStyle);
        GUI.Box(new Rect(0, scale_height(5), menuWidth, scale_height(50)), task_text, buttonStyle);
        buttonStyle.normal.textColor = Color.green;
        buttonStyle.hover.textColor = Color.green;
        buttonStyle.fontSize = scale_widht(55);
        GUI.EndGroup();
        GUI.BeginGroup(new Rect(xMenu, yMenu, menuWidth, menuHeight));
        GUI.Box(new Rect(scale_widht(10), scale_height(80), menuWidth - scale_widht(20), scale_height(80)), accept_text, buttonStyle);
        // Sets menu_level 2 and starts a fresh round; inicialize sets menu_level 2 again and
        // resets the car, clock and flags.
        if (GUI.Button(new Rect(scale_widht(10), scale_height(80), menuWidth - scale_widht(20), scale_height(80)), accept_text, buttonStyle))
        {
            ApplicationModel.menu_level = 2;
            inicialize();
        }

        buttonStyle.normal.textColor = Color.white;
        buttonStyle.hover.textColor = Color.white;
        GUI.Box(new Rect(scale_widht(10), scale_height(170), menuWidth - scale_widht(20), scale_height(80)), string.Empty, buttonStyle);
        // Opens the chooser in this scene and saves any pending best time first, since the save
        // happens only in button handlers like this one.
        if (GUI.Button(new Rect(scale_widht(10), scale_height(170), menuWidth - scale_widht(20), scale_height(80)), "Other Levels", buttonStyle))
        {
            ApplicationModel.menu_level = 4;
            if (update_result)
            {
                PlayerPrefs.SetInt("timeLeft7", result_final);
                update_result = false;
            }
        }
        GUI.Box(new Rect(scale_widht(10), scale_height(260), menuWidth - scale_widht(20), scale_height(80)), "Exit", buttonStyle);
        if (GUI.Button(new Rect(scale_widht(10), scale_height(260), menuWidth - scale_widht(20), scale_height(80)), "Exit", buttonStyle))
        {
            if (update_result)
            {
                PlayerPrefs.SetInt("timeLeft7", result_final);
                update_result = false;
            }
            Application.Quit();
        }

        GUI.EndGroup();
    }


    /// <summary>
    /// Level chooser: three pages of three picture buttons with titles above and best times below,
    /// plus NEXT and BACK to move between pages. Buttons that load a scene set Time.timeScale to 1
    /// first, because the scale carries over to the next scene and the result panel leaves it at 0.
    /// </summary>
    void show_main_menu()
    {
        string result1 = "-";
        string result2 = "-";
        string result3 = "-";
        string result4 = "-";
        string result5 = "-";
        string result6 = "-";
        string result7 = "-";

        string message_text = "Choose the level:";

        // PlayerPrefs.GetInt returns 0 for a key that was never set, so 0 means no best time and
        // the column keeps "-"; a stored 52 becomes "52s".
        if (PlayerPrefs.GetInt("timeLeft1") == 0)
        {
        }
        else
        {
            result1 = PlayerPrefs.GetInt("timeLeft1") + "s";
        }
        if (PlayerPrefs.GetInt("timeLeft2") == 0)
        {

        }
        else
        {
            result2 = PlayerPrefs.GetInt("timeLeft2") + "s";
        }
        if (PlayerPrefs.GetInt("timeLeft3") == 0)
        {

        }
        else
        {
            result3 = PlayerPrefs.GetInt("timeLeft3") + "s";
        }

        if (PlayerPrefs.GetInt("timeLeft4") == 0)
        {

        }
        else
        {
            result4 = PlayerPrefs.GetInt("timeLeft4") + "s";
        }

        if (PlayerPrefs.GetInt("timeLeft5") == 0)
        {

        }
        else
        {
            result5 = PlayerPrefs.GetInt("timeLeft5") + "s";
        }

        if (PlayerPrefs.GetInt("timeLeft6") == 0)
        {

        }
        else
        {
            result6 = PlayerPrefs.GetInt("timeLeft6") + "s";
        }

        if (PlayerPrefs.GetInt("timeLeft7") == 0)
        {

        }
        else
        {
            result7 = PlayerPrefs.GetInt("timeLeft7") + "s";
        }
    
        GUIStyle buttonStyle2 = new GUIStyle(GUI.skin.button);
        buttonStyle2.fontSize = scale_widht(36);
        Font myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
        buttonStyle2.font = myFont;
        buttonStyle2.normal.textColor = Color.green;
        buttonStyle2.hover.textColor = Color.green;
        buttonStyle2.alignment = TextAnchor.UpperCenter;
        buttonStyle2.fontSize = scale_widht(55);

          // After a scene load has been requested, the title reads "Loading..." in red until the
          // scene changes.
          if (menu2_3)
          {
              message_text = "Loading...";
              buttonStyle2.normal.textColor = Color.red;
              buttonStyle2.hover.textColor = Color.red;
          }

        // Full-screen backdrop carrying the title; only the last box shows the text.
        GUI.Box(new Rect(0, scale_height(10), Screen.width, Screen.height), string.Empty, buttonStyle2);
        GUI.Box(new Rect(0, scale_height(10), Screen.width, Screen.height), string.Empty, buttonStyle2);
        GUI.Box(new Rect(0, scale_height(10), Screen.width, Screen.height), string.Empty, buttonStyle2);
        GUI.Box(new Rect(0, scale_height(10), Screen.width, Screen.height), string.Empty, buttonStyle2);
        GUI.Box(new Rect(0, scale_height(10), Screen.width, Screen.height), message_text, buttonStyle2);

        buttonStyle2.fontSize = scale_widht(36);
        buttonStyle2.normal.textColor = Color.white;
        buttonStyle2.hover.textColor = Color.white;
        GUI.backgroundColor = Color.yellow;
        if (page_number == 1)
        {

            // Each column is Screen.width / 3 - scale_widht(10) wide with integer division; on a
            // 1366-wide screen that is 455 - 10 = 445 pixels, and the second column starts at 455
            // + 5 = 460.
            if (GUI.Button(new Rect(0, scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_1, "hint")))
            {

                // When the chosen scene is already loaded, only the ApplicationModel flags are
                // cleared and no load happens.
                if (Application.loadedLevelName == "secondScene")
                {
                    ApplicationModel.menu_3 = false;
                    ApplicationModel.load = false;
                }
                else
                {
                    ApplicationModel.menu_3 = false;

                    menu2_3 = true;
                    Time.timeScale = 1f;

                    Application.LoadLevel("secondScene");
                }
            }
            if (GUI.Button(new Rect(Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_2, "hint")))
            {

                if (Application.loadedLevelName == "unitycar222")
                {
                    ApplicationModel.menu_3 = false;
                    ApplicationModel.load = false;
                }
                else
                {
                    menu2_3 = true;
                    Time.timeScale = 1f;
                    ApplicationModel.menu_3 = false;
                    Application.LoadLevel("unitycar222");
                }
            }
            if (GUI.Button(new Rect(2 * Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_3, "hint")))
            {

                if (Application.loadedLevelName == "third")
                {
                    ApplicationModel.menu_3 = false;
                    ApplicationModel.load = false;
                }
                else
                {
                    menu2_3 = true;
                    Time.timeScale = 1f;
                    ApplicationModel.menu_3 = false;
                    Application.LoadLevel("third");
                }
            }
            // Titles are drawn after the buttons so they sit on top of the picture buttons.
            GUI.Box(new Rect(0, scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Parallel parking", buttonStyle2);
            GUI.Box(new Rect(Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Reverse parking", buttonStyle2);
            GUI.Box(new Rect(2 * Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Truck parking", buttonStyle2);
            buttonStyle2.fontSize = scale_widht(26);
            buttonStyle2.normal.textColor = Color.white;
            buttonStyle2.hover.textColor = Color.white;
            GUI.backgroundColor = Color.red;
            // Best-time boxes start at Screen.height / 1.25, i.e. 80 percent down; on a 730-high
            // screen that is y 584.
            GUI.Box(new Rect(0, Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" + result2, buttonStyle2);
            GUI.Box(new Rect(Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" + result1, buttonStyle2);
            GUI.Box(new Rect(2 * Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" + result3, buttonStyle2);
            free_mode2.fontSize = scale_widht(38);

        }
        else if (page_number == 2)
        {
            
            // Page 2 buttons set menu_level 4 before loading so the chooser state carries into the
            // new scene.
            if (GUI.Button(new Rect(0, scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_4, "hint")))
            {

                ApplicationModel.menu_3 = false;
                ApplicationModel.menu_level = 4;
                Time.timeScale = 1f;
                menu2_3 = true;
                Application.LoadLevel("truck_in_city");
            }
            if (GUI.Button(new Rect(Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_6, "hint")))
            {

                ApplicationModel.menu_3 = false;
                ApplicationModel.menu_level = 4;
                Time.timeScale = 1f;
                menu2_3 = true;
                Application.LoadLevel("5");
            }
            if (GUI.Button(new Rect(2 * Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_5, "hint")))
            {

                ApplicationModel.menu_3 = false;
                ApplicationModel.menu_level = 4;
                menu2_3 = true;
                Time.timeScale = 1f;
                ApplicationModel.menu_3 = false;
                Application.LoadLevel("6");
            }
            GUI.Box(new Rect(0, scale_height(90), Screen.width / 3 - scale_widht(10), scale_widht(60)), "Truck in City", buttonStyle2);
            GUI.Box(new Rect(Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_widht(60)), "Sport Car", buttonStyle2);
            GUI.Box(new Rect(2 * Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_widht(60)), "Turn & Park", buttonStyle2);
            buttonStyle2.fontSize = scale_widht(26);
            buttonStyle2.normal.textColor = Color.white;
            buttonStyle2.hover.textColor = Color.white;
            GUI.backgroundColor = Color.red;
            GUI.Box(new Rect(0, Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" + result4, buttonStyle2);
            GUI.Box(new Rect(Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" + result5, buttonStyle2);
            GUI.Box(new Rect(2 * Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n" + result6, buttonStyle2);
        }
        else if (page_number == 3)
        {
            // Returns to this scene's start screen. The end flags must be cleared before
            // menu_level becomes 1, or the end check in Update would send the game straight back
            // to the result panel.
            if (GUI.Button(new Rect(0, scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_7, "hint")))
            {

                ApplicationModel.menu_level = 1;
                ApplicationModel.load = false;
                isDamaged = false;
                isWin = false;
                isTimeOver = false;
            }
            // free_or_not is set before the load so scripts in the new scene can read it; Start
            // here treats any value other than 1 as not running this level.
            if (GUI.Button(new Rect(Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_8, "hint")))
            {


                ApplicationModel.menu_level = 4;
                ApplicationModel.menu_3 = false;
                menu2_3 = true;
                Time.timeScale = 1f;
                ApplicationModel.free_or_not = 2;
                Application.LoadLevel("free_mode");
            }
            if (GUI.Button(new Rect(2 * Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_Free_mode, "hint")))
            {

                ApplicationModel.menu_level = 4;
                ApplicationModel.menu_3 = false;
                menu2_3 = true;
                Time.timeScale = 1f;
                ApplicationModel.free_or_not = 0;
                Application.LoadLevel("free_mode");
            }
            GUI.Box(new Rect(0, scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Drive&Park", buttonStyle2);
            GUI.Box(new Rect(Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "NOT Parking", buttonStyle2);
            GUI.Box(new Rect(2 * Screen.width / 3 + scale_widht(5), scale_height(90), Screen.width / 3 - scale_widht(10), scale_height(60)), "Free mode", buttonStyle2);
            buttonStyle2.fontSize = scale_widht(26);
            buttonStyle2.normal.textColor = Color.white;
            buttonStyle2.hover.textColor = Color.white;
            GUI.backgroundColor = Color.red;
            GUI.Box(new Rect(0, Screen.height / 1.25f, Screen.width / 3 - 10, scale_height(80)), "Your best:\n" + result7, buttonStyle2);
            GUI.Box(new Rect(Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\n-", buttonStyle2);
            GUI.Box(new Rect(2 * Screen.width / 3 + scale_widht(5), Screen.height / 1.25f, Screen.width / 3 - scale_widht(10), scale_height(80)), "Your best:\nAlways best!", buttonStyle2);
            free_mode2.fontSize = scale_widht(38);
        }
        // NEXT sits scale_widht(220) in from the right edge on every page.
        string next = string.Empty;
        float x = 10;
        if (page_number == 1)
        {
            next = "NEXT";
            x = Screen.width - scale_widht(220);
        }

        if (page_number == 2)
        {
            next = "NEXT";
            x = Screen.width - scale_widht(220);
        }
        if (page_number == 3)
        {
            next = "NEXT";
            x = Screen.width - scale_widht(220);
        }

        free_mode2.fontSize = scale_widht(38);
        free_mode2.normal.textColor = Color.white;
        free_mode2.hover.textColor = Color.green;
        // NEXT appears only on pages 1 and 2, moving 1 to 2 and 2 to 3.
        if (page_number != 3)
        {
            if (GUI.Button(new Rect(x, scale_height(10), scale_widht(220), scale_height(60)), next, free_mode2))
            {
                if (page_number == 1)
                {
                    page_number = 2;
                }
                else if (page_number == 2)
                {
                    page_number = 3;
                }
                else if (page_number == 3)
                {
                    page_number = 1;
                }
                Debug.Log(string.Empty + page_number);
            }
        }
        // BACK appears on pages 2 and 3 and steps back one page.
        if (page_number == 2 || page_number == 3)
        {
            if (GUI.Button(new Rect(0, scale_height(10), scale_widht(220), scale_height(60)), "BACK", free_mode2))
            {
                if (page_number == 2)
                {
                    page_number = 1;
                }
                else if (page_number == 3)
                {
                    page_number = 2;
                }
                Debug.Log(string.Empty + page_number);
            }
        }
    }
    /// <summary>
    /// Restarts the round from any state: hides the banner, arms the one-time interstitial and the
    /// spawn hold, puts the car at its spawn pose with velocities, drivetrain values and wheel spin
    /// zeroed, resets the camera, clock, message and end flags, sets menu_level 2, unfreezes time,
    /// and finally saves any pending best time.
    /// </summary>
    void inicialize()
    {
        appodeal_show.hide_banner = true;
        if (five)
        {
        }
        if (six)
        {
            ad_showed = true;
        }
        ad_showed = true;
        start_timer_for_init = true;
        // Same spawn pose that the spawn hold in Update reapplies for the next second.
        mc.transform.position = new Vector3(137.49f, 1.3f, 77.74f);
        mc.transform.eulerAngles = new Vector3(0, 180, 0);
        mc.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        mc.GetComponent<Rigidbody>().isKinematic = true;
        mc.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);

        mc.GetComponent<Drivetrain>().velo = 0;
        mc.GetComponent<Drivetrain>().wheelTireVelo = 0;
        mc.GetComponent<Drivetrain>().drivetrainInertia = 0;
        mc.GetComponent<MobileCarController>().steeringWheelsteerAngle = 0;
        mc.GetComponent<Drivetrain>().gear = 2;
        GetComponent<CarCamerasController>().i = 2;
        GetComponent<CarCamerasController>().change_view();
        cam_pos1 = true;
     

        // timeLeft restarts at 240, matching GameTime, so elapsed time starts at 0.
        timeLeft = 240.0f;
        message = m0;
        ApplicationModel.menu_level = 2;
        Time.timeScale = 1;
        isDamaged = false;
        isWin = false;
        isTimeOver = false;
        cube1 = false;
        cube2 = false;
        cube3 = false;
        show_menu = false;
        cube4 = false;
        // Requires mc to have a child named "Wheels" holding WheelFL, WheelFR, WheelRR and
        // WheelRL; if any is missing, FindChild returns null and the .gameObject access throws.
        GameObject wheels = mc.transform.FindChild("Wheels").gameObject;
        GameObject wheelFL = wheels.transform.FindChild("WheelFL").gameObject;
        GameObject wheelFR = wheels.transform.FindChild("WheelFR").gameObject;
        GameObject wheelRR = wheels.transform.FindChild("WheelRR").gameObject;
        GameObject wheelRL = wheels.transform.FindChild("WheelRL").gameObject;
        mc.GetComponent<Drivetrain>().rotationalInertia = 0;
        wheelFL.GetComponent<Wheel>().angularVelocity = 0;
        wheelFR.GetComponent<Wheel>().angularVelocity = 0;
        wheelRR.GetComponent<Wheel>().angularVelocity = 0;
        wheelRL.GetComponent<Wheel>().angularVelocity = 0;
        wheelFL.GetComponent<Wheel>().wheelVelo = Vector3.zero;
        wheelFR.GetComponent<Wheel>().wheelVelo = Vector3.zero;
        wheelRR.GetComponent<Wheel>().wheelVelo = Vector3.zero;
        wheelRL.GetComponent<Wheel>().wheelVelo = Vector3.zero;
        mc.GetComponent<Rigidbody>().isKinematic = false;
        // Replay on the result panel goes through here, so a record from the finished round is
        // saved before the next win can overwrite result_final.
        if (update_result)
        {
            PlayerPrefs.SetInt("timeLeft7", result_final);
            update_result = false;
        }
    }
    /// <summary>
    /// Draws the message box at the top centre and the countdown at the top left beside the pause
    /// button. An important message with MessTime above 0 that differs from message2 is drawn
    /// larger, a third of the way down; once MessTime falls to 1 or less it is marked done and
    /// stored in message2.
    /// </summary>
    void Show_time()
    {
        GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
        buttonStyle.fontSize = scale_widht(36);
        Font myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
        buttonStyle.font = myFont;
        int labelWidth = scale_widht(420);
        float xLabel = (Screen.width - labelWidth) / 2f;
        int scoreHeigth = scale_height(50);
        float yScore = 0;
        buttonStyle = new GUIStyle(GUI.skin.button);
        buttonStyle.fontSize = scale_widht(20);
        buttonStyle.normal.textColor = Color.green;
        buttonStyle.hover.textColor = Color.green;
        if (color == "red")
        {
            buttonStyle.normal.textColor = Color.red;
            buttonStyle.hover.textColor = Color.red;
        }
        if (color == "green")
        {
            buttonStyle.normal.textColor = Color.green;
            buttonStyle.hover.textColor = Color.green;
        }
        myFont = (Font)Resources.Load("Fonts/comic", typeof(Font));
        buttonStyle.font = myFont;
        buttonStyle.fontSize = scale_widht(25);
        if (isImortantMessage && MessTime > 0)
        {
            if (message.Equals(message2) == false)
            {

                buttonStyle.fontSize = scale_widht(35);
                labelWidth = scale_widht(540);
                xLabel = (Screen.width - labelWidth) / 2f;
                // Example: on a 730-high screen scoreHeigth is 50 and yScore is (730 - 50) / 3,
                // about 226.7.
                yScore = (Screen.height - scoreHeigth) / 3f;
                if (MessTime <= 1)
                {
                    MessTime = 0;
                    isImortantMessage = false;
                    message2 = message;
                }
            }
        }
        buttonStyle.alignment = TextAnchor.UpperCenter;
        if (isImortantMessage == false)
        {
            GUI.Box(new Rect(xLabel, yScore, labelWidth, scoreHeigth), string.Empty, buttonStyle);
        }
        // The message is drawn on every call, enlarged or not; only the style and position change.
        GUI.Box(new Rect(xLabel, yScore, labelWidth, scoreHeigth), message, buttonStyle);

        buttonStyle.normal.textColor = Color.red;
        buttonStyle.hover.textColor = Color.red;


        buttonStyle.fontSize = scale_widht(30);
        xLabel = (Screen.width - labelWidth) / 2f;
        labelWidth = scale_widht(200);
        xLabel = (Screen.width - labelWidth) / 2f;
        GUI.Box(new Rect(scale_widht(90), scale_height(5), labelWidth, scale_height(50)), string.Empty, buttonStyle);
        // Mathf.RoundToInt rounds to the nearest whole second, so 239.6 shows "Left:240 s".
        GUI.Box(new Rect(scale_widht(90), scale_height(5), labelWidth, scale_height(50)), "Left:" +
        Mathf.RoundToInt(timeLeft) + " s", buttonStyle);
        // Fires on every GUI call while timeLeft is between 10 and 11, so MessTime keeps returning
        // to 3 and the red warning stays enlarged about 2 seconds after that window closes, until
        // Show_time sees MessTime reach 1.
        if (timeLeft < 11 && timeLeft > 10)
        {
            message = "less than 10s left";
            color = "red";
            isImortantMessage = true;
            MessTime = 3;
        }
    }

    /// <summary>
    /// Draws both the pause panel (menu_level 2) and the end-of-round panel (any other level). It
    /// works out the win text and any new best, sizes and centres the panel, then lays out buttons
    /// by outcome.
    /// </summary>
    void show_win_lose_menu()
    {
        appodeal_show.show_banner = true;
        // ad_showed is true only after inicialize, so the interstitial is requested once per
        // finished round and not on every GUI call.
        if (ApplicationModel.menu_level == 3 && ad_showed)
        {
            ShowInterstitial();
            ad_showed = false;
        }
        string replay_text;
        string resume_text;
        string other_levels_text;
        string exit_text;
        string new_message_text = string.Empty;

        replay_text = "Replay";
        resume_text = "Resume";
        other_levels_text = "Other Levels";
        exit_text = "Exit";
        GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
        buttonStyle.fontSize = scale_widht(20);
        buttonStyle.normal.textColor = Color.green;
        buttonStyle.hover.textColor = Color.green;
        buttonStyle.alignment = TextAnchor.UpperCenter;

       
        int resultWidth = scale_widht(500);
        int resultHeight = scale_height(420);
        int add_y = scale_height(40);
        if (five)
        {
            message = "Park between Yellow and RED car";
        }
        if (six)
        {
            message = "Park between Yellow and ORANGE car";
        }
        // Elapsed time is GameTime - timeLeft, rounded; e.g. timeLeft 187.6 gives 52.4, rounded to
        // 52. With no stored time, or a stored time above 52, 52 becomes result_final and
        // update_result is set; otherwise the stored best is shown. Each GUI call gives the same
        // answer because timeLeft is frozen while timeScale is 0.
        if (isWin)
        {
            buttonStyle.normal.textColor = Color.green;
            buttonStyle.hover.textColor = Color.green;
            if (PlayerPrefs.GetInt("timeLeft7") == 0)
            {
                result_final = Mathf.RoundToInt(GameTime - timeLeft);
                new_message_text = "You have done it in " + Mathf.RoundToInt(GameTime - timeLeft) + "s";
                update_result = true;
            }
            else if (PlayerPrefs.GetInt("timeLeft7") > Mathf.RoundToInt(GameTime - timeLeft))
            {
                new_message_text = "You have done it faster! \n Your new time is " + Mathf.RoundToInt(GameTime - timeLeft) + "s";
                update_result = true;
                result_final = Mathf.RoundToInt(GameTime - timeLeft);
            }
            else if (PlayerPrefs.GetInt("timeLeft7") <= Mathf.RoundToInt(GameTime - timeLeft))
            {
                new_message_text = "You have done it in " + Mathf.RoundToInt(GameTime - timeLeft) + "s" + "\n Your best result is  " + PlayerPrefs.GetInt("timeLeft7") + "s";

            }
        }
        // Reference heights: 430 for a win, which has three buttons, 320 for a loss and 330 for
        // the pause panel, all scaled by scale_height.
        if (ApplicationModel.menu_level != 2)
        {
            resultWidth = scale_widht(500);
            resultHeight = scale_height(320);
            if (isWin)
            {
                resultWidth = scale_widht(500);
                resultHeight = scale_height(430);
            }
        }
        else
        {
            resultWidth = scale_widht(500);
            resultHeight = scale_height(330);
        }
        // Centres the panel; e.g. on a 1366 by 730 screen a 500 by 320 panel starts at (433, 205).
        float xResult = (Screen.width - resultWidth) / 2f;
        float yResult = (Screen.height - resultHeight) / 2f;
        GUI.BeginGroup(new Rect(xResult, yResult, resultWidth, resultHeight));
        GUI.Box(new Rect(0, 0, resultWidth, resultHeight), string.Empty, buttonStyle);
        GUI.Box(new Rect(0, 0, resultWidth, resultHeight), string.Empty, buttonStyle);
        GUI.Box(new Rect(0, 0, resultWidth, resultHeight), string.Empty, buttonStyle);
        buttonStyle.fontSize = scale_widht(60);
        // Text priority follows the order of assignment: "Time is Over" replaces "Car Damaged",
        // and "Loading..." replaces both.
        if (ApplicationModel.menu_level != 2)
        {

            if (isDamaged)
            {
                buttonStyle.normal.textColor = Color.red;
                buttonStyle.hover.textColor = Color.red;
                new_message_text = "Car Damaged";
            }
            if (isTimeOver)
            {
                buttonStyle.normal.textColor = Color.red;
                buttonStyle.hover.textColor = Color.red;
                new_message_text = "Time is Over";
            }
            if (isWin)
            {
                buttonStyle.fontSize = scale_widht(40);
            }
            if (load)
            {
                new_message_text = "Loading...";
            }
            GUI.Box(new Rect(0, 0, resultWidth, resultHeight), new_message_text, buttonStyle);
            // After a loss only Replay and Other Levels are offered; Other Levels leaves
            // Time.timeScale at 0 until a chooser button sets it to 1.
            if (isWin == false)
            {
                buttonStyle.fontSize = scale_widht(60);
                buttonStyle.normal.textColor = Color.green;
                buttonStyle.hover.textColor = Color.white;
                if (GUI.Button(new Rect(scale_widht(10), scale_height(70) + add_y, resultWidth - scale_widht(20), scale_height(90)), replay_text, buttonStyle))
                {
                    AudioListener.volume = 1;
                    AudioListener.pause = false;
                    inicialize();

                }

                buttonStyle.fontSize = scale_widht(50);
                buttonStyle.normal.textColor = Color.white;
                buttonStyle.hover.textColor = Color.white;
                if (GUI.Button(new Rect(scale_widht(10), scale_height(180) + add_y, resultWidth - scale_widht(20), scale_height(80)), other_levels_text, buttonStyle))
                {
                    appodeal_show.hide_banner = true;
                    ApplicationModel.menu_level = 4;
                    if (update_result)
                    {
                        PlayerPrefs.SetInt("timeLeft7", result_final);
                        update_result = false;
                    }


                }
                buttonStyle.normal.textColor = Color.white;

            }
            else
            {


                buttonStyle.normal.textColor = Color.green;
                buttonStyle.hover.textColor = Color.white;
                buttonStyle.alignment = TextAnchor.MiddleCenter;
                buttonStyle.fontSize = scale_widht(50);
                // Saves any pending best before Application.LoadLevel, then loads free_mode with
                // free_or_not 2.
                if (GUI.Button(new Rect(scale_widht(10), scale_height(70) + add_y, resultWidth - scale_widht(20), scale_height(80)), "Next Level", buttonStyle))
                {
                    ApplicationModel.menu_level = 4;
                        appodeal_show.hide_banner = true;
                    ApplicationModel.menu_3 = false;
                    menu2_3 = true;
                    Time.timeScale = 1f;
                    ApplicationModel.free_or_not = 2;
                    if (update_result)
                    {
                        PlayerPrefs.SetInt("timeLeft7", result_final);
                        update_result = false;
                    }
                    Application.LoadLevel("free_mode");

                }
                buttonStyle.normal.textColor = Color.white;
                // Replay after a win restarts through inicialize, which also saves a pending best.
                if (GUI.Button(new Rect(scale_widht(10), scale_height(170) + add_y, resultWidth - scale_widht(20), scale_height(80)), replay_text, buttonStyle))
                {
                    appodeal_show.hide_banner = true;
                    AudioListener.volume = 1;
                    AudioListener.pause = false;
                    inicialize();


                }

                if (GUI.Button(new Rect(scale_widht(10), scale_height(270) + add_y, resultWidth - scale_widht(20), scale_height(80)), "Other levels", buttonStyle))
                {appodeal_show.hide_banner = true;
                    Time.timeScale = 1;
                    ApplicationModel.menu_level = 4;
                    if (update_result)
                    {
                        PlayerPrefs.SetInt("timeLeft7", result_final);
                        update_result = false;
                    }


                }

            }
        }
        else
        {
            // Pause panel: Resume, Other Levels and Exit, laid out from the top of the group.
            buttonStyle.fontSize = scale_widht(65);
            // Restores audio and time; Update keeps audio on from the next frame because
            // menu_level is still 2 and show_menu is false.
            if (GUI.Button(new Rect(scale_widht(10), 0 + add_y, resultWidth - scale_widht(20), scale_height(90)), resume_text, buttonStyle))
            {

                AudioListener.volume = 1;
                appodeal_show.hide_banner = true;
                AudioListener.pause = false;
                show_menu = false;
                Time.timeScale = 1;

            }

            buttonStyle.fontSize = scale_widht(50);
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.white;
            if (GUI.Button(new Rect(scale_widht(10), scale_height(110) + add_y, resultWidth - scale_widht(20), scale_height(70)), other_levels_text, buttonStyle))
            {
                appodeal_show.hide_banner = true;
                Time.timeScale = 1;
                ApplicationModel.menu_level = 4;
                if (update_result)
                {
                    PlayerPrefs.SetInt("timeLeft7", result_final);
                    update_result = false;
                }


            }
            // Exit is narrower, inset a further 110 reference units on each side.
            if (GUI.Button(new Rect(scale_widht(10) + scale_widht(110), scale_height(200) + add_y, resultWidth - scale_widht(220), scale_height(70)), exit_text, buttonStyle))
            {appodeal_show.hide_banner = true;
                if (update_result)
                {
                    PlayerPrefs.SetInt("timeLeft7", result_final);
                    update_result = false;
                }
                Application.Quit();
            }
        }
        buttonStyle.fontSize = scale_widht(50);
        buttonStyle.normal.textColor = Color.white;
        buttonStyle.hover.textColor = Color.white;
        GUI.EndGroup();
    }

    /// <summary>
    /// Turns the marker flags into feedback: a wrong-direction warning when reverse parking is
    /// checked, the guide light and text while no marker is touched, and a message for each pattern
    /// of touched markers.
    /// </summary>
    void check_position_car()
    {

        if (check_reverse == false)
        {
            angleBetween = 100;
        }
        // Applies only with check_reverse on, since otherwise angleBetween was just set to 100;
        // touching any marker while the target is more than 110 degrees off the car's forward
        // direction shows m1.
        if ((cube1 == true || cube2 == true || cube3 == true || cube4 == true) && angleBetween > 110)
        {
            if (check_reverse)
            {
                message = m1;
                MessTime = 5;
                isImortantMessage = true;
            }
        }
        else
        {
            // The guide light and text show only while no marker is touched.
            if (cube1 == true || cube2 == true || cube3 == true || cube4 == true)
            {
                light.gameObject.SetActive(false);
                text.gameObject.SetActive(false);
            }
            else
            {
                light.gameObject.SetActive(true);
                text.gameObject.SetActive(true);
            }

            // Two-marker patterns: 1 and 4 show m2 in red; 2 and 3, 3 and 4, and 1 and 2 show m3,
            // m4 and m5 in green. A single marker matches none of these.
            if (cube1 == true && cube2 == false && cube3 == false && cube4 == true)
            {
                message = m2;
                color = "red";
                isImortantMessage = true;
                MessTime = 3;
            }
            if (cube1 == false && cube2 == true && cube3 == true && cube4 == false)
            {
                message = m3;
                color = "green";
                isImortantMessage = true;
                MessTime = 3;
            }
            if (cube1 == false && cube2 == false && cube3 == true && cube4 == true)
            {
                message = m4;
                color = "green";
                isImortantMessage = true;
                MessTime = 3;
            }
            if (cube1 == true && cube2 == true && cube3 == false && cube4 == false)
            {
                message = m5;
                color = "green";
                isImortantMessage = true;
                MessTime = 3;
            }

            // Three of four markers, or the diagonal pairs 2 and 4 or 1 and 3, show m6. MessTime
            // is not changed here, so m6 is drawn enlarged only while a time left from an earlier
            // message is still above 0.
            if (cube1 == false && cube2 == true && cube3 == true && cube4 == true
             || cube1 == true && cube2 == false && cube3 == true && cube4 == true
             || cube1 == true && cube2 == true && cube3 == false && cube4 == true
             || cube1 == true && cube2 == true && cube3 == true && cube4 == false
             || cube1 == false && cube2 == true && cube3 == false && cube4 == true
             || cube1 == true && cube2 == false && cube3 == true && cube4 == false)
            {
                message = m6;
                color = "green";
                isImortantMessage = true;
            }
        }
    }

    void Turn_on_audio()
    {
        AudioListener.volume = 1;
        AudioListener.pause = false;
    }
    void Turn_off_audio()
    {
        AudioListener.volume = 0;
        AudioListener.pause = true;
    }
    /// <summary>
    /// Scales a layout value from the 1366-wide reference screen. The integer division truncates.
    /// For example, width 1920 and input 90 gives 172800 / 1366 = 126.
    /// </summary>
    int scale_widht(int input)
    {
        return Screen.width * input / 1366;
    }
    /// <summary>
    /// Same as scale_widht against a 730-high reference; e.g. height 1080 and input 90 gives 97200
    /// / 730 = 133.
    /// </summary>
    int scale_height(int input)
    {
        return Screen.height * input / 730;
    }
    /// <summary>
    /// Public reset to the start screen: clears the clock and end flags and reactivates for_remove.
    /// It does not move the car or camera, which the showcase loop in Update takes over from the
    /// next frame.
    /// </summary>
    public void inicilize2()
    {
        ApplicationModel.menu_level = 1;
        timer = 0.0f;
        timeLeft = 240.0f;
        GameTime = 240;
        cube1 = false;
        cube2 = false;
        cube3 = false;
        cube4 = false;
        isWin = false;
        isDamaged = false;

        show_menu = false;

        for_remove.SetActive(true);
    }
}
