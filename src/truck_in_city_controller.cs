/*
 * Runs one timed truck-parking level in Unity: an intro screen, a 120-second drive, a pause panel,
 * a result panel and a paged level picker, all drawn with immediate-mode GUI.
 * ApplicationModel.menu_level decides what happens: OnGUI picks the screen to draw and whether
 * audio plays, and Update poses or releases the truck and trailer, counts down the clock and reads
 * the six static cube flags. When damage, timeout or a win is flagged, Update moves the game to
 * the result screen (3). A new best time is held in result_final and update_result and written to
 * the PlayerPrefs key timeLeft4 only when the player leaves or restarts. create_car builds the
 * computer-driven car.
 */
using UnityEngine;
/// <summary>
/// Start records this object's pose, and Update and current_level_fixed_cam move it, so this object
/// acts as the camera.
/// </summary>
public class truck_in_city_controller : MonoBehaviour
{           
    /// <summary>
    /// Truck that is posed during the intro, reset by inicialize and watched by the fixed cameras.
    /// Its Rigidbody is kinematic on the intro screen and released on every frame of play.
    /// </summary>
    public GameObject scania;
    public GameObject trailer;
    /// <summary>
    /// Camera pose captured in Start. Update snaps back to it on every frame while the intro screen
    /// (menu_level 1) is shown, so other camera moves do not last there.
    /// </summary>
    Vector3 inicial_cam_pos;
    Vector3 inicial_cam_rot;
    /// <summary>
    /// Seconds remaining. Start and inicialize set it to 120, and only level 2 reduces it by
    /// Time.deltaTime. Below 0 it sets isTimeOver. Time.deltaTime is 0 while timeScale is 0, so the
    /// clock freezes during pause and on the result screen.
    /// </summary>
    public float timeLeft;
    /// <summary>
    /// Makes show_win_lose_menu call ShowInterstitial only once per result screen. It is cleared
    /// there and set again by inicialize for the next attempt.
    /// </summary>
    bool ad_showed;
    /// <summary>
    /// Intro clock. While menu_level is 1 it runs from 0 to just past 2 seconds and then restarts,
    /// switching the truck and trailer between two poses at the 1-second mark.
    /// </summary>
    float timer = 0;
    /// <summary>
    /// Seconds the current message keeps its enlarged, centred layout in Show_time. Update lowers
    /// it only in level 2 and stops once it is -1 or below.
    /// </summary>
    float MessTime;
    bool isImortantMessage = false;
    /// <summary>
    /// Text of the message box drawn by Show_time. check_position_car, Show_time, Update and
    /// inicialize overwrite it, and show_win_lose_menu resets it on each call.
    /// </summary>
    string message;
    /// <summary>
    /// Last message whose highlight ran out. Show_time compares the current text against it, so the
    /// same text is not enlarged a second time in a row.
    /// </summary>
    string message2;
    /// <summary>
    /// "red" or "green" selects the message colour in Show_time. Any other value, including the
    /// initial null, leaves the text green.
    /// </summary>
    string color;
    bool isWin = false;
    bool isTimeOver = false;
    public GUIStyle free_mode2;
    /// <summary>
    /// Static, so other scripts can set it. Update treats it like timeout and a win: any true
    /// outcome flag sends the game to the result screen and stops time.
    /// </summary>
    public static bool isDamaged = false;
    /// <summary>
    /// Six static target flags that other scripts can set. A win needs all six true at once, and
    /// check_position_car turns partial patterns into hints and toggles the guide light and text.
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
    public GUIStyle style_camera;
    /// <summary>
    /// Static camera view index. Start sets it to 2, inicialize to 5, and the camera button adds
    /// one. Update copies cam1's position when it is 1 and uses the fixed cameras when it is 6.
    /// </summary>
    public static int i;
    public Texture scr_1,scr_2,scr_3,scr_4,scr_5,scr_6,scr_7,scr_8,scr_Free_mode;
    public GameObject light;
    public GameObject text;
    /// <summary>
    /// When another script sets this during play, Update reruns inicialize, shows the opening hint
    /// for 6 seconds and clears the flag, so each request is handled once.
    /// </summary>
    public static bool restrict = false;
    /// <summary>
    /// True while the pause panel is open. It hides the pause and camera buttons, mutes audio
    /// through OnGUI and keeps timeScale at 0 until Resume is pressed.
    /// </summary>
    bool show_menu;
    /// <summary>
    /// Select which of three fixed positions current_level_fixed_cam uses. When several are true,
    /// the last one checked wins.
    /// </summary>
    public static bool cam_pos1;
    public static bool cam_pos2;
    public static bool cam_pos3;
    /// <summary>
    /// Current page of the level picker, 1 to 3. Next Level jumps to page 2 before it starts
    /// loading.
    /// </summary>
    private int page_number=1;
    public GameObject GUIS;
    public AudioClip engineNoThrottle;
    public AudioClip engineThrottle;
    /// <summary>
    /// Once set, the result panel replaces its text with "Loading..." while a scene load is
    /// pending.
    /// </summary>
    bool load = false;


    public Transform target_1;
    public Transform target_2;
    public Transform target_3;
    public Transform target_4;

    /// <summary>
    /// Name of the body object last attached to mini. The next create_car call uses it to find and
    /// destroy that body before attaching a new one.
    /// </summary>
    private string name_of_new_body;
    /// <summary>
    /// The computer-driven car. The first create_car call instantiates it, and later calls reuse it
    /// and swap its body.
    /// </summary>
    GameObject mini;
    /// <summary>
    /// Makes the level picker show a red "Loading..." heading after a scene load has been started
    /// from this object.
    /// </summary>
    bool menu2_3=false;

    /// <summary>
    /// Elapsed seconds of a new best run. It waits here for the PlayerPrefs key timeLeft4 while
    /// update_result is true.
    /// </summary>
    int result_final;
    /// <summary>
    /// Total level time, used to turn timeLeft into elapsed time. With 82.6 seconds left, the run
    /// took 37.4 seconds, which rounds to 37.
    /// </summary>
    int GameTime;
    /// <summary>
    /// Pending-save flag. Each leave or restart path writes result_final once and then clears it,
    /// so the stored best changes only when the player moves on.
    /// </summary>
    bool update_result=false;

    /// <summary>
    /// Starts on the intro screen with a full clock and camera view 2, and spawns the first
    /// computer car. ApplicationModel.create_new_car is cleared because that car was just made.
    /// </summary>
    void Start()
    {
        // Recorded before anything moves this object, because level 1 restores exactly this pose
        // on every frame.
        inicial_cam_pos = transform.position;
        inicial_cam_rot = transform.eulerAngles;
        ApplicationModel.menu_level = 1;
        timer = 0;
        timeLeft = 120;
        GameTime = 120;
        cube1 = false;
        cube2 = false;
        cube3 = false;
        cube4 = false;
        isWin = false;
        i = 2;
        page_number = 1;
        create_car(new Vector3(141.44f, 1.5f, 146.06f));
        ApplicationModel.create_new_car = false;
        ad_showed = true;
    }
    void RequestInterstitial()
    {
        ad_showed = true;
    }
    /// <summary>
    /// Raises the static appodeal_show.show_appo flag. The effect of the flag is left to that
    /// class.
    /// </summary>
    void ShowInterstitial()
    {
        ad_showed = true;
        appodeal_show.show_appo = true;
    }


    /// <summary>
    /// Draws the screen for the current menu_level. Unity can call OnGUI several times per frame,
    /// for layout and for each input event, so the audio toggles and style building here repeat
    /// within one frame.
    /// </summary>
    void OnGUI()
    {
        // && binds tighter than ||, so audio plays on the intro screen, or in play while the pause
        // panel is closed. Every other case mutes and pauses the AudioListener.
        if (ApplicationModel.menu_level == 1 || ApplicationModel.menu_level == 2 && !show_menu)
        {
            Turn_on_audio();
        }
        else
        {
            Turn_off_audio();
        }

        // Screens: 1 is the intro, 2 is play with its optional pause panel, 3 is the result and 4
        // is the level picker. Each level is tested on its own, and only one matches per call.
        if (ApplicationModel.menu_level == 1)
        {
            Show_menu();

        }
        if (ApplicationModel.menu_level == 2)
        {
            Show_time();
            if (!show_menu)
            {
                // Square pause button in the top-left corner, 90 reference pixels on both sides
                // and scaled by width so it keeps its shape. On a 1920-wide screen it is 126
                // pixels.
                if (GUI.Button (new Rect (0, 0,scale_widht(90), scale_widht(90)), string.Empty, style))
                {
                    // Pausing mutes audio at once. The audio check at the top of OnGUI keeps it
                    // muted on later calls while show_menu stays true.
                    show_menu = true;
                    AudioListener.volume = 0;
                    AudioListener.pause = true;
                }
                // Camera button at the top-right. i is increased before change_view is called, the
                // same order inicialize uses.
                if (GUI.Button (new Rect (Screen.width-scale_widht(95),scale_height(5),scale_widht(90), scale_widht(90)), string.Empty, style_camera))
                {
                    i++;
                    GetComponent<CarCamerasController>().change_view();
                }
            }
            // timeScale is forced to 0 on every GUI call while paused. Resume is the path that
            // sets it back to 1.
            if (show_menu)
            {
                Time.timeScale = 0;
                show_win_lose_menu();
            }
        }
        // Result screen after damage, timeout or a win. By the time it is drawn, Update has
        // already stopped time.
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
    /// Per-frame logic matching OnGUI. It poses the rig on the intro screen, runs the clock and the
    /// target checks during play, and at the end promotes any outcome flag to the result screen.
    /// </summary>
    void Update()
    {
     
        // View 1 follows cam1's position only. Its rotation is not copied.
        if (i == 1)
        {
            transform.position = cam1.position;
        }
        // Intro: physics is frozen, so gravity and collisions do not disturb the poses set below.
        if (ApplicationModel.menu_level == 1)
        {
            scania.GetComponent<Rigidbody>().isKinematic = true;
            trailer.GetComponent<Rigidbody>().isKinematic = true;
            transform.position = inicial_cam_pos;
            transform.eulerAngles = inicial_cam_rot;
            // Worked trace: at timer 0.5 the first pose is placed and at 1.5 the second. At 2.05
            // the second pose is placed and timer restarts at 0, so the display alternates about
            // once a second.
            timer += Time.deltaTime;
            if (timer < 1)
            {
                // First pose, held for the first second of each cycle.
                scania.transform.position = new Vector3(148.98f, 0.324f, 89.2f);
                scania.transform.eulerAngles = new Vector3(0, 0, 0);
                trailer.transform.position = new Vector3(148.97f, 0.8f, 83.92f);
                trailer.transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                // Second pose. It matches the start pose inicialize sets, so play begins where the
                // intro shows the truck.
                scania.transform.position = new Vector3(202.4f, 0.28f, 20.91f);
                scania.transform.eulerAngles = new Vector3(0, -90, 0);
                
                trailer.transform.position = new Vector3(207.50f, 0.61f , 20.9f );
                trailer.transform.eulerAngles = new Vector3(0f, -90f, 0);
                if (timer > 2)
                {
                    timer = 0;
                }
            }
            
        }
        if (ApplicationModel.menu_level == 2)
        {

            // A reset requested during play gets a longer, six-second opening hint than the usual
            // three-second hints.
            if (restrict == true)
            {
                inicialize();

                message = "Let's park this big truck";
                isImortantMessage = true;
                MessTime = 6.0f;
                restrict = false;
            }
            // Rebuilds the computer car at the same spawn point when another script requests it.
            // The flag is cleared so each request builds one car.
            if(ApplicationModel.create_new_car)
            {
                create_car(new Vector3(141.44f, 1.5f, 146.06f));
                ApplicationModel.create_new_car = false;
               
            }
            // Released on every frame of play, so the truck and trailer respond to physics again
            // after the intro held them kinematic.
            scania.GetComponent<Rigidbody>().isKinematic = false;
            trailer.GetComponent<Rigidbody>().isKinematic = false;

            // Once timeLeft drops below 0, the end of this same Update moves the game to level 3.
            // This block then stops running, so the clock goes at most one frame's step below
            // zero.
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
                isTimeOver = true;
            }
            // Counting stops once MessTime is -1 or lower, so an expired message does not run down
            // without limit.
            if (MessTime > -1)
            {
                MessTime -= Time.deltaTime;
            }
            // A win needs every one of the six target flags at the same moment. Partial sets only
            // produce hints in check_position_car.
            if (cube1 == true && cube2 == true && cube3 == true && cube4 == true && cube5 == true && cube6 == true)
            {
                isWin = true;
            }

            // Fixed-camera view: the position and aim are reapplied every frame so the camera
            // keeps facing the moving truck.
            if (i == 6)
            {
                current_level_fixed_cam();
            }
            // Runs every frame of play, so hints follow the current target flags.
            check_position_car();
            // The in-play GUI objects and the truck's DashBoard are active only in level 2. Every
            // other screen switches them off.
            GUIS.gameObject.SetActive(true);
            scania.GetComponentInChildren<DashBoard>().GetComponent<DashBoard>().enabled = true;
        }
        else
        {
            GUIS.gameObject.SetActive(false);
            scania.GetComponentInChildren<DashBoard>().GetComponent<DashBoard>().enabled = false;
        }
        
        // Runs on every screen. Level 4 is left alone so the level picker can stay open even
        // though the outcome flags are still set; any other level is forced to 3 with time
        // stopped.
        if (isDamaged == true || isTimeOver == true || isWin == true)
        {
            if (ApplicationModel.menu_level != 4)
            {
                 ApplicationModel.menu_level = 3;
                 Time.timeScale = 0;
            }
           
        } 
    }

    /// <summary>
    /// Turns the target flags into guidance. The guide light and text show only while no flag is
    /// set. The four two-flag hint patterns and the list in the last test never overlap, so at most
    /// one hint is chosen per call.
    /// </summary>
    void check_position_car()
    {

        if (cube1 == true || cube2 == true || cube3 == true || cube4 == true || cube5 == true || cube6 == true)
        {
            light.gameObject.SetActive(false);
            text.gameObject.SetActive(false);
        }
        else
        {

            light.gameObject.SetActive(true);
            text.gameObject.SetActive(true);
        }
        // cube1 and cube2 alone give the only red hint; the others use green. Each of these hints
        // sets MessTime to 3 on every frame, so it stays highlighted while the pattern lasts and
        // for about two seconds after the pattern changes.
        if (cube1 == true && cube2 == true && cube3 == false && cube4 == false)
        {
            message = "Move closer to middle of road";
            color = "red";
            isImortantMessage = true;
            MessTime = 3;
        }
        if (cube1 == false && cube2 == false && cube3 == true && cube4 == true)
        {
            message = "Move closer to edge of road";
            color = "green";
            isImortantMessage = true;
            MessTime = 3;
        }
        if (cube1 == false && cube2 == true && cube3 == false && cube4 == true)
        {
            message = "Move closer to YELLOW car";
            color = "green";
            isImortantMessage = true;
            MessTime = 3;
        }
        if (cube1 == true && cube2 == false && cube3 == true && cube4 == false)
        {
            message = "Move closer to RED car";
            color = "green";
            isImortantMessage = true;
            MessTime = 3;
        }
        // Matches four patterns with three of cube1 to cube4 set, two cross patterns with two set,
        // and the two cases where the first four are set but exactly one of cube5 and cube6 is
        // missing. MessTime is not renewed here, so the text is enlarged only while an earlier
        // countdown is still running.
        if (cube1 == false && cube2 == true && cube3 == true && cube4 == true || (cube1 == true && cube2 == false && cube3 == true && cube4 == true || (cube1 == true && cube2 == true && cube3 == false && cube4 == true || (cube1 == true && cube2 == true && cube3 == true && cube4 == false || (cube1 == true && cube2 == false && cube3 == false && cube4 == true || (cube1 == false && cube2 == true && cube3 == true && cube4 == false || (cube1 == true && cube2 == true && cube3 == true && cube4 == true && cube5 == false && cube6 == true || (cube1 == true && cube2 == true && cube3 == true && cube4 == true && cube5 == true && cube6 == false))))))))
        {
          
            message = "Park a Truck straight";
            color = "green";
            isImortantMessage = true;
        }
    }
    /// <summary>
    /// Intro screen: a task banner centred at the top and three buttons in a group anchored to the
    /// bottom edge. Each button sits on a Box with the same rectangle and style, and the font is
    /// loaded through Resources on every call.
    /// </summary>
    void Show_menu()
    {
        GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
        buttonStyle.fontSize = scale_widht(36);
        Font font = (Font)Resources.Load("Fonts/comic", typeof(Font));
        buttonStyle.font = font;
        buttonStyle.normal.textColor = Color.green;
        buttonStyle.hover.textColor = Color.green;
        buttonStyle.alignment = TextAnchor.UpperCenter;
        int menuWidth = scale_widht(600);
        int menuHeight = scale_height(340);
        // Centring: on a 1366 by 730 screen the menu is 600 by 340, so the group starts at x 383,
        // and the lower group at y 390.
        float screenPosX = (Screen.width - menuWidth) / 2f;
        float screenPosY = Screen.height - menuHeight;
        string accept_text = "Accept challenge!";
        string task_text = "City Truck parking in 2 minutes";
        GUI.BeginGroup(new Rect(screenPosX, 0, menuWidth, menuHeight));
        buttonStyle.fontSize = scale_widht(36);
        GUI.Box(new Rect(0, scale_height(5), menuWidth, scale_height(60)), string.Empty, buttonStyle);
        GUI.Box(new Rect(0, scale_height(5), menuWidth, scale_height(60)), string.Empty, buttonStyle);
        GUI.Box(new Rect(0, scale_height(5), menuWidth, scale_height(60)), task_text, buttonStyle);
        buttonStyle.normal.textColor = Color.green;
        buttonStyle.hover.textColor = Color.green;
        buttonStyle.fontSize = scale_widht(55);
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(screenPosX, screenPosY, menuWidth, menuHeight));
        GUI.Box(new Rect(scale_widht(10), scale_height(80), menuWidth - scale_widht(20), scale_height(80)), accept_text, buttonStyle);
        // Accept starts play. inicialize also sets menu_level 2, resets the truck and the clock
        // and restores timeScale.
        if (GUI.Button(new Rect(scale_widht(10), scale_height(80), menuWidth - scale_widht(20), scale_height(80)), accept_text, buttonStyle))
        {
            ApplicationModel.menu_level = 2;
            inicialize();
        }
        buttonStyle.normal.textColor = Color.white;
        buttonStyle.hover.textColor = Color.white;
        GUI.Box(new Rect(scale_widht(10), scale_height(170), menuWidth - scale_widht(20), scale_height(80)), string.Empty, buttonStyle);
        // Leaving for the level picker first writes any pending best time, as every leave path in
        // this class does.
        if (GUI.Button(new Rect(scale_widht(10), scale_height(170), menuWidth - scale_widht(20), scale_height(80)), "Other Levels", buttonStyle))
        {
            ApplicationModel.menu_level = 4;
            if (update_result == true)
            {
                PlayerPrefs.SetInt("timeLeft4", result_final);
                update_result = false;
            }
        }
        GUI.Box(new Rect(scale_widht(10), scale_height(260), menuWidth - scale_widht(20), scale_height(80)), "Exit", buttonStyle);
        if (GUI.Button(new Rect(scale_widht(10), scale_height(260), menuWidth - scale_widht(20), scale_height(80)), "Exit", buttonStyle))
        {
            if (update_result == true)
            {
                PlayerPrefs.SetInt("timeLeft4", result_final);
                update_result = false;
            }
            // Application.Quit is ignored in the editor, so the save just above is the only effect
            // there.
            Application.Quit();
        }
        GUI.EndGroup();
    }
    /// <summary>
    /// Draws the message box and the countdown during play. The message sits at the top centre.
    /// While a new message is highlighted, it moves a third of the way down with a larger font and
    /// width. The countdown box sits just right of the pause button.
    /// </summary>
    void Show_time()
    {
        GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
        buttonStyle.fontSize = scale_widht(36);
        Font font = (Font)Resources.Load("Fonts/comic", typeof(Font));
        buttonStyle.font = font;
        int labelWidth = scale_widht(420);
        float xLabel = (Screen.width - labelWidth)/2f;
        int scoreHeigth = scale_height(50);
        float yScore = 0;
        // The style is rebuilt here, so the size and font set just above do not carry over. The
        // font is loaded again below.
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
        font = (Font)Resources.Load("Fonts/comic", typeof(Font));
        buttonStyle.font = font;
        buttonStyle.fontSize = scale_widht(25);
        // A message is enlarged only while MessTime is above 0 and the text differs from message2.
        // When MessTime falls to 1 or lower, the highlight ends and message2 records the text, so
        // the same text is not enlarged again.
        if (isImortantMessage && MessTime > 0)
        {
            if (message != message2)
            {
                buttonStyle.fontSize = scale_widht(35);
                labelWidth = scale_widht(540);
                xLabel = (Screen.width - labelWidth) / 2f;
                // For a 50-tall box on a 730-tall screen this gives y = (730 - 50) / 3, about
                // 226.7.
                yScore = (Screen.height - scoreHeigth)/3f;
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
        // The message text is drawn in every case. Only its position, size and width depend on the
        // highlight.
        GUI.Box(new Rect(xLabel, yScore, labelWidth, scoreHeigth), (message), buttonStyle);
   
        buttonStyle.normal.textColor = Color.red;
        buttonStyle.hover.textColor = Color.red;
        buttonStyle.fontSize = scale_widht(30);
        xLabel = (Screen.width - labelWidth) / 2f;
        labelWidth = scale_widht(200);
        xLabel = (Screen.width - labelWidth)/2f;

        GUI.Box(new Rect(scale_widht(90), scale_height(5), labelWidth, scale_height(50)), string.Empty, buttonStyle);
        // Mathf.RoundToInt rounds to the nearest whole second, so 82.6 seconds left is shown as
        // "Left:83 s".
        GUI.Box(new Rect(scale_widht(90), scale_height(5), labelWidth, scale_height(50)), "Left:" + (Mathf.RoundToInt(timeLeft)) + " s", buttonStyle);
        // True while timeLeft is between 10 and 11. Each GUI call in that second sets MessTime
        // back to 3, so the warning stays highlighted until MessTime reaches 1, about two seconds
        // after the 10-second mark.
        if (timeLeft < 11 && timeLeft > 10)
        {
            message = "less than 10s left";
            isImortantMessage = true;
            MessTime = 3;
            color = "red";
        }
    }
    /// <summary>
    /// Resets for a new attempt. It clears the pause and outcome flags, returns the truck and
    /// trailer to the start pose with no motion, zeroes drivetrain speed and steering, and selects
    /// camera view 5 with the first fixed camera. It then refills the clock, resumes time and
    /// enters level 2.
    /// </summary>
    void inicialize()
    {

        appodeal_show.hide_banner = true;
        ad_showed = true;
        show_menu = false;
        scania.transform.position = new Vector3(202.4f, 0.28f, 20.91f);
        scania.transform.eulerAngles = new Vector3(0, -90, 0);
        
        trailer.transform.position = new Vector3(207.50f, 0.61f, 20.9f);
        trailer.transform.eulerAngles = new Vector3(0f, -90f, 0);
        // Velocities are zeroed after moving the truck, so it does not keep momentum from the last
        // attempt.
        scania.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        trailer.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        scania.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
        trailer.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
        scania.GetComponent<Drivetrain>().velo = 0;
        scania.GetComponent<MobileCarController>().steeringWheelsteerAngle = 0;
        // The index is set before change_view is called, in the same order the camera button uses.
        i = 5;
        GetComponent<CarCamerasController>().change_view();
        cam_pos1 = true;
        timeLeft = 120;
        
        message = "Park a Truck";
        ApplicationModel.menu_level = 2;
        Time.timeScale = 1;
        isDamaged = false;
        isWin = false;
        isTimeOver = false;
        cube1 = false;
        cube2 = false;
        cube3 = false;
        cube4 = false;
        // A best time pending from the previous attempt is saved before the new run can overwrite
        // result_final.
        if (update_result == true)
        {
            PlayerPrefs.SetInt("timeLeft4", result_final);

            update_result = false;
        }

    }
    /// <summary>
    /// Draws the pause panel when menu_level is 2, or the result panel on any other level. It runs
    /// on every GUI call, so the best-time comparison is repeated each time. With time stopped, the
    /// elapsed value stays the same between calls.
    /// </summary>
    void show_win_lose_menu()
    {
        // The banner flag is raised on every call. Resume, Replay and Other Levels set
        // hide_banner, either directly or through inicialize.
        appodeal_show.show_banner = true;
        // ShowInterstitial is called only on the first result-screen call. inicialize sets
        // ad_showed again for the next attempt.
        if (ApplicationModel.menu_level == 3 && ad_showed == true)
        {
            ShowInterstitial();
            ad_showed = false;
        }

        GUIStyle myStyle;
        string new_message_text = string.Empty;
        myStyle = new GUIStyle(GUI.skin.button);
        myStyle.fontSize = scale_widht(20);
        myStyle.normal.textColor = Color.green;
        myStyle.hover.textColor = Color.green;
        myStyle.alignment = TextAnchor.UpperCenter;
        int resultWidth = scale_widht(500);
        int resultHeight = scale_height(420);
        int add_y = scale_height(40);
        // The message is overwritten on every call, so after Resume the message box shows this
        // text until check_position_car replaces it.
        message = "Park between Yellow and RED car";
        if (isWin == true)
        {
            myStyle.normal.textColor = Color.green;
            myStyle.hover.textColor = Color.green;
            // PlayerPrefs.GetInt returns 0 for a missing key, so 0 means there is no saved best
            // yet. Example: with 45 stored and 37 for this run, the faster branch makes 37
            // pending. With 30 stored, this run is shown next to the best and nothing is pending.
            if (PlayerPrefs.GetInt("timeLeft4") == 0)
            {
                // First record: with 120 seconds total and 82.6 left, 37 becomes result_final and
                // waits to be saved.
                new_message_text = "You have done it in " + (Mathf.RoundToInt(GameTime - timeLeft)) + "s";
                
                result_final = Mathf.RoundToInt(GameTime - timeLeft);
                update_result = true;

            }
            else if (PlayerPrefs.GetInt("timeLeft4") > Mathf.RoundToInt(GameTime - timeLeft))
            {
                new_message_text = "You have done it faster! \n Your new time is " + (Mathf.RoundToInt(GameTime - timeLeft)) + "s";
             
                update_result = true;
                result_final = Mathf.RoundToInt(GameTime - timeLeft);
                
            }
            else if (PlayerPrefs.GetInt("timeLeft4") <= Mathf.RoundToInt(GameTime - timeLeft))
            {
                new_message_text = "You have done it in " + (Mathf.RoundToInt(GameTime - timeLeft)) + "s\n Your best result is  " + PlayerPrefs.GetInt("timeLeft4") + "s";
            }
        }
        // Panel height: 320 for a loss, 430 for a win with its three buttons and 330 for the pause
        // panel. The width is 500 in every case, and the panel is centred on screen.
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
       
            float screenPosX = (Screen.width - resultWidth)/2f;
            float screenPosY = (Screen.height - resultHeight)/2f;
            GUI.BeginGroup(new Rect(screenPosX,screenPosY ,resultWidth, resultHeight));
            GUI.Box(new Rect(0,0, resultWidth, resultHeight), string.Empty, myStyle);
            GUI.Box(new Rect(0,0, resultWidth, resultHeight), string.Empty, myStyle);
            GUI.Box(new Rect(0,0, resultWidth, resultHeight), string.Empty, myStyle);

            myStyle.fontSize = scale_widht(60);
            // Result branch. Damage is checked before time-over, so when both are set the
            // time-over text is shown. A win only shrinks the font and keeps the text built above,
            // unless a load is pending.
            if (ApplicationModel.menu_level != 2)
            {
                if (isDamaged == true)
                {
                    myStyle.normal.textColor = Color.red;
                    myStyle.hover.textColor = Color.red;
                    new_message_text = "Car Damaged";
                }
                if (isTimeOver == true)
                {
                    myStyle.normal.textColor = Color.red;
                    myStyle.hover.textColor = Color.red;
                    new_message_text = "Time is Over";
                }
               
                if (isWin == true)
                {
                     myStyle.fontSize = scale_widht(40);
                }
                if (load == true)
                {
                    new_message_text = "Loading...";
                }
                GUI.Box(new Rect(0,0, resultWidth, resultHeight), new_message_text, myStyle);

                // A loss offers Replay and Other Levels. The buttons are offset by add_y so they
                // sit below the title text.
                if (isWin != true)
                {
                    myStyle.fontSize = scale_widht(60);
                    myStyle.normal.textColor = Color.green;
                    myStyle.hover.textColor = Color.white;
                    if (GUI.Button(new Rect(scale_widht(10),scale_height(70)+add_y,resultWidth-scale_widht(20),scale_height(90)),("Replay"), myStyle))
                    {
                        // Audio is restored here, ahead of OnGUI doing the same once inicialize
                        // has set level 2.
                        AudioListener.volume = 1;
                        AudioListener.pause = false;
                        inicialize();
                    }
                   
                    myStyle.fontSize = scale_widht(50);
                    myStyle.normal.textColor = Color.white;
                    myStyle.hover.textColor = Color.white;
                    if (GUI.Button(new Rect(scale_widht(10),scale_height(180)+add_y,resultWidth-scale_widht(20), scale_height(80)), "Other Levels", myStyle))
                    {
                        appodeal_show.hide_banner = true;
                        Time.timeScale = 1;
                        ApplicationModel.menu_level = 4;
                        if (update_result == true)
                        {
                            PlayerPrefs.SetInt("timeLeft4", result_final);
                            update_result = false;
                        }
                    }

                }
                else {
                    myStyle.normal.textColor = Color.green;
                    myStyle.hover.textColor = Color.white;
                    myStyle.alignment = TextAnchor.MiddleCenter;
                    myStyle.fontSize = scale_widht(50);
                    // Next Level saves any pending best time, then shows page 2 of the picker in
                    // its loading state and loads scene "5" with time running again.
                    if (GUI.Button(new Rect(scale_widht(10),scale_height(70)+add_y,resultWidth-scale_widht(20), scale_height(80)), "Next Level", myStyle))
                    {
                        if (update_result == true)
                        {
                          
                            PlayerPrefs.SetInt("timeLeft4", result_final);
                            update_result = false;
                        }
                        page_number = 2;
                        // Level 4 is used because isWin stays set. Update leaves level 4 alone,
                        // but would force any other level back to 3.
                        ApplicationModel.menu_level = 4;
                        load = true;
                        Time.timeScale = 1;
                        menu2_3 = true;
                        Application.LoadLevel("5");
                    }
                    myStyle.normal.textColor = Color.white;
                    if (GUI.Button(new Rect(scale_widht(10),scale_height(170)+add_y,resultWidth-scale_widht(20), scale_height(80)), "Replay", myStyle))
                    {
                        appodeal_show.hide_banner = true;
                        AudioListener.volume = 1;
                        AudioListener.pause = false;
                        inicialize();
                        
                    }
                    if (GUI.Button(new Rect(scale_widht(10),scale_height(270)+add_y,resultWidth-scale_widht(20), scale_height(80)), "Other levels", myStyle))
                    {
                        Time.timeScale = 1;
                        appodeal_show.hide_banner = true;
                        ApplicationModel.menu_level = 4;
                        if (update_result == true)
                        {
                            PlayerPrefs.SetInt("timeLeft4", result_final);
                            update_result = false;
                        }
                    }
                }
            }
            else
            {
                // Pause panel: Resume only closes the panel and restarts time and audio. The
                // clock, the truck's physics state and the target flags are kept.
                myStyle.fontSize = scale_widht(65);
                if (GUI.Button(new Rect(scale_widht(10),0+add_y,resultWidth-scale_widht(20),scale_height(90)), "Resume", myStyle))
                {
                    AudioListener.volume = 1;
                    AudioListener.pause = false;
                    appodeal_show.hide_banner = true;
                    show_menu = false;
                    Time.timeScale = 1;
                }                
                myStyle.fontSize = scale_widht(50);
                myStyle.normal.textColor = Color.white;
                myStyle.hover.textColor = Color.white;
                if (GUI.Button(new Rect(scale_widht(10),scale_height(110)+add_y,resultWidth-scale_widht(20), scale_height(70)), "Other Levels", myStyle))
                {
                    Time.timeScale = 1;
                    appodeal_show.hide_banner = true;
                    ApplicationModel.menu_level = 4;
                    if (update_result == true)
                    {
                        PlayerPrefs.SetInt("timeLeft4", result_final);
                       
                        update_result = false;
                    }
                }
                
                // Exit is narrower than the other buttons, inset 110 reference pixels on each
                // side.
                if (GUI.Button(new Rect(scale_widht(10)+scale_widht(110),scale_height(200)+add_y,resultWidth-scale_widht(220), scale_height(70)), "Exit", myStyle))
                {
                    appodeal_show.hide_banner = true;
                    if (update_result == true)
                    {
                        appodeal_show.hide_banner = true;
                        PlayerPrefs.SetInt("timeLeft4", result_final );
                        update_result = false;
                    }
                    Application.Quit();
                }
               
            }
            myStyle.fontSize = scale_widht(50);
            myStyle.normal.textColor = Color.white;
            myStyle.hover.textColor = Color.white;
            GUI.EndGroup();
        
    }
    /// <summary>
    /// Level picker with three pages of three image tiles. The best-time boxes read PlayerPrefs
    /// keys timeLeft1 to timeLeft7 and show "-" when a key is unset. Tiles for other scenes set the
    /// loading flags and call Application.LoadLevel, and NEXT and BACK change page_number.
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

        // A key that was never saved reads as 0 and keeps the "-" placeholder.
        if (PlayerPrefs.GetInt("timeLeft1") != 0)
        {
             result1 = PlayerPrefs.GetInt("timeLeft1") + "s";
        }
        if (PlayerPrefs.GetInt("timeLeft2") != 0)
        {
            result2 = PlayerPrefs.GetInt("timeLeft2") + "s";
        }
        if (PlayerPrefs.GetInt("timeLeft3") != 0)
        {
            result3 = PlayerPrefs.GetInt("timeLeft3") + "s";
        }
        if (PlayerPrefs.GetInt("timeLeft4") != 0)
        {
            result4 = PlayerPrefs.GetInt("timeLeft4") + "s";
        }
        if (PlayerPrefs.GetInt("timeLeft5") != 0)
        {
            result5 = PlayerPrefs.GetInt("timeLeft5") + "s";
        }   
        if (PlayerPrefs.GetInt("timeLeft6") != 0)
        {
            result6 = PlayerPrefs.GetInt("timeLeft6") + "s";
        }
        if (PlayerPrefs.GetInt("timeLeft7") != 0)
        {
            result7 = PlayerPrefs.GetInt("timeLeft7") + "s";
        }
        GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
        buttonStyle.fontSize = scale_widht(36);
        Font font = (Font)Resources.Load("Fonts/comic", typeof(Font));
        buttonStyle.font = font;
        buttonStyle.normal.textColor = Color.green;
        buttonStyle.hover.textColor = Color.green;
        buttonStyle.alignment = TextAnchor.UpperCenter;
        buttonStyle.fontSize = scale_widht(55);
        // After a load starts, the heading becomes a red "Loading...", while the tiles are still
        // drawn.
        if (menu2_3)
        {
            message_text = "Loading...";
            buttonStyle.normal.textColor = Color.red;
            buttonStyle.hover.textColor = Color.red;
        }
        GUI.Box(new Rect(0,scale_widht(10), Screen.width, Screen.height), string.Empty, buttonStyle);
        GUI.Box(new Rect(0, scale_widht(10), Screen.width, Screen.height), string.Empty, buttonStyle);
        GUI.Box(new Rect(0,scale_widht(10), Screen.width, Screen.height), string.Empty, buttonStyle);
        GUI.Box(new Rect(0,scale_widht(10), Screen.width, Screen.height), string.Empty, buttonStyle);
        GUI.Box(new Rect(0, scale_widht(10), Screen.width, Screen.height), string.Empty, buttonStyle);
        GUI.Box(new Rect(0, scale_widht(10), Screen.width, Screen.height), string.Empty, buttonStyle);
        GUI.Box(new Rect(0,scale_widht(10), Screen.width, Screen.height),  message_text, buttonStyle);
        buttonStyle.fontSize = scale_widht(36);
        buttonStyle.normal.textColor = Color.white;
        buttonStyle.hover.textColor = Color.white;
        // GUI.backgroundColor is shared GUI state: yellow tints the tiles, and red, set further
        // down, tints the best-time boxes drawn after it.
        GUI.backgroundColor = Color.yellow;
        if (page_number == 1)
        {
            // Tiles are a third of the screen wide minus 10 reference pixels and reach down from
            // the heading. The title and best-time boxes are drawn over them afterwards.
            if (GUI.Button(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_1, "hint")))
            {
                // If the chosen scene is already loaded, only the ApplicationModel flags are
                // cleared and nothing is reloaded.
                if (Application.loadedLevelName == "secondScene")
                {
                    ApplicationModel.menu_3 = false;
                    ApplicationModel.load = false;
                }
                else
                {
                    ApplicationModel.menu_3 = false;
                    menu2_3 = true;
                    Time.timeScale = 1;
                    ApplicationModel.menu_level = 4;
                    load = true;
                    menu2_3 = true;
                    Application.LoadLevel("secondScene");
                }
                
            }
            if (GUI.Button(new Rect(Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_2, "hint")))
            {
                if (Application.loadedLevelName == "unitycar222")
                {
                    ApplicationModel.menu_3 = false;
                    ApplicationModel.load = false;
                }
                else
                {
                    menu2_3 = true;
                    Time.timeScale = 1;
                    ApplicationModel.menu_level = 4;
                    load = true;
                    menu2_3 = true;
                    ApplicationModel.menu_3 = false;
                    Application.LoadLevel("unitycar222");
                }
                
            }
            if (GUI.Button(new Rect(2 * Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_3, "hint")))
            {
                if (Application.loadedLevelName == "third")
                {
                    ApplicationModel.menu_3 = false;
                    ApplicationModel.load = false;
                }
                else
                {
                    menu2_3 = true;
                    Time.timeScale = 1;
                    ApplicationModel.menu_level = 4;
                    load = true;
                    menu2_3 = true;
                    ApplicationModel.menu_3 = false;
                    Application.LoadLevel("third");
                }
               
            }
            GUI.Box(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10), scale_height(60)), "Parallel parking", buttonStyle);
            GUI.Box(new Rect(Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), scale_height(60)), "Reverse parking", buttonStyle);
            GUI.Box(new Rect(2 * Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), scale_height(60)), "Truck parking", buttonStyle);
            buttonStyle.fontSize = scale_widht(26);
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.white;
            GUI.backgroundColor = Color.red;
            // On this page the left box shows the value stored under timeLeft2, and the middle box
            // the value under timeLeft1.
            GUI.Box(new Rect(0,Screen.height / 1.25f, Screen.width / 3-scale_widht(10), scale_height(80)), "Your best:\n" + result2, buttonStyle);
            GUI.Box(new Rect(Screen.width / 3+scale_widht(5),Screen.height / 1.25f, Screen.width / 3-scale_widht(10), scale_height(80)), "Your best:\n" + result1, buttonStyle);
            GUI.Box(new Rect(2 * Screen.width / 3+scale_widht(5),Screen.height / 1.25f, Screen.width / 3-scale_widht(10), scale_height(80)), "Your best:\n" + result3, buttonStyle);
            free_mode2.fontSize = scale_widht(38);
        }
        else if (page_number == 2)
        {         
            // This level's own tile returns to the intro screen in place. It clears the three
            // outcome flags so Update does not send the game straight back to the result screen.
            if (GUI.Button(new Rect(0, scale_height(90), Screen.width / 3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_4, "hint")))
            {
                if (Application.loadedLevelName == Application.loadedLevelName)
                {
                    ApplicationModel.menu_level = 1;
                    ApplicationModel.load = false;
                    isDamaged = false;
                    isWin = false;
                    isTimeOver = false;
                }
                else
                {
                    ApplicationModel.menu_3 = false;
                    Time.timeScale = 1;
                    menu2_3 = true;
                    ApplicationModel.menu_level = 4;
                    load = true;
                    menu2_3 = true;
                    Application.LoadLevel("truck_in_city");
                }
                
            }
            // Tiles for other scenes keep menu_level at 4 and set the loading flags before
            // Application.LoadLevel.
            if (GUI.Button(new Rect(Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_6, "hint")))
            {
                ApplicationModel.menu_level = 4;
                load = true;
                menu2_3 = true; 
                Application.LoadLevel("5");
            }
            if (GUI.Button(new Rect(2 * Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_5, "hint")))
            {
                menu2_3 = true;                
                ApplicationModel.menu_level = 4;
                load = true;
                menu2_3 = true;
                ApplicationModel.menu_3 = false;
                Application.LoadLevel("6");
            }
            GUI.Box(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10), scale_height(60)), "Truck in City", buttonStyle);
            GUI.Box(new Rect(Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), scale_height(60)), "Sport Car", buttonStyle);
            GUI.Box(new Rect(2 * Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), scale_height(60)), "Turn & Park", buttonStyle);
            buttonStyle.fontSize = scale_widht(26);
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.white;
            GUI.backgroundColor = Color.red;
            // The first box on page 2 shows timeLeft4, the key every save in this class writes.
            GUI.Box(new Rect(0,Screen.height / 1.25f, Screen.width / 3-scale_widht(10), scale_height(80)), "Your best:\n" + result4, buttonStyle);
            GUI.Box(new Rect(Screen.width / 3+scale_widht(5),Screen.height / 1.25f, Screen.width / 3-scale_widht(10), scale_height(80)), "Your best:\n" + result5, buttonStyle);
            GUI.Box(new Rect(2 * Screen.width / 3+scale_widht(5),Screen.height / 1.25f, Screen.width / 3-scale_widht(10), scale_height(80)), "Your best:\n" + result6, buttonStyle);
            
        }
        else if (page_number == 3)
        {
            // The three page-3 tiles load the same free_mode scene. They differ only in the
            // ApplicationModel.free_or_not value (1, 2 or 0) stored first.
            if (GUI.Button(new Rect(0, scale_height(90), Screen.width / 3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_7, "hint")))
            {
                ApplicationModel.menu_level = 4;
                menu2_3 = true;               
                ApplicationModel.menu_3 = false;
                Time.timeScale = 1;
                ApplicationModel.free_or_not = 1;
                Application.LoadLevel("free_mode");
            }
            if (GUI.Button(new Rect(Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_8, "hint")))
            {
                ApplicationModel.menu_level = 4;
                menu2_3 = true;               
                ApplicationModel.menu_3 = false;
                Time.timeScale = 1;
                ApplicationModel.free_or_not = 2;
                Application.LoadLevel("free_mode");
             
            }
            if (GUI.Button(new Rect(2 * Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), Screen.height), new GUIContent(string.Empty, scr_Free_mode, "hint")))
            {
                ApplicationModel.menu_level = 4;
                load = true;
                menu2_3 = true;
                ApplicationModel.menu_3 = false;
                ApplicationModel.free_or_not = 0;
                Application.LoadLevel("free_mode");
            }
            GUI.Box(new Rect(0,scale_height(90),Screen.width/3-scale_widht(10), scale_height(60)), "Drive&Park", buttonStyle);
            GUI.Box(new Rect(Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), scale_height(60)), "NOT Parking", buttonStyle);
            GUI.Box(new Rect(2 * Screen.width / 3+scale_widht(5),scale_height(90), Screen.width / 3-scale_widht(10), scale_height(60)), "Free mode", buttonStyle);
            buttonStyle.fontSize = scale_widht(26);
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.white;
            GUI.backgroundColor = Color.red;
            // Only the first page-3 tile reads a stored record; the other two boxes always show
            // "-".
            GUI.Box(new Rect(0,Screen.height / 1.25f, Screen.width / 3-10, scale_height(80)), "Your best:\n" + result7, buttonStyle);
            GUI.Box(new Rect(Screen.width / 3+scale_widht(5),Screen.height / 1.25f, Screen.width / 3-scale_widht(10), scale_height(80)), "Your best:\n-", buttonStyle);
            GUI.Box(new Rect(2 * Screen.width / 3+scale_widht(5),Screen.height / 1.25f, Screen.width / 3-scale_widht(10), scale_height(80)), "Your best:\n-", buttonStyle);
            free_mode2.fontSize = scale_widht(38);
        }

        string next_back = string.Empty;
        // On every page, NEXT is placed flush with the right edge, at the screen width minus the
        // 220-wide button. On a 1366-wide screen that is x 1146.
        float position_next_back = 10;
        if (page_number == 1)
        {
           next_back = "NEXT";

              position_next_back = Screen.width-scale_widht(220);
        }
        if (page_number == 2)
        {         
            next_back = "NEXT";
            position_next_back = Screen.width-scale_widht(220);         
        }
        if (page_number == 3)
        {  
            next_back = "NEXT";
            position_next_back = Screen.width-scale_widht(220);
        }
        free_mode2.fontSize = scale_widht(38);
        free_mode2.normal.textColor = Color.white;
        free_mode2.hover.textColor = Color.green;
	    // NEXT is not drawn on page 3, so paging forward stops there. BACK, shown on pages 2 and
	    // 3, steps down one page at a time.
	    if (page_number!=3 && GUI.Button(new Rect(position_next_back, scale_height(10), scale_widht(220), scale_height(60)), next_back, free_mode2))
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
            Debug.Log("" + page_number);            
        }
        if (page_number == 2 || page_number == 3)
        {
            if (GUI.Button(new Rect(0, scale_height(10), scale_widht(220), scale_height(60)), "BACK", free_mode2))
            {
                if (page_number == 2)
                    page_number = 1;
                else if (page_number == 3)
                    page_number = 2;
                Debug.Log("" + page_number);
            }
        }
    }
    /// <summary>
    /// Moves this object to a fixed spot chosen by the static cam_pos flags, then turns it toward
    /// the truck. Later flags override earlier ones. If no flag is set, only the LookAt runs.
    /// </summary>
    void current_level_fixed_cam()
    {
        if (cam_pos1 == true)
        {
            transform.position = new Vector3(135.4f,6.7f,7.27f);
        }
        if (cam_pos2 == true)
        {
            transform.position = new Vector3(151.4f,6.7f,48.2f);
        }
        if (cam_pos3 == true)
        {
            transform.position = new Vector3(150.4f, 9.7f, 103.2f);
        }
         transform.LookAt(scania.transform);
    }
    /// <summary>
    /// Scales a size given for a 1366-wide layout to the current width. Integer maths truncates: on
    /// a 1920-wide screen, 90 gives 172800 / 1366 = 126.
    /// </summary>
    int scale_widht(int input)
    {
        return Screen.width*input/1366;
    }
    /// <summary>
    /// Same scaling for height against a 730-tall layout: on a 1080-tall screen, 50 gives 54000 /
    /// 730 = 73.
    /// </summary>
    int scale_height(int input)
    {
        return Screen.height * input / 730;
    }
    /// <summary>
    /// Sets both volume and pause, so the pause button's mute is fully undone.
    /// </summary>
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
    /// Builds or rebuilds the computer-driven car. The base object in mini is made once; each call
    /// removes its current body, attaches a body resource chosen at random and fits scale, offsets
    /// and wheels to it. It then places the car at pos_car, links its MouseCarController to the
    /// four targets and the truck, and starts it at rest on the "mouse" controller.
    /// </summary>
    void create_car(Vector3 pos_car)
    {
        
        // Random.Range with integer arguments excludes the maximum, so rand is 1 to 6, each
        // equally likely.
        int rand = Random.Range(1, 7);
        GameObject instance = null;
        if (rand < 8)
        {
            // On the first call, the base car is created and its built-in "body" child removed.
            // Later calls remove the body attached last time, found by the name saved near the
            // end.
            if (mini == null)
            {
                mini = (GameObject)Instantiate(Resources.Load("Mini Cooper"));
                Destroy(mini.transform.FindChild("body").gameObject);
                Debug.Log("it is null");
            }
            else {
                Destroy(mini.transform.FindChild(name_of_new_body).gameObject);
            }
            // The engine clips set on this component replace the car's own engine sounds.
            mini.GetComponent<SoundController>().engineNoThrottle = engineNoThrottle;
            mini.GetComponent<SoundController>().engineThrottle = engineThrottle;
            GameObject wheel_rear_left;
            GameObject wheel_front_right;
            GameObject wheel_rear_right;
            GameObject wheel_front_left;
            // The wheel children are looked up by name on each call. The body branches below move
            // them, scale them by 1.2 and set radius 0.4 so they fit each body.
            GameObject wheels = mini.transform.FindChild("Wheels").gameObject;
            wheel_front_left = wheels.transform.FindChild("WheelFL").gameObject;
            wheel_front_right = wheels.transform.FindChild("WheelFR").gameObject;
            wheel_rear_right = wheels.transform.FindChild("WheelRR").gameObject;
            wheel_rear_left = wheels.transform.FindChild("WheelRL").gameObject;
            if (rand == 1)
            {
                instance = (GameObject)Instantiate(Resources.Load("SUV"));
                // Assigning parent keeps the world pose, so the local scale, position and rotation
                // set afterwards place the body relative to mini.
                instance.transform.parent = mini.transform;
               
                instance.transform.localScale = new Vector3(0.94f, 1,1);
                instance.transform.localPosition = new Vector3(-0.03f, -1.063f, -0.732f);
                wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
                wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
                wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
                wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.141f);
                wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
                instance.transform.localEulerAngles = new Vector3(0, 0,0);

            }
            if (rand == 2)
            {
                instance = (GameObject)Instantiate(Resources.Load("Taxi")); ;
                instance.transform.localScale = new Vector3(0.88f, 0.85f, 0.85f);
                instance.transform.parent = mini.transform;
                instance.transform.localPosition = new Vector3(-0.025f, -0.873f, -0.482f);
                wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
                wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
                wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
                wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.141f);
                wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
                instance.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            if (rand == 3)
            {

                instance = (GameObject)Instantiate(Resources.Load("Saloon"));
                instance.transform.parent = mini.transform;              
                instance.transform.localScale = new Vector3(0.76f, 0.94f, 0.83f);
                instance.transform.localPosition = new Vector3(-0.09f, -0.963f, -0.482f);               
                wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                wheel_rear_right.transform.localPosition = new Vector3(0.73f, -0.27f, -1.761f);
                wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.751f);
                wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
                wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.141f);
                wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
                instance.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            if (rand == 4)
            {
                instance = (GameObject)Instantiate(Resources.Load("CopCar")); ;
                instance.transform.parent = mini.transform;
                instance.transform.localScale = new Vector3(0.95f, 0.88f, 0.92f);
                instance.transform.localPosition = new Vector3(-0.098f, -0.873f, -1.202f);
                wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
                wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
                wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
                wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.141f);
                wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
                instance.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            if (rand == 5)
            {
                instance = (GameObject)Instantiate(Resources.Load("Coupe"));
                instance.transform.parent = mini.transform;        
                instance.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
                instance.transform.localPosition = new Vector3(-1.788f, -0.873f, -0.359f);
                wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
                wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
                wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
                wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.141f);
                wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
                instance.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            if (rand == 6)
            {
                instance = (GameObject)Instantiate(Resources.Load("Pickup_Truck"));
                instance.transform.parent = mini.transform;
                instance.transform.localScale = new Vector3(1f ,1f ,0.88f);
                instance.transform.localPosition = new Vector3(-0.09f, -0.02f, -0.45f);
                wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                wheel_rear_right.transform.localPosition = new Vector3(0.74f, -0.27f, -1.681f);
                wheel_rear_left.transform.localPosition = new Vector3(-0.849f, -0.27f, -1.681f);
                wheel_front_left.transform.localPosition = new Vector3(-0.85f, -0.27f, 1.135f);
                wheel_front_right.transform.localPosition = new Vector3(0.7f, -0.27f, 1.141f);
                wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
                instance.transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            if (rand == 7)
            {
                instance = (GameObject)Instantiate(Resources.Load("Limo"));
                GameObject collider = mini.transform.FindChild("Collider").gameObject;
                collider.transform.localScale = new Vector3(1.25f, 1.15f, 2.07f);
                instance.transform.parent = mini.transform;
                instance.transform.localScale = new Vector3(1f, 1f, 0.97f);
                instance.transform.localPosition = new Vector3(-0.18f, -1.03f, -0.44f);
                instance.transform.localEulerAngles = new Vector3(0, 90,0);
                wheels.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                wheel_rear_right.transform.localPosition = new Vector3(0.6f, -0.29f, -3.118f);
                wheel_rear_left.transform.localPosition = new Vector3(-0.939f, -0.29f, -3.123f);
                wheel_front_left.transform.localPosition = new Vector3(-0.916f, -0.308f, 2.585f);
                wheel_front_right.transform.localPosition = new Vector3(0.634f, -0.308f, 2.62f);
                wheel_rear_right.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_rear_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_left.transform.GetComponent<Wheel>().radius = 0.4f;
                wheel_front_right.transform.GetComponent<Wheel>().radius = 0.4f;
              
            }
            // Unity names an instantiated object after its resource with "(Clone)" appended, for
            // example "Taxi(Clone)". That is the name FindChild looks for on the next call.
            name_of_new_body = instance.name;
            // The rim radius is the same for every body.
            wheel_rear_right.transform.GetComponent<Wheel>().rimRadius = 0.35f;
            wheel_rear_left.transform.GetComponent<Wheel>().rimRadius = 0.35f;
            wheel_front_left.transform.GetComponent<Wheel>().rimRadius = 0.35f;
            wheel_front_right.transform.GetComponent<Wheel>().rimRadius = 0.35f;
        }
        else
        {
            if (rand == 8)
                mini = (GameObject)Instantiate(Resources.Load("Nissan R34"));
            if (rand == 9)
                mini = (GameObject)Instantiate(Resources.Load("McLaren MP4"));
            if (rand == 10)
                mini = (GameObject)Instantiate(Resources.Load("Ape TukTuk"));
        }
        // Placed at pos_car. The yaw set at the end of this method leaves the car facing 180
        // degrees.
        mini.transform.position = pos_car;
        mini.transform.eulerAngles= new Vector3(0, 0, 0);  
        // The targets and the truck's transform go to the MouseCarController, and
        // SetController("mouse") below makes the car use it.
        mini.GetComponent<MouseCarController>().target_2 = target_2;
        mini.GetComponent<MouseCarController>().target_3 = target_3;
        mini.GetComponent<MouseCarController>().target_4 = target_4;
        // Hides the spawned car's dashboard child. The DashBoard that Update toggles belongs to
        // the truck.
        if (rand != 9)
        {
            mini.transform.FindChild("DashBoard").gameObject.SetActive(false);
        }
        else
        {
            mini.transform.FindChild("dashboard").gameObject.SetActive(false);
        }
        mini.GetComponent<Drivetrain>().light = mini;
        mini.GetComponent<MouseCarController>().target_1 = target_1;
        mini.GetComponent<CarDynamics>().SetController("mouse");
        mini.GetComponent<MouseCarController>().isComp = true;
        mini.GetComponent<MouseCarController>().mini = scania.gameObject.transform;
        // Speed, Rigidbody velocity and crash volume are set to 0 and the shift trigger is
        // cleared, so a rebuilt car starts at rest.
        mini.GetComponent<Drivetrain>().velo = 0;
        mini.GetComponent<SoundController>().crashHighVolume = 0;
        mini.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        mini.GetComponent<SoundController>().shiftTrigger = null;
        mini.transform.eulerAngles = new Vector3(0, 180, 0);
    }

}
