/*
 * Runs a menu scene with a start menu, settings and store pages, a level picker split into four
 * sliding pages, and a vehicle picker where the camera glides between highlight markers. Start
 * sizes each GUITexture against a 1280x800 reference and parks it at a stored viewport position,
 * mostly off screen. The Tween/DeTween pairs then slide whole pages in and out with iTween instead
 * of switching them on or off. Each frame Update flashes the lights, eases the camera toward the
 * flagged target, raycasts clicks on tagged vehicles and runs ButtonAction, which hit-tests button
 * rectangles. A level pick stores currentLevel and maxTime in statics, and an allowed vehicle
 * click stores selectedbike and loads "Loading1".
 */
using UnityEngine;

/// <summary>
/// Start stores the running instance in menuScript. The static fields below keep their values when
/// this scene is reloaded within one run, and Start relies on that when it reads level, levelPos
/// and the completion flags.
/// </summary>
public class MenuManager : MonoBehaviour
{
    //Declaring Main Menu Script for Manipulation
    public static MenuManager menuScript;

    //Highlighters in the Scene
    public GameObject cameraHighlighter1;
    /// <summary>
    /// Marker objects whose transforms are the camera destinations for vehicles 1 to 5. Update
    /// lerps camera1's position toward them and, for markers 2 to 5, its local rotation as well,
    /// while marker 1's rotation is copied directly when the picker is left.
    /// </summary>
    public GameObject cameraHighlighter2;
    public GameObject cameraHighlighter3;
    public GameObject cameraHighlighter4;
    public GameObject cameraHighlighter5;
    public GameObject cameraDefault;
    /// <summary>
    /// Camera target flags: each true flag makes Update lerp camera1 toward its marker every frame.
    /// For car 0 to 4, CarPosition sets one vehicle flag and clears the rest and the default. If
    /// several were true at once, the one checked last in Update would win that frame, since each
    /// lerp overwrites the position.
    /// </summary>
    public bool cameraTrue;
    public bool camera2True;
    public bool camera3True;
    public bool camera4True;
    public bool camera5True;
    /// <summary>
    /// Starts true, so from the first frame camera1 drifts toward cameraDefault until a level pick
    /// clears it.
    /// </summary>
    public bool cameraDefaultTrue = true;

    //SpotLights 1 to 5 
    public GameObject spotlight1;
    public GameObject spotlight2;
    public GameObject spotlight3;
    public GameObject spotlight4;
    public GameObject spotlight5;

    //To Unlock Levels and Cars Objects
    private Vector3 cameraPos = new Vector3(28.59566f, 7.03405f, -439.5678f);
    /// <summary>
    /// Fixed world points used by the carPos and carDefalutPos lerps in Update, not by the
    /// highlighter flags above.
    /// </summary>
    private Vector3 cameraDefaultPos = new Vector3(5.03365f, 7.03405f, -450.2515f);

    /// <summary>
    /// Start overwrites these four references with GameObject.Find on fixed scene names, so
    /// anything assigned in the Inspector is replaced. They pair with the truck locks as lock 2
    /// with Level3, 3 with Level5, 4 with Level7 and 5 with Level9, and the methods below toggle
    /// each text together with its lock.
    /// </summary>
    public GameObject Level3UnlockText;
    public GameObject Level5UnlockText;
    public GameObject Level7UnlockText;
    public GameObject Level9UnlockText;
    /// <summary>
    /// Frame countdown for the light flash: Update decrements it once per frame and resets it to
    /// 1000 on reaching 0, so the flash rate depends on frame rate rather than on elapsed time.
    /// </summary>
    public int timer2blink = 1000;

    /// <summary>
    /// Reused by Update for every click raycast instead of being created each frame; hit only holds
    /// a valid result after Physics.Raycast returns true.
    /// </summary>
    RaycastHit hit = new RaycastHit();
    Ray ray = new Ray();

    //######### GUI TEXTURES ############//  

    //FOR NEW GUI TEXTURES
    float buildTexPageWidth = 1280.0f;// buildTexWidth
    /// <summary>
    /// Reference resolution for GuiTextureSizer. A size given in these pixels is scaled by the real
    /// screen's ratio to 1280x800, so a 292-pixel-wide button on a 1920-wide screen becomes 1920 ×
    /// 292 / 1280 = 438 pixels.
    /// </summary>
    float buildTexPageHeight = 800.0f;// buildTexHeight

    //START MENU 
    public GUITexture police_Title_Gui;
    public GUITexture background_Gui;
    public GUITexture achievement_Gui;
    public GUITexture leaderBoard_Gui;
    public GUITexture moreGames_Gui;
    public GUITexture play_Gui;
    public GUITexture settings_Gui;
    public GUITexture store_Gui;
    /// <summary>
    /// Static switch for the light flash. ButtonAction clears it when leaving the start menu, and
    /// BlinkingTrue sets it again 1.3 s after a Home click, leaving both lights in whatever state
    /// they had when it was cleared.
    /// </summary>
    public static bool blinking_Effect = false;
    public GUITexture redLight;
    public GUITexture blueLight;

    /// <summary>
    /// Start-menu resting positions in viewport space, where x and y run from 0 to 1 across the
    /// screen and z sets draw order; an x of ±1.5 keeps an element off screen. DeTweenStartMenu
    /// slides each element back to the x stored here, so changing these values changes where the
    /// page hides.
    /// </summary>
    private Vector3 police_Title_Gui_Pos = new Vector3(-1.5f, 0.5f, 1);
    private Vector3 background_Gui_Pos = new Vector3(1.5f, 0.49f, 0);
    private Vector3 achievement_Gui_Pos = new Vector3(-1.5f, 0.88f, 0);
    private Vector3 leaderBoard_Gui_Pos = new Vector3(-1.5f, 0.88f, 0);
    private Vector3 moreGames_Gui_Pos = new Vector3(1.5f, 0.25f, 0);
    private Vector3 play_Gui_Pos = new Vector3(1.5f, 0.35f, 0);
    private Vector3 settings_Gui_Pos = new Vector3(1.5f, 0.15f, 0);
    private Vector3 store_Gui_Pos = new Vector3(1.5f, 0.05f, 0);

    // SETTINGS PAGE
    public GUITexture board_Gui;
    public GUITexture home_Settings_Gui;
    public GUITexture board_Title_Gui;
    public GUITexture setting_Title_Gui;
    public GUITexture sound_Gui;
    public GUITexture moreGames_Setting_Gui;

    /// <summary>
    /// The settings board parks above the screen at y 1.5 and is the one settings element slid on
    /// y; the others slide on x from ±1.5.
    /// </summary>
    private Vector3 board_Gui_Pos = new Vector3(0.15f, 1.5f, 0);
    private Vector3 home_Settings_Gui_Pos = new Vector3(-1.5f, 0.24f, 3);
    private Vector3 board_Title_Gui_Pos = new Vector3(1.5f, 0.4f, 3);
    private Vector3 setting_Title_Gui_Pos = new Vector3(1.5f, 0.82f, 3);
    private Vector3 sound_Gui_Pos = new Vector3(1.5f, 0.12f, 3);
    private Vector3 moreGames_Setting_Gui_Pos = new Vector3(1.5f, 0.24f, 3);

    // STORE PAGE
    public GUITexture buy_Noads_Gui;
    public GUITexture buy_Cars_Gui;
    public GUITexture buy_All_Levels_Gui;
    public GUITexture home_Store_Gui;
    public GUITexture moreGames_Store_Gui;
    public GUITexture no_Ads_Gui;
    public GUITexture board_Store_Gui;
    public GUITexture store_Title_Gui;
    public GUITexture unlock_Cars_Gui;
    public GUITexture unlock_All_Levels_Gui;

    /// <summary>
    /// The buy buttons and the car unlock panel park below the screen at y -1.5 and rise on y, the
    /// board drops in from y 1.5, and the remaining store elements slide on x.
    /// </summary>
    private Vector3 buy_Noads_Gui_Pos = new Vector3(0.34f, -1.5f, 3);
    private Vector3 buy_Cars_Gui_Pos = new Vector3(0.54f, -1.5f, 3);
    private Vector3 buy_All_Levels_Gui_Pos = new Vector3(0.73f, -1.5f, 3);
    private Vector3 home_Store_Gui_Pos = new Vector3(-1.5f, 0.19f, 1);
    private Vector3 moreGames_Store_Gui_Pos = new Vector3(1.5f, 0.19f, 1);
    private Vector3 no_Ads_Gui_Pos = new Vector3(-1.5f, 0.35f, 1);
    private Vector3 board_Store_Gui_Pos = new Vector3(0.15f, 1.5f, 0);
    private Vector3 store_Title_Gui_Pos = new Vector3(1.5f, 0.78f, 1);
    private Vector3 unlock_Cars_Gui_Pos = new Vector3(0.4f, -1.5f, 1);
    private Vector3 unlock_All_Levels_Gui_Pos = new Vector3(1.5f, 0.35f, 1);

    // LEVEL SELECTION
    public GUITexture home_Lvl_Sel_Gui;
    public GUITexture moreGames_Lvl_Sel_Gui;
    public GUITexture Title_Lvl_Sel_Gui;
    public GUITexture Board_Lvl_Sel_Gui;
    public GUITexture next_Lvl_Gui;
    public GUITexture prev_Lvl_Gui;
    public GUITexture level_1_Gui;
    public GUITexture lock_1_Gui;
    public GUITexture level_2_Gui;
    public GUITexture lock_2_Gui;
    public GUITexture level_3_Gui;
    public GUITexture lock_3_Gui;
    public GUITexture level_4_Gui;
    public GUITexture lock_4_Gui;
    public GUITexture level_5_Gui;
    public GUITexture lock_5_Gui;
    public GUITexture level_6_Gui;
    public GUITexture lock_6_Gui;
    public GUITexture level_7_Gui;
    public GUITexture lock_7_Gui;
    public GUITexture level_8_Gui;
    public GUITexture lock_8_Gui;
    public GUITexture level_9_Gui;
    public GUITexture lock_9_Gui;
    public GUITexture level_10_Gui;
    public GUITexture lock_10_Gui;

    /// <summary>
    /// The four pages of level cards sit one unit apart on x, and shifting all four by -level puts
    /// page number level at x 0. LevelPos snaps them into that layout and LevelPosition animates
    /// the same layout.
    /// </summary>
    public GameObject phase1;
    public GameObject phase2;
    public GameObject phase3;
    public GameObject phase4;
    public GameObject loadingPhase;
    public int delay;
    /// <summary>
    /// One-based number of the chosen level. ButtonAction indexes maxTimeArray with currentLevel -
    /// 1 and goToOtherLevel builds the scene name from it, so 3 gives index 2 and "level3".
    /// </summary>
    public static int currentLevel;

    /// <summary>
    /// Level-page resting positions. Cards 1 to 3 and their locks start off screen and
    /// TweenLevelSelection slides them in; cards 4 to 10 hold on-screen x values that no page tween
    /// changes.
    /// </summary>
    private Vector3 home_Lvl_Sel_Gui_Pos = new Vector3(-1.5f, 0.21f, 3);
    private Vector3 moreGames_Lvl_Sel_Gui_Pos = new Vector3(1.5f, 0.21f, 3);
    private Vector3 Title_Lvl_Sel_Gui_Pos = new Vector3(1.5f, 0.8f, 1);
    private Vector3 Board_Lvl_Sel_Gui_Pos = new Vector3(0.15f, 1.5f, 0);
    private Vector3 next_Lvl_Gui_Pos = new Vector3(1.5f, 0.48f, 1);
    private Vector3 prev_Lvl_Gui_Pos = new Vector3(-1.5f, 0.48f, 1);
    private Vector3 level_1_Gui_Pos = new Vector3(-1.5f, 0.4f, 1);
    private Vector3 lock_1_Gui_Pos = new Vector3(1.5f, 0.48f, 2);
    private Vector3 level_2_Gui_Pos = new Vector3(-1.5f, 0.4f, 1);
    private Vector3 lock_2_Gui_Pos = new Vector3(1.5f, 0.48f, 2);
    private Vector3 level_3_Gui_Pos = new Vector3(-1.5f, 0.4f, 1);
    private Vector3 lock_3_Gui_Pos = new Vector3(1.5f, 0.48f, 2);
    private Vector3 level_4_Gui_Pos = new Vector3(0.22f, 0.4f, 1);
    private Vector3 lock_4_Gui_Pos = new Vector3(0.275f, 0.48f, 2);
    private Vector3 level_5_Gui_Pos = new Vector3(0.42f, 0.4f, 1);
    private Vector3 lock_5_Gui_Pos = new Vector3(0.48f, 0.48f, 2);
    private Vector3 level_6_Gui_Pos = new Vector3(0.61f, 0.4f, 1);
    private Vector3 lock_6_Gui_Pos = new Vector3(0.67f, 0.48f, 2);
    private Vector3 level_7_Gui_Pos = new Vector3(0.22f, 0.4f, 1);
    private Vector3 lock_7_Gui_Pos = new Vector3(0.275f, 0.48f, 2);
    private Vector3 level_8_Gui_Pos = new Vector3(0.42f, 0.4f, 1);
    private Vector3 lock_8_Gui_Pos = new Vector3(0.48f, 0.48f, 2);
    private Vector3 level_9_Gui_Pos = new Vector3(0.61f, 0.4f, 1);
    private Vector3 lock_9_Gui_Pos = new Vector3(0.67f, 0.48f, 2);
    private Vector3 level_10_Gui_Pos = new Vector3(0.42f, 0.4f, 1);
    private Vector3 lock_10_Gui_Pos = new Vector3(0.48f, 0.48f, 2);

    /// <summary>
    /// Page-zero layout of the four phase objects. LevelSelection applies it at start, and it
    /// matches the level == 0 case in LevelPos and LevelPosition.
    /// </summary>
    private Vector3 phase1_Pos = new Vector3(0 , 0 , 0);
    private Vector3 phase2_Pos = new Vector3(1 , 0 , 0);
    private Vector3 phase3_Pos = new Vector3(2 , 0 , 0);
    private Vector3 phase4_Pos = new Vector3(3 , 0 , 0);

    // CAR SELECTION
    public GUITexture next_Truck_Gui;
    public GUITexture prev_Truck_Gui;
    public GUITexture select_Truck_Title;
    public GUITexture home_Truck_Gui;
    public GUITexture lock_2_Taxi_Gui;
    public GUITexture lock_3_Taxi_Gui;
    public GUITexture lock_4_Taxi_Gui;
    public GUITexture lock_5_Taxi_Gui;
    public GUITexture car_1_features;
    public GUITexture car_2_features;
    public GUITexture car_3_features;
    public GUITexture car_4_features;
    public GUITexture car_5_features;
    /// <summary>
    /// The camera moved by every lerp in Update; the vehicle raycast uses Camera.main rather than
    /// this field.
    /// </summary>
    public GameObject camera1;
    private bool carPos;
    public static bool carDefalutPos;
    /// <summary>
    /// Zero-based index of the vehicle on show, 0 to 4. The arrow handlers step it and call
    /// CarPosition, and the clamp at the end of Update pulls it back into range afterwards.
    /// </summary>
    public int car;
    private bool carPos1;
    /// <summary>
    /// Tag of the vehicle picked for play, "truck1" to "truck5". It is static, so it is still set
    /// after goToOtherLevel switches to the loading scene.
    /// </summary>
    public static string selectedbike;
    /// <summary>
    /// Gate for the vehicle raycast in Update. CarSelectionTrue sets it 2 s after a level pick, and
    /// each exit from the picker clears it so clicks on the vehicles do nothing while they are not
    /// offered.
    /// </summary>
    private bool Is_CarSelection;
    /// <summary>
    /// Counter bumped in Start and in DeTweenStartMenu; being static, it keeps counting across
    /// reloads of this scene within one run.
    /// </summary>
    public static int showedtimes;
    /// <summary>
    /// One-based vehicle counter kept beside car. The arrows step it only within 1 to 5, and
    /// leaving the picker or pressing Play resets it to 1; CheckTaxiLocks reads it to choose which
    /// lock to show.
    /// </summary>
    private int Car_Count;
    /// <summary>
    /// When true, the Play, Settings and Store buttons and the Home buttons of the settings and
    /// store pages ignore clicks. Those handlers set it and invoke EnableClick 2 s later, so a
    /// second tap can't start another transition while pages are still sliding.
    /// </summary>
    public static bool disableClick;

    private Vector3 next_Truck_Gui_Pos = new Vector3(1.5f, 0.5f, 5);
    private Vector3 prev_Truck_Gui_Pos = new Vector3(-1.5f, 0.5f, 5);
    private Vector3 select_Truck_Title_Pos = new Vector3(1.5f, 0.85f, 0);
    private Vector3 home_Truck_Gui_Pos = new Vector3(-1.5f, 0.85f, 0);
    /// <summary>
    /// All four truck locks share one viewport position at the centre of the screen and overlap.
    /// The arrow handlers hide every lock before CarPosition shows the one for the new vehicle.
    /// </summary>
    private Vector3 lock_2_Taxi_Gui_Pos = new Vector3(0.5f, 0.5f, 2);
    private Vector3 lock_3_Taxi_Gui_Pos = new Vector3(0.5f, 0.5f, 2);
    private Vector3 lock_4_Taxi_Gui_Pos = new Vector3(0.5f, 0.5f, 2);
    private Vector3 lock_5_Taxi_Gui_Pos = new Vector3(0.5f, 0.5f, 2);
    /// <summary>
    /// Every features panel shares this lower-left spot. CarPosition hides the other panels before
    /// the invoked car_N_active shows the current one.
    /// </summary>
    private Vector3 car_1_features_Pos = new Vector3(0.1f, 0.1f, 2);
    private Vector3 car_2_features_Pos = new Vector3(0.1f, 0.1f, 2);
    private Vector3 car_3_features_Pos = new Vector3(0.1f, 0.1f, 2);
    private Vector3 car_4_features_Pos = new Vector3(0.1f, 0.1f, 2);
    private Vector3 car_5_features_Pos = new Vector3(0.1f, 0.1f, 2);

    /// <summary>
    /// Index of the level page in view, 0 to 3. It is static so the page survives a return to this
    /// scene, and Update clamps it after each frame's clicks.
    /// </summary>
    public static int level = 0;
    /// <summary>
    /// Stays false until a level arrow is pressed, and once true it stays true in this class. While
    /// false, LevelPos in Start snaps the pages to the saved level. Once true, Start leaves them at
    /// page zero where LevelSelection placed them.
    /// </summary>
    public static bool levelPos = false;

    public static string levelsUnlocked = "LevelsUnlocked";
    public static string carsUnlocked = "CarsUnlocked";

    /// <summary>
    /// Time limit per level, indexed by currentLevel - 1: level 1 gets 30, level 5 gets 90 and
    /// level 10 gets 120. It needs one entry per level card, or a higher card would index past the
    /// end.
    /// </summary>
    public static int[] maxTimeArray = { 30, 50, 60, 70, 90, 100, 110, 110, 120, 120 };
    /// <summary>
    /// Set from maxTimeArray whenever a level card is accepted, before the vehicle picker opens;
    /// static, so the value is still there after the scene changes.
    /// </summary>
    public static int maxTime = 0;
    /// <summary>
    /// True from a level pick until the picker is left. Any vehicle click requires it, and it
    /// decides whether CarPosition schedules the first vehicle's panel or hides it.
    /// </summary>
    public static bool isLevelSelected = false;

    /// <summary>
    /// Runs once when the scene starts. It lays out every page and restores the level page. It then
    /// either opens the level picker after a finished level or slides in the start menu, and
    /// finally reads the lock states.
    /// </summary>
    private void Start()
    {
        // Both lights stay off until the first Update with blinking_Effect set switches one of
        // them on.
        redLight.enabled = false;
        blueLight.enabled = false;
        // Menu Manager Script will be called so that we can call the functions from the scripts
        menuScript = this;
        Invoke("BlinkingTrue", 0);
        

        //For Aligning ScreenPos of GUI Textures 
        StartMenuSetting();
        // Together with StartMenuSetting, these layout calls must come before any tween. The Tween
        // methods move elements from their current positions, and the DeTween methods return them
        // to the stored *_Pos values that these calls first apply.
        SettingsPage();
        StorePageSetting();
        LevelSelection();
        CarSelectionSetting();
        // LevelSelection has just put the pages at page zero, so LevelPos must run after it to
        // restore a saved page while levelPos is still false.
        LevelPos(); 

        //If the Last Completed Level is True, move to level selection after tweening the Start Menu
        if (LevelComplete_New.nextLevel && JControlledCar.levelcompletes == true)
        {
            
            // When both static flags read true, the start menu is skipped and the level page
            // slides in after 1.5 s, while the start-menu elements stay parked off screen.
            Invoke("TweenLevelSelection", 1.5f);
            
        }
        else
        {
            //If the Player Clicks the HomePage, Tween the Start Menu
            TweenStartMenu();
        }

        Is_CarSelection = false;

        //Disabling all the SpotLights by default
        spotlight1.SetActive(false);
        spotlight2.SetActive(false);
        spotlight3.SetActive(false);
        spotlight4.SetActive(false);
        spotlight5.SetActive(false);

        //Assigning Screen dependency to the Text's in the ScrollView Section
        Level3UnlockText = GameObject.Find("Level3toUnlock");
        // Font size follows screen width with integer division, e.g. 1280 / 40 = 32 and 1920 / 40
        // = 48. Each text is then hidden until a locked truck is shown. GameObject.Find only
        // returns active objects, so these texts must be active in the scene when it loads.
        Level3UnlockText.guiText.fontSize = Screen.width / 40;
        Level3UnlockText.SetActive(false);
        Level5UnlockText = GameObject.Find("Level5toUnlock");
        Level5UnlockText.guiText.fontSize = Screen.width / 40;
        Level5UnlockText.SetActive(false);
        Level7UnlockText = GameObject.Find("Level7toUnlock");
        Level7UnlockText.guiText.fontSize = Screen.width / 40;
        Level7UnlockText.SetActive(false);
        Level9UnlockText = GameObject.Find("Level9toUnlock");
        Level9UnlockText.guiText.fontSize = Screen.width / 40;
        Level9UnlockText.SetActive(false);

        //Vehicle Features section is inactive in the start
        car_1_features.gameObject.SetActive(false);
        // Feature panels start hidden; car_N_active shows them once a vehicle comes into view.
        car_2_features.gameObject.SetActive(false);
        car_3_features.gameObject.SetActive(false);
        car_4_features.gameObject.SetActive(false);
        car_5_features.gameObject.SetActive(false);

        // Both lights are sized against the reference resolution like the rest of the GUI: 304x380
        // at 1280x800.
        GuiTextureSizer(redLight, 304, 380);
        GuiTextureSizer(blueLight, 304, 380);

        // Counted once per scene start; DeTweenStartMenu adds one more each time the start menu is
        // left.
        showedtimes++;
        
                    //Checking the car locks in our application
                // CALLED IN START FOR THE FIRST TIME
                        
            CheckMyVehcLocks();
        // CheckMyVehcLocks above only hides the locks of trucks marked "true" and never shows one.
        // CheckLevelLocks also writes LevelsUnlocked = 1 when the key is missing, so a first run
        // starts with level 1 open.
        CheckLevelLocks();

        // The call scheduled 0.1 s later only prints a message.
        Invoke("Ad_Menu_RunAction", 0.1f); 


    }
    /// <summary>
    /// Hook invoked from Start; it only logs.
    /// </summary>
    void Ad_Menu_RunAction()
    {
        print("Ad_Menu_RunAction is Called");
       
    }

        void DisableClick()
    {
        // Sets the same click gate that EnableClick clears.
        disableClick = true;

    }
     // called with invoke to enable the click after finishing the tween
     // so that player wont get the chance to mis tappin elsewhere.
    void EnableClick()
    {
        disableClick = false;

    }

    /// <summary>
    /// SpotLight1 to SpotLight5 are reached only through Invoke by name. CarPosition cancels them
    /// by rebuilding the names as "SpotLight" + i, so renaming one breaks both the schedule and the
    /// cancel.
    /// </summary>
    void SpotLight1()
    {
        spotlight1.SetActive(true);
    }
    void SpotLight2()
    {
        spotlight2.SetActive(true);
    }
    void SpotLight3()
    {
        spotlight3.SetActive(true);
    }
    void SpotLight4()
    {
        spotlight4.SetActive(true);
    }
    void SpotLight5()
    {
        spotlight5.SetActive(true);
    }

    /// <summary>
    /// Invoke target that restarts the flash. ButtonAction schedules it 1.3 s after a Home click,
    /// just after the start menu begins sliding back at 1.2 s.
    /// </summary>
    void BlinkingTrue()
    {


        blinking_Effect = true;

    }

    /// <summary>
    /// Places the pages instantly, each at its index minus level. For level 2 the pages land at -2,
    /// -1, 0 and 1, which centres the third page. It does nothing once levelPos is true or when
    /// level is outside 0 to 3.
    /// </summary>
    void LevelPos()
    {


        if (level == 0 && levelPos == false)
        {

            phase1.transform.position = new Vector3(0, 0, 0);
            phase2.transform.position = new Vector3(1, 0, 0);
            phase3.transform.position = new Vector3(2, 0, 0);
            phase4.transform.position = new Vector3(3, 0, 0);

        }
        if (level == 1 && levelPos == false)
        {

            phase1.transform.position = new Vector3(-1, 0, 0);
            phase2.transform.position = new Vector3(0, 0, 0);
            phase3.transform.position = new Vector3(1, 0, 0);
            phase4.transform.position = new Vector3(2, 0, 0);

        }
        if (level == 2 && levelPos == false)
        {
            phase1.transform.position = new Vector3(-2, 0, 0);
            phase2.transform.position = new Vector3(-1, 0, 0);
            phase3.transform.position = new Vector3(0, 0, 0);
            phase4.transform.position = new Vector3(1, 0, 0);

        }

        if (level == 3 && levelPos == false)
        {
            phase1.transform.position = new Vector3(-3, 0, 0);
            phase2.transform.position = new Vector3(-2, 0, 0);
            phase3.transform.position = new Vector3(-1, 0, 0);
            phase4.transform.position = new Vector3(0, 0, 0);

        }
    }

    /// <summary>
    /// Invoke targets named "car_" + N + "_active", matching the names CarPosition cancels; each
    /// shows one vehicle's features panel.
    /// </summary>
    void car_1_active()
    {
        car_1_features.gameObject.SetActive(true);

    }
    void car_2_active()
    {
        car_2_features.gameObject.SetActive(true);

    }
    void car_3_active()
    {
        car_3_features.gameObject.SetActive(true);

    }
    void car_4_active()
    {
        car_4_features.gameObject.SetActive(true);

    }
    void car_5_active()
    {
        car_5_features.gameObject.SetActive(true);

    }

    /// <summary>
    /// Passes the level scene name through the static Loading1.levelName and then loads "Loading1";
    /// currentLevel 7 gives "level7". A level click must have set currentLevel first.
    /// </summary>
    void goToOtherLevel()
    {
        Loading1.levelName = "level" + currentLevel;
        // Loading another scene destroys this object, so any Invoke still pending here never runs.
        Application.LoadLevel("Loading1");

    }


    /// <summary>
    /// Per-frame order: flash step, camera easing, vehicle raycast, button handling, the
    /// fixed-point camera moves, then the clamps. The clamps run after ButtonAction, so an arrow
    /// click past either end first calls LevelPosition or CarPosition with an out-of-range index.
    /// That index matches no branch, and the clamps pull it back in the same frame.
    /// </summary>
    void Update()
    {
        if (blinking_Effect == true)
        {


            // Worked steps: 1000 turns red on and blue off, 999 and 997 change nothing, 998 turns
            // blue on and red off, and 996 brings red back, so each colour holds for two frames.
            if (timer2blink % 4 == 0)
            {
                redLight.enabled = true;
                blueLight.enabled = false;

            }
            else if (timer2blink % 4 == 2)
            {
                redLight.enabled = false;
                blueLight.enabled = true;

            }


            timer2blink--;

            // Wraps from 0 back to 1000 so the countdown never goes negative. A negative value
            // would give C# remainders of 0, -1, -2 and -3, and the == 2 branch for blue would
            // never fire.
            if (timer2blink <= 0)
            {

                timer2blink = 1000;
            }

        }
        //Camera Movement to Set to a particular Position which is marked as Cameras Position
        if (cameraTrue == true)
        {
            // Using Time.deltaTime as the lerp fraction closes that share of the remaining gap
            // each frame, about 1/60 at 60 fps. This gives an ease-out that slows near the marker
            // and keeps running while the flag stays true. Marker 1 drives position only, and its
            // rotation is copied when the picker is left.
            camera1.transform.position = Vector3.Lerp(camera1.transform.position, cameraHighlighter1.transform.position, Time.deltaTime);
        }
        if (camera2True == true)
        {
            // Markers 2 to 5 also ease the camera's local rotation toward the marker's, using the
            // same per-frame fraction.
            camera1.transform.position = Vector3.Lerp(camera1.transform.position, cameraHighlighter2.transform.position, Time.deltaTime);
           camera1.transform.localRotation = Quaternion.Lerp(camera1.transform.localRotation, cameraHighlighter2.transform.localRotation, Time.deltaTime);
        }
        if (camera3True == true)
        {
            camera1.transform.position = Vector3.Lerp(camera1.transform.position, cameraHighlighter3.transform.position, Time.deltaTime);
            camera1.transform.localRotation = Quaternion.Lerp(camera1.transform.localRotation, cameraHighlighter3.transform.localRotation, Time.deltaTime);
        }
        if (camera4True == true)
        {
            camera1.transform.position = Vector3.Lerp(camera1.transform.position, cameraHighlighter4.transform.position, Time.deltaTime);
            camera1.transform.localRotation = Quaternion.Lerp(camera1.transform.localRotation, cameraHighlighter4.transform.localRotation, Time.deltaTime);
        }
        if (camera5True == true)
        {
            camera1.transform.position = Vector3.Lerp(camera1.transform.position, cameraHighlighter5.transform.position, Time.deltaTime);
            camera1.transform.localRotation = Quaternion.Lerp(camera1.transform.localRotation, cameraHighlighter5.transform.localRotation, Time.deltaTime);

        }
        if (cameraDefaultTrue == true)
        {
            camera1.transform.position = Vector3.Lerp(camera1.transform.position, cameraDefault.transform.position, Time.deltaTime);
            // While the default target is active, spotlight1 is forced off every frame, which also
            // undoes a SpotLight1 call that fires during that time.
            spotlight1.SetActive(false);
        }

        //Raycast hit for clicking cars
        if (Input.GetMouseButtonDown(0))
        {


            // A left click anywhere casts a ray from Camera.main through the cursor, up to 10000
            // units; only hits on objects tagged truck1 to truck5 matter below.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit, 10000))
            {
                // Vehicle clicks count only after CarSelectionTrue, 2 s after a level pick, and
                // each branch also requires isLevelSelected.
                if (Is_CarSelection == true)
                {
                    print(hit.transform.tag);
                    // The first vehicle has no lock and no unlock count; a chosen level is enough.
                    if (hit.transform.tag == "truck1" && isLevelSelected == true)
                    {
                        print(hit.transform.name);
                        selectedbike = "truck1";
                        goToOtherLevel();
                        print("TRUCK 1 SELECTED");
                    }

                    // Clicking a vehicle while its lock icon is visible leaves the picker for the
                    // store instead of starting the level. CarPosition runs with car 0, sets
                    // cameraTrue and schedules SpotLight1, and the lines after it switch the
                    // camera back to the default target. isLevelSelected is cleared first so that
                    // the first vehicle's panel is hidden rather than scheduled.
                    if (hit.transform.tag == "truck2" && isLevelSelected == true && lock_2_Taxi_Gui.gameObject.activeInHierarchy)
                    {
                        MenuSound.myScript.Sound_Button.audio.Play();
                        Is_CarSelection = false;
                        isLevelSelected = false;
                        DeTweenCarSelection();
                        car = 0;
                        CarPosition();
                        Invoke("TweenStorePage", 1.2f);
                        cameraDefaultTrue = true;
                        // The default-target lerp moves position only, so the rotation is snapped
                        // to the first marker's here.
                        camera1.transform.rotation = cameraHighlighter1.transform.rotation;

                        cameraTrue = false;

                        car_1_features.gameObject.SetActive(false);
                        car_2_features.gameObject.SetActive(false);
                        car_3_features.gameObject.SetActive(false);
                        car_4_features.gameObject.SetActive(false);
                        car_5_features.gameObject.SetActive(false);

                        lock_2_Taxi_Gui.gameObject.SetActive(false);
                        Level3UnlockText.SetActive(false);
                        lock_3_Taxi_Gui.gameObject.SetActive(false);
                        Level5UnlockText.SetActive(false);
                        lock_4_Taxi_Gui.gameObject.SetActive(false);
                        Level7UnlockText.SetActive(false);
                        lock_5_Taxi_Gui.gameObject.SetActive(false);
                        Level9UnlockText.SetActive(false);

                        // Back to the first vehicle, matching car = 0 above.
                        Car_Count = 1;

                    }
                    else if (hit.transform.tag == "truck2" && isLevelSelected == true && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
                    {
                        // Reached when truck 2's lock icon is hidden. It still needs at least 4
                        // unlocked levels, otherwise the click does nothing; trucks 3, 4 and 5
                        // need 6, 8 and 10.
                        selectedbike = "truck2";
                        goToOtherLevel();
                        print("TRUCK 2 SELECTED");
                    }

                    // Same lock-to-store path as truck 2, for truck 3 and its Level5 text.
                    if (hit.transform.tag == "truck3" && isLevelSelected == true && lock_3_Taxi_Gui.gameObject.activeInHierarchy)
                    {
                        MenuSound.myScript.Sound_Button.audio.Play();
                        Is_CarSelection = false;
                        isLevelSelected = false;
                        DeTweenCarSelection();
                        car = 0;
                        CarPosition();
                        Invoke("TweenStorePage", 1.2f);
                        camera1.transform.rotation = cameraHighlighter1.transform.rotation;
                        cameraDefaultTrue = true;

                        cameraTrue = false;
                        car_1_features.gameObject.SetActive(false);
                        car_2_features.gameObject.SetActive(false);
                        car_3_features.gameObject.SetActive(false);
                        car_4_features.gameObject.SetActive(false);
                        car_5_features.gameObject.SetActive(false);

                        lock_2_Taxi_Gui.gameObject.SetActive(false);
                        lock_3_Taxi_Gui.gameObject.SetActive(false);
                        Level3UnlockText.SetActive(false);
                        Level5UnlockText.SetActive(false);
                        lock_4_Taxi_Gui.gameObject.SetActive(false);
                        Level7UnlockText.SetActive(false);
                        lock_5_Taxi_Gui.gameObject.SetActive(false);
                        Level9UnlockText.SetActive(false);

                        Car_Count = 1;
                    }
                    else if (hit.transform.tag == "truck3" && isLevelSelected == true && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
                    {
                        // Truck 3 plays when its lock is hidden and at least 6 levels are
                        // unlocked.
                        selectedbike = "truck3";
                        goToOtherLevel();
                        print("TRUCK 3 SELECTED");
                    }

                    // Lock-to-store path for truck 4 and its Level7 text.
                    if (hit.transform.tag == "truck4" && isLevelSelected == true && lock_4_Taxi_Gui.gameObject.activeInHierarchy)
                    {
                        MenuSound.myScript.Sound_Button.audio.Play();
                        Is_CarSelection = false;
                        isLevelSelected = false;
                        DeTweenCarSelection();
                        car = 0;
                        CarPosition();
                        Invoke("TweenStorePage", 1.2f);
                        camera1.transform.rotation = cameraHighlighter1.transform.rotation;

                        cameraDefaultTrue = true;

                        cameraTrue = false;
                        car_1_features.gameObject.SetActive(false);
                        car_2_features.gameObject.SetActive(false);
                        car_3_features.gameObject.SetActive(false);
                        car_4_features.gameObject.SetActive(false);
                        car_5_features.gameObject.SetActive(false);

                        lock_2_Taxi_Gui.gameObject.SetActive(false);
                        Level3UnlockText.SetActive(false);
                        lock_3_Taxi_Gui.gameObject.SetActive(false);
                        Level5UnlockText.SetActive(false);
                        Level7UnlockText.SetActive(false);
                        lock_4_Taxi_Gui.gameObject.SetActive(false);
                        lock_5_Taxi_Gui.gameObject.SetActive(false);
                        Level9UnlockText.SetActive(false);

                        Car_Count = 1;
                    }
                    else if (hit.transform.tag == "truck4" && isLevelSelected == true && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
                    {
                        // Truck 4 plays when its lock is hidden and at least 8 levels are
                        // unlocked.
                        selectedbike = "truck4";
                        goToOtherLevel();
                        print("TRUCK 4 SELECTED");
                    }

                    // Lock-to-store path for truck 5 and its Level9 text.
                    if (hit.transform.tag == "truck5" && isLevelSelected == true && lock_5_Taxi_Gui.gameObject.activeInHierarchy)
                    {
                        MenuSound.myScript.Sound_Button.audio.Play();
                        Is_CarSelection = false;
                        isLevelSelected = false;
                        DeTweenCarSelection();
                        car = 0;
                        CarPosition();
                        Invoke("TweenStorePage", 1.2f);
                        camera1.transform.rotation = cameraHighlighter1.transform.rotation;

                        cameraDefaultTrue = true;

                        cameraTrue = false;
                        car_1_features.gameObject.SetActive(false);
                        car_2_features.gameObject.SetActive(false);
                        car_3_features.gameObject.SetActive(false);
                        car_4_features.gameObject.SetActive(false);
                        car_5_features.gameObject.SetActive(false);

                        lock_2_Taxi_Gui.gameObject.SetActive(false);
                        Level3UnlockText.SetActive(false);
                        lock_3_Taxi_Gui.gameObject.SetActive(false);
                        Level5UnlockText.SetActive(false);
                        lock_4_Taxi_Gui.gameObject.SetActive(false);
                        Level7UnlockText.SetActive(false);
                        lock_5_Taxi_Gui.gameObject.SetActive(false);
                        Level9UnlockText.SetActive(false);

                        Car_Count = 1;
                    }
                    else if (hit.transform.tag == "truck5" && isLevelSelected == true && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
                    {
                        // Truck 5 requires all 10 levels unlocked in addition to a hidden lock.
                        selectedbike = "truck5";
                        goToOtherLevel();
                        print("TRUCK 5 SELECTED");
                    }

                }

            }
        }

        //GUI Button Action When we click any page, Tween going to story and vice versa
        ButtonAction();

        //Camera Movement for Car Selection
        if (carPos == true)
        {

            // Moves toward the fixed cameraPos at twice the highlighter lerp fraction, about 1/30
            // of the remaining gap per frame at 60 fps.
            camera1.transform.position = Vector3.Lerp(camera1.transform.position, cameraPos, 2 * Time.deltaTime);
            print("Carpos Bool :" + carPos);

        }
        // !!! VERY IMPORTANT bool i created for car selection position
        //i couldn't solve scroll view buttons on ipad. :(
        // So i created actual buttons for scroll view and made the bool false at main menu area.
        if (carDefalutPos == true)
        {

            camera1.transform.position = Vector3.Lerp(cameraPos, cameraDefaultPos, 2 * Time.deltaTime);
            print("carDefalutPos :" + carDefalutPos);
        }

        //Level Position Condition
        if (level >= 3)
        {
            // The page index is held within 0 to 3, with the next arrow hidden on the last page
            // and shown on the others, so the arrows reflect the page after this frame's clicks.
            level = 3;
            next_Lvl_Gui.gameObject.SetActive(false);
        }
        else
        {
            next_Lvl_Gui.gameObject.SetActive(true);

        }

        // At page 0 the previous arrow hides; any positive page shows it.
        if (level <= 0)
        {
            level = 0;
            prev_Lvl_Gui.gameObject.SetActive(false);
        }
        else if (level > 0)
        {
            prev_Lvl_Gui.gameObject.SetActive(true);
        }

        //Car Changer Condition
        if (car >= 4)
        {
            // The vehicle index is held within 0 to 4, with the next arrow hidden on the last
            // vehicle and the previous arrow hidden on the first.
            car = 4;
            next_Truck_Gui.gameObject.SetActive(false);

        }
        else
        {
            next_Truck_Gui.gameObject.SetActive(true);
        }

        if (car <= 0)
        {
            car = 0;
            prev_Truck_Gui.gameObject.SetActive(false);
        }
        else
        {
            prev_Truck_Gui.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sizes each start-menu element from reference pixels and puts it at its parked position. The
    /// 360x96 Play button keeps that size on a 1280x800 screen and becomes 720x192 on 2560x1600.
    /// </summary>
    void StartMenuSetting()
    {
        GuiTextureSizer(police_Title_Gui, 920, 380);
        GuiTextureSizer(background_Gui, 396, 360);

        GuiTextureSizer(achievement_Gui, 84, 84);
        GuiTextureSizer(leaderBoard_Gui, 84, 84);
        GuiTextureSizer(moreGames_Gui, 292, 84);
        GuiTextureSizer(play_Gui, 360, 96);
        GuiTextureSizer(settings_Gui, 292, 84);
        GuiTextureSizer(store_Gui, 292, 84);

        police_Title_Gui.transform.position = police_Title_Gui_Pos;
        background_Gui.transform.position = background_Gui_Pos;

        achievement_Gui.transform.position = achievement_Gui_Pos;
        leaderBoard_Gui.transform.position = leaderBoard_Gui_Pos;
        moreGames_Gui.transform.position = moreGames_Gui_Pos;
        play_Gui.transform.position = play_Gui_Pos;
        settings_Gui.transform.position = settings_Gui_Pos;
        store_Gui.transform.position = store_Gui_Pos;

    }

    /// <summary>
    /// Same sizing and parking for the settings page, applied once from Start before any settings
    /// tween.
    /// </summary>
    void SettingsPage()
    {
        GuiTextureSizer(board_Gui, 868, 508);
        GuiTextureSizer(home_Settings_Gui, 292, 84);
        GuiTextureSizer(board_Title_Gui, 556, 292);
        GuiTextureSizer(setting_Title_Gui, 216, 44);
        GuiTextureSizer(sound_Gui, 292, 84);
        GuiTextureSizer(moreGames_Setting_Gui, 292, 84);

        board_Gui.transform.position = board_Gui_Pos;
        home_Settings_Gui.transform.position = home_Settings_Gui_Pos;
        board_Title_Gui.transform.position = board_Title_Gui_Pos;
        setting_Title_Gui.transform.position = setting_Title_Gui_Pos;
        sound_Gui.transform.position = sound_Gui_Pos;
        moreGames_Setting_Gui.transform.position = moreGames_Setting_Gui_Pos;
    }

    /// <summary>
    /// Store-page layout, including the three small buy buttons parked below the screen.
    /// </summary>
    void StorePageSetting()
    {
        GuiTextureSizer(buy_Noads_Gui, 56, 56);
        GuiTextureSizer(buy_Cars_Gui, 56, 56);
        GuiTextureSizer(buy_All_Levels_Gui, 56, 56);
        GuiTextureSizer(home_Store_Gui, 292, 84);
        GuiTextureSizer(moreGames_Store_Gui, 292, 84);
        GuiTextureSizer(no_Ads_Gui, 208, 256);
        GuiTextureSizer(board_Store_Gui, 868, 508);
        GuiTextureSizer(store_Title_Gui, 148, 44);
        GuiTextureSizer(unlock_Cars_Gui, 236, 256);
        GuiTextureSizer(unlock_All_Levels_Gui, 216, 256);

        buy_Noads_Gui.transform.position = buy_Noads_Gui_Pos;
        buy_Cars_Gui.transform.position = buy_Cars_Gui_Pos;
        buy_All_Levels_Gui.transform.position = buy_All_Levels_Gui_Pos;
        home_Store_Gui.transform.position = home_Store_Gui_Pos;
        moreGames_Store_Gui.transform.position = moreGames_Store_Gui_Pos;
        no_Ads_Gui.transform.position = no_Ads_Gui_Pos;
        board_Store_Gui.transform.position = board_Store_Gui_Pos;
        store_Title_Gui.transform.position = store_Title_Gui_Pos;
        unlock_Cars_Gui.transform.position = unlock_Cars_Gui_Pos;
        unlock_All_Levels_Gui.transform.position = unlock_All_Levels_Gui_Pos;
    }

    /// <summary>
    /// Vehicle-picker layout: arrows, title, home button, the overlapping truck locks and the
    /// feature panels.
    /// </summary>
    void CarSelectionSetting()
    {
        GuiTextureSizer(next_Truck_Gui, 108, 108);
        GuiTextureSizer(prev_Truck_Gui, 108, 108);
        GuiTextureSizer(select_Truck_Title, 336, 48);
        GuiTextureSizer(home_Truck_Gui, 84, 84);
        GuiTextureSizer(lock_2_Taxi_Gui, 72, 108);
        GuiTextureSizer(lock_3_Taxi_Gui, 72, 108);
        GuiTextureSizer(lock_4_Taxi_Gui, 72, 108);
        GuiTextureSizer(lock_5_Taxi_Gui, 72, 108);
        GuiTextureSizer(car_1_features, 532, 92);
        GuiTextureSizer(car_2_features, 532, 92);
        GuiTextureSizer(car_3_features, 532, 92);
        GuiTextureSizer(car_4_features, 532, 92);
        GuiTextureSizer(car_5_features, 532, 92);


        next_Truck_Gui.transform.position = next_Truck_Gui_Pos;
        prev_Truck_Gui.transform.position = prev_Truck_Gui_Pos;
        select_Truck_Title.transform.position = select_Truck_Title_Pos;
        home_Truck_Gui.transform.position = home_Truck_Gui_Pos;
        lock_2_Taxi_Gui.transform.position = lock_2_Taxi_Gui_Pos;
        lock_3_Taxi_Gui.transform.position = lock_3_Taxi_Gui_Pos;
        lock_4_Taxi_Gui.transform.position = lock_4_Taxi_Gui_Pos;
        lock_5_Taxi_Gui.transform.position = lock_5_Taxi_Gui_Pos;
        car_1_features.transform.position = car_1_features_Pos;
        car_2_features.transform.position = car_2_features_Pos;
        car_3_features.transform.position = car_3_features_Pos;
        car_4_features.transform.position = car_4_features_Pos;
        car_5_features.transform.position = car_5_features_Pos;


    }

    /// <summary>
    /// Level-page layout. It also puts the four pages at their page-zero positions, which LevelPos
    /// may then override.
    /// </summary>
    void LevelSelection()
    {

        GuiTextureSizer(home_Lvl_Sel_Gui, 292, 84);
        GuiTextureSizer(moreGames_Lvl_Sel_Gui, 292, 84);
        GuiTextureSizer(Title_Lvl_Sel_Gui, 336, 44);
        GuiTextureSizer(Board_Lvl_Sel_Gui, 868, 508);
        GuiTextureSizer(next_Lvl_Gui, 72, 128);
        GuiTextureSizer(prev_Lvl_Gui, 72, 128);
        GuiTextureSizer(level_1_Gui, 208, 256);
        GuiTextureSizer(lock_1_Gui, 72, 108);
        GuiTextureSizer(level_2_Gui, 208, 256);
        GuiTextureSizer(lock_2_Gui, 72, 108);
        GuiTextureSizer(level_3_Gui, 208, 256);
        GuiTextureSizer(lock_3_Gui, 72, 108);
        GuiTextureSizer(level_4_Gui, 208, 256);
        GuiTextureSizer(lock_4_Gui, 72, 108);
        GuiTextureSizer(level_5_Gui, 208, 256);
        GuiTextureSizer(lock_5_Gui, 72, 108);
        GuiTextureSizer(level_6_Gui, 208, 256);
        GuiTextureSizer(lock_6_Gui, 72, 108);
        GuiTextureSizer(level_7_Gui, 208, 256);
        GuiTextureSizer(lock_7_Gui, 72, 108);
        GuiTextureSizer(level_8_Gui, 208, 256);
        GuiTextureSizer(lock_8_Gui, 72, 108);
        GuiTextureSizer(level_9_Gui, 208, 256);
        GuiTextureSizer(lock_9_Gui, 72, 108);
        GuiTextureSizer(level_10_Gui, 208, 256);
        GuiTextureSizer(lock_10_Gui, 72, 108);

        home_Lvl_Sel_Gui.transform.position = home_Lvl_Sel_Gui_Pos;
        moreGames_Lvl_Sel_Gui.transform.position = moreGames_Lvl_Sel_Gui_Pos;
        Title_Lvl_Sel_Gui.transform.position = Title_Lvl_Sel_Gui_Pos;
        Board_Lvl_Sel_Gui.transform.position = Board_Lvl_Sel_Gui_Pos;
        next_Lvl_Gui.transform.position = next_Lvl_Gui_Pos;
        prev_Lvl_Gui.transform.position = prev_Lvl_Gui_Pos;
        level_1_Gui.transform.position = level_1_Gui_Pos;
        lock_1_Gui.transform.position = lock_1_Gui_Pos;
        level_2_Gui.transform.position = level_2_Gui_Pos;
        lock_2_Gui.transform.position = lock_2_Gui_Pos;
        level_3_Gui.transform.position = level_3_Gui_Pos;
        lock_3_Gui.transform.position = lock_3_Gui_Pos;
        level_4_Gui.transform.position = level_4_Gui_Pos;
        lock_4_Gui.transform.position = lock_4_Gui_Pos;
        level_5_Gui.transform.position = level_5_Gui_Pos;
        lock_5_Gui.transform.position = lock_5_Gui_Pos;
        level_6_Gui.transform.position = level_6_Gui_Pos;
        lock_6_Gui.transform.position = lock_6_Gui_Pos;
        level_7_Gui.transform.position = level_7_Gui_Pos;
        lock_7_Gui.transform.position = lock_7_Gui_Pos;
        level_8_Gui.transform.position = level_8_Gui_Pos;
        lock_8_Gui.transform.position = lock_8_Gui_Pos;
        level_9_Gui.transform.position = level_9_Gui_Pos;
        lock_9_Gui.transform.position = lock_9_Gui_Pos;
        level_10_Gui.transform.position = level_10_Gui_Pos;
        lock_10_Gui.transform.position = lock_10_Gui_Pos;

        phase1.transform.position = phase1_Pos;
        phase2.transform.position = phase2_Pos;
        phase3.transform.position = phase3_Pos;
        phase4.transform.position = phase4_Pos;

    }

    /// <summary>
    /// Shows lock k exactly when the stored unlocked count is below k. With a count of 3, locks 1
    /// to 3 hide and locks 4 to 10 show. It runs once from Start, so the locks reflect the count at
    /// scene load.
    /// </summary>
    void CheckLevelLocks()
    {

        //////////////////////////////// CHECKS LEVED LOCKS //////////////////////////////

        if (!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
        {
            // First run: the count is seeded with 1 so level 1 is open and every later read finds
            // the key.
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 1)
        {
            lock_1_Gui.gameObject.SetActive(true);          
        }
        else
        {
            lock_1_Gui.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 2)
        {
            lock_2_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_2_Gui.gameObject.SetActive(false);
        }


        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 3)
        {
            lock_3_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_3_Gui.gameObject.SetActive(false);
        }


        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 4)
        {
            lock_4_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_4_Gui.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 5)
        {
            lock_5_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_5_Gui.gameObject.SetActive(false);
        }


        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 6)
        {
            lock_6_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_6_Gui.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 7)
        {
            lock_7_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_7_Gui.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 8)
        {
            lock_8_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_8_Gui.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 9)
        {
            lock_9_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_9_Gui.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 10)
        {
            lock_10_Gui.gameObject.SetActive(true);
        }
        else
        {
            lock_10_Gui.gameObject.SetActive(false);
        }
    }


        /// <summary>
        /// Shows or hides the lock for the vehicle numbered by Car_Count, after seeding missing
        /// keys (the level count to 1, each truck to "false"). A truck marked exactly "true" has
        /// its lock and text hidden. Otherwise its lock and text are shown, and the other three
        /// hidden, only while that truck's spotlight is active, which begins 1.5 s after
        /// CarPosition selects it.
        /// </summary>
        void CheckTaxiLocks()
    {

        if (!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        }
        // Defaults are the string "false"; only the exact string "true" counts as unlocked in the
        // checks below.
        if (!PlayerPrefs.HasKey(gameEnum.Truck2UnLocked))
        {
            PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Truck3UnLocked))
        {
            PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Truck4UnLocked))
        {
            PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Truck5UnLocked))
        {
            PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "false");
        }

        if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true" && Car_Count == 2)
        {
            lock_2_Taxi_Gui.gameObject.SetActive(false);
            Level3UnlockText.SetActive(false);
            print("Car 2 Is Unlocked");
            
        }
        else if (Car_Count == 2 && spotlight2.gameObject.activeInHierarchy == true)
        {
            lock_2_Taxi_Gui.gameObject.SetActive(true);
            Level3UnlockText.SetActive(true);
            lock_3_Taxi_Gui.gameObject.SetActive(false);
            Level5UnlockText.SetActive(false);
            lock_4_Taxi_Gui.gameObject.SetActive(false);
            Level7UnlockText.SetActive(false);
            lock_5_Taxi_Gui.gameObject.SetActive(false);
            Level9UnlockText.SetActive(false);
            print("Car 2 Is Locked");
        }






        if (PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true" && Car_Count == 3)
        {
            lock_3_Taxi_Gui.gameObject.SetActive(false);
            Level5UnlockText.SetActive(false);
            print("Car 3 Is Unlocked");
        }
        else if (Car_Count == 3 && spotlight3.gameObject.activeInHierarchy==true)
        {
            lock_3_Taxi_Gui.gameObject.SetActive(true);
            Level5UnlockText.SetActive(true);
            lock_2_Taxi_Gui.gameObject.SetActive(false);
            Level3UnlockText.SetActive(false);
            lock_4_Taxi_Gui.gameObject.SetActive(false);
            Level7UnlockText.SetActive(false);
            lock_5_Taxi_Gui.gameObject.SetActive(false);
            Level9UnlockText.SetActive(false);
            print("Car 3 Is Locked");
        }




        if (PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true" && Car_Count == 4)
        {
            lock_4_Taxi_Gui.gameObject.SetActive(false);
            Level7UnlockText.SetActive(false);
            print("Car 4 Is Unlocked");
        }
        else if (Car_Count == 4 && spotlight4.gameObject.activeInHierarchy == true)
        {
            lock_4_Taxi_Gui.gameObject.SetActive(true);
            Level7UnlockText.SetActive(true);
            lock_2_Taxi_Gui.gameObject.SetActive(false);
            Level3UnlockText.SetActive(false);
            lock_3_Taxi_Gui.gameObject.SetActive(false);
            Level5UnlockText.SetActive(false);
            lock_5_Taxi_Gui.gameObject.SetActive(false);
            Level9UnlockText.SetActive(false);
            print("Car 4 Is Locked");
        }




        if (PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true" && Car_Count == 5)
        {
            lock_5_Taxi_Gui.gameObject.SetActive(false);
            Level9UnlockText.SetActive(false);
            print("Car 5 Is Unlocked");
        }
        else if (Car_Count == 5 && spotlight5.gameObject.activeInHierarchy == true)
        {
            lock_5_Taxi_Gui.gameObject.SetActive(true);
            Level9UnlockText.SetActive(true);
            lock_2_Taxi_Gui.gameObject.SetActive(false);
            Level3UnlockText.SetActive(false);
            lock_3_Taxi_Gui.gameObject.SetActive(false);
            Level5UnlockText.SetActive(false);
            lock_4_Taxi_Gui.gameObject.SetActive(false);
            Level7UnlockText.SetActive(false);
            print("Car 5 Is Locked");
        }
    }

    /// <summary>
    /// Slides the start menu in on x only. Each element moves over 0.75 s with easeOutQuad, with
    /// delays staggered from 0 to 0.7 s, so the last one settles about 1.45 s after the call.
    /// </summary>
    void TweenStartMenu()
    {

        iTween.MoveTo(police_Title_Gui.gameObject, iTween.Hash("x", 0.12f, "time", 0.75, "delay", 0,
                                                               "easetype", iTween.EaseType.easeOutQuad));

        iTween.MoveTo(background_Gui.gameObject, iTween.Hash("x", 0.35f, "time", 0.75, "delay", 0.1,
                                                              "easetype", iTween.EaseType.easeOutQuad));

        iTween.MoveTo(play_Gui.gameObject, iTween.Hash("x", 0.36f, "time", 0.75, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutQuad));

        iTween.MoveTo(achievement_Gui.gameObject, iTween.Hash("x", 0.03f, "time", 0.75, "delay", 0.6,
                                                                  "easetype", iTween.EaseType.easeOutQuad));

        iTween.MoveTo(leaderBoard_Gui.gameObject, iTween.Hash("x", 0.12f, "time", 0.75, "delay", 0.7,
                                                                   "easetype", iTween.EaseType.easeOutQuad));

        iTween.MoveTo(settings_Gui.gameObject, iTween.Hash("x", 0.39f, "time", 0.75, "delay", 0.4,
                                                              "easetype", iTween.EaseType.easeOutQuad));

        iTween.MoveTo(store_Gui.gameObject, iTween.Hash("x", 0.39f, "time", 0.75, "delay", 0.5,
                                                            "easetype", iTween.EaseType.easeOutQuad));

        iTween.MoveTo(moreGames_Gui.gameObject, iTween.Hash("x", 0.39f, "time", 0.75, "delay", 0.3,
                                                                "easetype", iTween.EaseType.easeOutQuad));
    }

    /// <summary>
    /// Sends each start-menu element back to its stored x with easeInBack. With delays up to 0.3 s
    /// and 0.75 s moves, everything is off screen by 1.05 s, before callers bring in the next page
    /// at 1.2 s.
    /// </summary>
    void DeTweenStartMenu()
    {

        iTween.MoveTo(police_Title_Gui.gameObject, iTween.Hash("x", police_Title_Gui_Pos.x, "time", 0.75, "delay", 0,
                                                            "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(background_Gui.gameObject, iTween.Hash("x", background_Gui_Pos.x, "time", 0.75, "delay", 0.1,
                                                              "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(play_Gui.gameObject, iTween.Hash("x", play_Gui_Pos.x, "time", 0.75, "delay", 0.3,
                                                         "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(achievement_Gui.gameObject, iTween.Hash("x", achievement_Gui_Pos.x, "time", 0.75, "delay", 0.3,
                                                                  "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(leaderBoard_Gui.gameObject, iTween.Hash("x", leaderBoard_Gui_Pos.x, "time", 0.75, "delay", 0.3,
                                                                   "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(settings_Gui.gameObject, iTween.Hash("x", settings_Gui_Pos.x, "time", 0.75, "delay", 0.3,
                                                              "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(store_Gui.gameObject, iTween.Hash("x", store_Gui_Pos.x, "time", 0.75, "delay", 0.3,
                                                            "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(moreGames_Gui.gameObject, iTween.Hash("x", moreGames_Gui_Pos.x, "time", 0.75, "delay", 0.3,
                                                                "easetype", iTween.EaseType.easeInBack));
        // Counts each exit from the start menu.
        showedtimes++;
    }

    /// <summary>
    /// Settings entrance: 1 s easeOutBack moves with delays from 0 to 0.6 s. The board drops on y
    /// and the other elements slide on x.
    /// </summary>
    void TweenSettingsPage()
    {

        iTween.MoveTo(setting_Title_Gui.gameObject, iTween.Hash("x", 0.41f, "time", 1, "delay", 0,
                                                                "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(board_Gui.gameObject, iTween.Hash("y", 0.28f, "time", 1, "delay", 0.1,
                                                              "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(board_Title_Gui.gameObject, iTween.Hash("x", 0.28f, "time", 1, "delay", 0.3,
                                                                 "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(home_Settings_Gui.gameObject, iTween.Hash("x", 0.21f, "time", 1, "delay", 0.4,
                                                                    "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(sound_Gui.gameObject, iTween.Hash("x", 0.38f, "time", 1, "delay", 0.5,
                                                            "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(moreGames_Setting_Gui.gameObject, iTween.Hash("x", 0.54f, "time", 1, "delay", 0.6,
                                                                        "easetype", iTween.EaseType.easeOutBack));

    }

    /// <summary>
    /// All settings elements leave at once over 0.75 s, well before the start menu returns at 1.2
    /// s.
    /// </summary>
    void DeTweenSettingsPage()
    {

        iTween.MoveTo(setting_Title_Gui.gameObject, iTween.Hash("x", setting_Title_Gui_Pos.x, "time", 0.75, "delay", 0,
                                                                "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(board_Gui.gameObject, iTween.Hash("y", board_Gui_Pos.y, "time", 0.75, "delay", 0,
                                                                "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(board_Title_Gui.gameObject, iTween.Hash("x", board_Title_Gui_Pos.x, "time", 0.75, "delay", 0,
                                                             "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(home_Settings_Gui.gameObject, iTween.Hash("x", home_Settings_Gui_Pos.x, "time", 0.75, "delay", 0,
                                                                    "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(sound_Gui.gameObject, iTween.Hash("x", sound_Gui_Pos.x, "time", 0.75, "delay", 0,
                                                            "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(moreGames_Setting_Gui.gameObject, iTween.Hash("x", moreGames_Setting_Gui_Pos.x, "time", 0.75, "delay", 0,
                                                                        "easetype", iTween.EaseType.easeInBack));

    }

    /// <summary>
    /// Store entrance with delays from 0 to 0.45 s. The buy buttons and car panel rise on y, while
    /// the title, board and side panels move on their own axes.
    /// </summary>
    void TweenStorePage()
    {
        iTween.MoveTo(store_Title_Gui.gameObject, iTween.Hash("x", 0.44f, "time", 1, "delay", 0,
                                                                "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(board_Store_Gui.gameObject, iTween.Hash("y", 0.23f, "time", 1, "delay", 0.05,
                                                              "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(home_Store_Gui.gameObject, iTween.Hash("x", 0.2f, "time", 1, "delay", 0.1,
                                                                 "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(moreGames_Store_Gui.gameObject, iTween.Hash("x", 0.55f, "time", 1, "delay", 0.15,
                                                                    "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(no_Ads_Gui.gameObject, iTween.Hash("x", 0.22f, "time", 1, "delay", 0.2,
                                                             "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(unlock_All_Levels_Gui.gameObject, iTween.Hash("x", 0.61f, "time", 1, "delay", 0.25,
                                                                        "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(unlock_Cars_Gui.gameObject, iTween.Hash("y", 0.35f, "time", 1, "delay", 0.3,
                                                                  "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(buy_Noads_Gui.gameObject, iTween.Hash("y", 0.38f, "time", 1, "delay", 0.35,
                                                                "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(buy_All_Levels_Gui.gameObject, iTween.Hash("y", 0.38f, "time", 1, "delay", 0.45,
                                                                     "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(buy_Cars_Gui.gameObject, iTween.Hash("y", 0.38f, "time", 1, "delay", 0.4,
                                                               "easetype", iTween.EaseType.easeOutBack));
    }

    /// <summary>
    /// Store exit: every element returns to its stored axis value over 1 s with no delay.
    /// </summary>
    void DeTweenStorePage()
    {
        iTween.MoveTo(store_Title_Gui.gameObject, iTween.Hash("x", store_Title_Gui_Pos.x, "time", 1, "delay", 0,
                                                              "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(board_Store_Gui.gameObject, iTween.Hash("y", board_Store_Gui_Pos.y, "time", 1, "delay", 0,
                                                              "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(home_Store_Gui.gameObject, iTween.Hash("x", home_Store_Gui_Pos.x, "time", 1, "delay", 0,
                                                             "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(moreGames_Store_Gui.gameObject, iTween.Hash("x", moreGames_Store_Gui_Pos.x, "time", 1, "delay", 0,
                                                                  "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(no_Ads_Gui.gameObject, iTween.Hash("x", no_Ads_Gui_Pos.x, "time", 1, "delay", 0,
                                                         "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(unlock_All_Levels_Gui.gameObject, iTween.Hash("x", unlock_All_Levels_Gui_Pos.x, "time", 1, "delay", 0,
                                                                    "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(unlock_Cars_Gui.gameObject, iTween.Hash("y", unlock_Cars_Gui_Pos.y, "time", 1, "delay", 0,
                                                              "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(buy_Noads_Gui.gameObject, iTween.Hash("y", buy_Noads_Gui_Pos.y, "time", 1, "delay", 0,
                                                            "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(buy_All_Levels_Gui.gameObject, iTween.Hash("y", buy_All_Levels_Gui_Pos.y, "time", 1, "delay", 0,
                                                                 "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(buy_Cars_Gui.gameObject, iTween.Hash("y", buy_Cars_Gui_Pos.y, "time", 1, "delay", 0,
                                                           "easetype", iTween.EaseType.easeInBack));
    }

    /// <summary>
    /// Level-page entrance. The header, board and arrows use easeOutBack. Cards 1 to 3 and locks 2
    /// and 3 use easeInBack with the card delays reversed (card 3 at 0.3 s, card 1 at 0.9 s), and
    /// lock 3 finishes last at 1.5 + 1.4 = 2.9 s.
    /// </summary>
    void TweenLevelSelection()
    {
        iTween.MoveTo(Title_Lvl_Sel_Gui.gameObject, iTween.Hash("x", 0.36f, "time", 1, "delay", 0.05,
                                                                    "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(Board_Lvl_Sel_Gui.gameObject, iTween.Hash("y", 0.25f, "time", 1, "delay", 0.1,
                                                                "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(home_Lvl_Sel_Gui.gameObject, iTween.Hash("x", 0.21f, "time", 1, "delay", 0.15,
                                                                    "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(moreGames_Lvl_Sel_Gui.gameObject, iTween.Hash("x", 0.545f, "time", 1, "delay", 0.2,
                                                                        "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(level_1_Gui.gameObject, iTween.Hash("x", 0.22f, "time", 1.3f, "delay", 0.9,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(level_2_Gui.gameObject, iTween.Hash("x", 0.42f, "time", 1.2f, "delay", 0.6,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(lock_2_Gui.gameObject, iTween.Hash("x", 0.48f, "time", 1.5f, "delay", 1.2,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(level_3_Gui.gameObject, iTween.Hash("x", 0.61f, "time", 1.1f, "delay", 0.3,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(lock_3_Gui.gameObject, iTween.Hash("x", 0.67f, "time", 1.4f, "delay", 1.5,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(next_Lvl_Gui.gameObject, iTween.Hash("x", 0.9f, "time", 1, "delay", 0.5,
                                                            "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(prev_Lvl_Gui.gameObject, iTween.Hash("x", 0.03f, "time", 1, "delay", 0.5,
                                                                "easetype", iTween.EaseType.easeOutBack));

    }

    /// <summary>
    /// Level-page exit over 1 s with no delay, covering the same elements the entrance moves.
    /// </summary>
    void DeTweenLevelSelection()
    {
        iTween.MoveTo(Title_Lvl_Sel_Gui.gameObject, iTween.Hash("x", Title_Lvl_Sel_Gui_Pos.x, "time", 1, "delay", 0,
                                                                    "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(Board_Lvl_Sel_Gui.gameObject, iTween.Hash("y", Board_Lvl_Sel_Gui_Pos.y, "time", 1, "delay", 0,
                                                                "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(level_1_Gui.gameObject, iTween.Hash("x", level_1_Gui_Pos.x, "time", 1, "delay", 0,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(level_2_Gui.gameObject, iTween.Hash("x", level_2_Gui_Pos.x, "time", 1, "delay", 0,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(lock_2_Gui.gameObject, iTween.Hash("x", lock_2_Gui_Pos.x, "time", 1, "delay", 0,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(level_3_Gui.gameObject, iTween.Hash("x", level_3_Gui_Pos.x, "time", 1, "delay", 0,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(lock_3_Gui.gameObject, iTween.Hash("x", lock_3_Gui_Pos.x, "time", 1, "delay", 0,
                                                                        "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(next_Lvl_Gui.gameObject, iTween.Hash("x", next_Lvl_Gui_Pos.x, "time", 1, "delay", 0,
                                                            "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(prev_Lvl_Gui.gameObject, iTween.Hash("x", prev_Lvl_Gui_Pos.x, "time", 1, "delay", 0,
                                                                "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(home_Lvl_Sel_Gui.gameObject, iTween.Hash("x", home_Lvl_Sel_Gui_Pos.x, "time", 1, "delay", 0,
                                                                    "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(moreGames_Lvl_Sel_Gui.gameObject, iTween.Hash("x", moreGames_Lvl_Sel_Gui_Pos.x, "time", 1, "delay", 0,
                                                                        "easetype", iTween.EaseType.easeInBack));

    }

    /// <summary>
    /// Vehicle-picker controls slide in over 1.2 s. This is invoked 1.5 s after a level pick, so
    /// the home button settles about 3.1 s after the click.
    /// </summary>
    void TweenCarSelection()
    {
        print("TweenCarSelection");
        iTween.MoveTo(select_Truck_Title.gameObject, iTween.Hash("x", 0.35f, "time", 1.2, "delay", 0,
                                                              "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(next_Truck_Gui.gameObject, iTween.Hash("x", 0.9f, "time", 1.2, "delay", 0.1,
                                                             "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(prev_Truck_Gui.gameObject, iTween.Hash("x", 0.03f, "time", 1.2, "delay", 0.3,
                                                             "easetype", iTween.EaseType.easeOutBack));

        iTween.MoveTo(home_Truck_Gui.gameObject, iTween.Hash("x", 0.03f, "time", 1.2, "delay", 0.4,
                                                             "easetype", iTween.EaseType.easeOutBack));
    }

    /// <summary>
    /// Picker controls slide out over 0.75 s with delays up to 0.4 s and are gone by 1.15 s, before
    /// the next page arrives at 1.2 s.
    /// </summary>
    void DeTweenCarSelection()
    {

        iTween.MoveTo(select_Truck_Title.gameObject, iTween.Hash("x", select_Truck_Title_Pos.x, "time", 0.75, "delay", 0,
                                                              "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(next_Truck_Gui.gameObject, iTween.Hash("x", next_Truck_Gui_Pos.x, "time", 0.75, "delay", 0.1,
                                                             "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(prev_Truck_Gui.gameObject, iTween.Hash("x", prev_Truck_Gui_Pos.x, "time", 0.75, "delay", 0.3,
                                                             "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(home_Truck_Gui.gameObject, iTween.Hash("x", home_Truck_Gui_Pos.x, "time", 0.75, "delay", 0.4,
                                                             "easetype", iTween.EaseType.easeInBack));

    }

    /// <summary>
    /// Animated counterpart of LevelPos: each page moves to its index minus level over 1 s after a
    /// 0.2 s delay. A level of 4 or -1 from an arrow click matches no branch, so nothing moves
    /// before Update clamps it.
    /// </summary>
    void LevelPosition()
    {


        if (level == 0)
        {

            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                                     "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                                "easetype", iTween.EaseType.easeOutBack));

        }

        if (level == 1)
        {

            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", -1, "time", 1, "delay", 0.2,
                                                                "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                                     "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                                "easetype", iTween.EaseType.easeOutBack));

        }

        if (level == 2)
        {

            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", -2, "time", 1, "delay", 0.2,
                                                                  "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", -1, "time", 1, "delay", 0.2,
                                                                     "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                                "easetype", iTween.EaseType.easeOutBack));

        }

        if (level == 3)
        {

            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", -3, "time", 1, "delay", 0.2,
                                                                 "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", -2, "time", 1, "delay", 0.2,
                                                                     "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", -1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));

            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                                "easetype", iTween.EaseType.easeOutBack));

        }
    }
    /// <summary>
    /// Points the camera at vehicle car + 1 and refreshes its panel, spotlight and lock. The
    /// matching flag is set and the others cleared, the spotlight is invoked at 1.5 s and the panel
    /// at 1.2 s, and the other panels and lights go off. The lock icon and text follow that truck's
    /// PlayerPrefs string, so car 2 means camera3True, SpotLight3, car_3_active and Truck3UnLocked.
    /// </summary>
    void CarPosition()
    {
        // Lights and panels still queued for the vehicle shown before would come on beside this one.
        for (int i = 1; i <= 5; i++)
        {
            // The names built here must match the Invoke targets exactly; a name that matches no
            // pending Invoke simply cancels nothing.
            CancelInvoke("SpotLight" + i);
            CancelInvoke("car_" + i + "_active");
        }
        // The first vehicle has no lock, so this branch hides every truck lock and its text.
        if (car == 0)
        {

            cameraTrue = true;
            camera2True = false;
            camera3True = false;
            camera4True = false;
            camera5True = false;
            cameraDefaultTrue = false;
            Invoke("SpotLight1", 1.5f);
            // The panel is scheduled only while a level is selected. The exit paths clear
            // isLevelSelected before calling here, so the panel stays hidden.
            if (isLevelSelected == true)
            {
                Invoke("car_1_active", 1.2f);
            }
            else
            {
                car_1_features.gameObject.SetActive(false);
            }
            car_2_features.gameObject.SetActive(false);
            car_3_features.gameObject.SetActive(false);
            car_4_features.gameObject.SetActive(false);
            car_5_features.gameObject.SetActive(false);
            spotlight2.SetActive(false);
            spotlight3.SetActive(false);
            spotlight4.SetActive(false);
            spotlight5.SetActive(false);
            print("AT___CAR 1");

            lock_2_Taxi_Gui.gameObject.SetActive(false);
            Level3UnlockText.SetActive(false);
            lock_3_Taxi_Gui.gameObject.SetActive(false);
            Level5UnlockText.SetActive(false);
            lock_4_Taxi_Gui.gameObject.SetActive(false);
            Level7UnlockText.SetActive(false);
            lock_5_Taxi_Gui.gameObject.SetActive(false);
            Level9UnlockText.SetActive(false);
        }

        if (car == 1)
        {

            cameraTrue = false;
            camera2True = true;
            camera3True = false;
            camera4True = false;
            camera5True = false;
            cameraDefaultTrue = false;
            Invoke("SpotLight2", 1.5f);
            Invoke("car_2_active", 1.2f);
            car_1_features.gameObject.SetActive(false);
            car_3_features.gameObject.SetActive(false);
            car_4_features.gameObject.SetActive(false);
            car_5_features.gameObject.SetActive(false);
            spotlight1.SetActive(false);
            spotlight3.SetActive(false);
            spotlight4.SetActive(false);
            spotlight5.SetActive(false);
            print("AT___CAR 2");
            // Only the exact string "true" unlocks; any other value, including a key that was
            // never written, shows the lock and its text.
            if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
            {
                lock_2_Taxi_Gui.gameObject.SetActive(false);
                Level3UnlockText.SetActive(false);
                print("Car 2 Unlocked");
            }
            else
            {
                lock_2_Taxi_Gui.gameObject.SetActive(true);
                Level3UnlockText.SetActive(true);
                print("Car 2 Locked");
            }
        }
        
        // Third vehicle, keyed by Truck3UnLocked and shown with the Level5 text.
        if (car == 2)
        {
            cameraTrue = false;
            camera2True = false;
            camera3True = true;
            camera4True = false;
            camera5True = false;
            cameraDefaultTrue = false;
            Invoke("SpotLight3", 1.5f);
            Invoke("car_3_active", 1.2f);
            car_1_features.gameObject.SetActive(false);
            car_2_features.gameObject.SetActive(false);
            car_4_features.gameObject.SetActive(false);
            car_5_features.gameObject.SetActive(false);
            spotlight1.SetActive(false);
            spotlight2.SetActive(false);
            spotlight4.SetActive(false);
            spotlight5.SetActive(false);
            print("AT___CAR 3");

            if (PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true")
            {
                lock_3_Taxi_Gui.gameObject.SetActive(false);
                Level5UnlockText.SetActive(false);
                print("Car 3 Unlocked");

            }
            else
            {
                lock_3_Taxi_Gui.gameObject.SetActive(true);
                Level5UnlockText.SetActive(true);
                print("Car 3 Locked");
            }
        }

        // Fourth vehicle, keyed by Truck4UnLocked and shown with the Level7 text.
        if (car == 3)
        {
            cameraTrue = false;
            camera2True = false;
            camera3True = false;
            camera4True = true;
            camera5True = false;
            cameraDefaultTrue = false;
            Invoke("SpotLight4", 1.5f);
            Invoke("car_4_active", 1.2f);
            car_1_features.gameObject.SetActive(false);
            car_2_features.gameObject.SetActive(false);
            car_3_features.gameObject.SetActive(false);
            car_5_features.gameObject.SetActive(false);
            spotlight1.SetActive(false);
            spotlight2.SetActive(false);
            spotlight3.SetActive(false);
            spotlight5.SetActive(false);
            print("AT___CAR 4");

            if (PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true")
            {
                lock_4_Taxi_Gui.gameObject.SetActive(false);
                Level7UnlockText.SetActive(false);
                print("Car 4 Unlocked");
            }
            else
            {
                lock_4_Taxi_Gui.gameObject.SetActive(true);
                Level7UnlockText.SetActive(true);
                print("Car 4 Locked");
            }
        }

        // Fifth vehicle, keyed by Truck5UnLocked and shown with the Level9 text.
        if (car == 4)
        {
            cameraTrue = false;
            camera2True = false;
            camera3True = false;
            camera4True = false;
            camera5True = true;

            cameraDefaultTrue = false;
            Invoke("SpotLight5", 1.5f);
            Invoke("car_5_active", 1.2f);
            car_1_features.gameObject.SetActive(false);
            car_2_features.gameObject.SetActive(false);
            car_3_features.gameObject.SetActive(false);
            car_4_features.gameObject.SetActive(false);
            spotlight2.SetActive(false);
            spotlight3.SetActive(false);
            spotlight4.SetActive(false);
            spotlight1.SetActive(false);
            print("AT___CAR 5");

            if (PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
            {
                lock_5_Taxi_Gui.gameObject.SetActive(false);
                Level9UnlockText.SetActive(false);
                print("Car 5 Unlocked");
            }
            else
            {
                lock_5_Taxi_Gui.gameObject.SetActive(true);
                Level9UnlockText.SetActive(true);
                print("Car 5 Locked");
            }
        }

    }

    void CameraTrue() // called by invoke ipad is the reason of, in wide screen it gets stuck when i didn't use
    {
        // Runs 0.5 s after a level card click, so the first spotlight comes on 2 s after the click
        // while the camera starts toward marker 1 now.
        Invoke("SpotLight1", 1.5f);
        cameraTrue = true;
    }

    /// <summary>
    /// Loads "Loading1" without setting Loading1.levelName, unlike goToOtherLevel.
    /// </summary>
    void LoadingActive()
    {
        Application.LoadLevel("Loading1");
    }

    /// <summary>
    /// Invoked 3.8 s after Play; it only logs.
    /// </summary>
    void Ad_LvlCmplt_RunAction()
    {
        print("Ad_LvlCmplt_RunAction is Calling In Mobile");
   
    }
    /// <summary>
    /// Hit-tests every button on every frame, whatever page is showing. GetScreenRect gives the
    /// texture's pixel rectangle, and Input.mousePosition is in the same bottom-left pixel space,
    /// so a button parked at x ±1.5 lies beyond the screen and cannot be hit. The checks are
    /// separate ifs, so one click inside two overlapping rectangles fires both.
    /// </summary>
    void ButtonAction()
    {

        // Play timeline: the start menu leaves now, the level page arrives at 1.2 s, clicks reopen
        // at 2 s, and the level-complete hook runs at 3.8 s.
        if (play_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && disableClick == false)
        {
            blinking_Effect = false;
            MenuSound.myScript.Sound_Button.audio.Play();
            DeTweenStartMenu();
            Invoke("TweenLevelSelection", 1.2f);
            disableClick = true;
            Invoke("EnableClick", 2);

            // The vehicle counter restarts at the first vehicle for the coming picker.
            Car_Count = 1;

            Invoke("Ad_LvlCmplt_RunAction", 3.8f);


        }

        // Settings opens with the same 1.2 s hand-over and 2 s click lock as Play.
        if (settings_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && disableClick == false)
        {
            blinking_Effect = false;
            MenuSound.myScript.Sound_Button.audio.Play();
            DeTweenStartMenu();
            Invoke("TweenSettingsPage", 1.2f);
            disableClick = true;
            Invoke("EnableClick", 2);
        }

        // Store opens the same way, with the store page arriving at 1.2 s.
        if (store_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && disableClick == false)
        {
            blinking_Effect = false;
            MenuSound.myScript.Sound_Button.audio.Play();
            DeTweenStartMenu();
            Invoke("TweenStorePage", 1.2f);
            disableClick = true;
            Invoke("EnableClick", 2);
        }

        // No disableClick check here, so this responds even during a transition; it only plays the
        // sound and logs.
        if (moreGames_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            blinking_Effect = false;

            MenuSound.myScript.Sound_Button.audio.Play();
            Debug.Log("More Games Clicked");
        }

        //To Go from Other Pages to Home Page
        if (home_Settings_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && disableClick == false)
        {

            // Return from settings: the start menu is back at 1.2 s, the flash resumes at 1.3 s,
            // and clicks reopen at 2 s.
            Invoke("BlinkingTrue", 1.3f);
            MenuSound.myScript.Sound_Button.audio.Play();
            DeTweenSettingsPage();
            Invoke("TweenTaptoPage", 1.2f);
            Invoke("TweenStartMenu", 1.2f);
            disableClick = true;
            Invoke("EnableClick", 2);
        }

        // Return from the store, with the same timings as from settings.
        if (home_Store_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && disableClick == false)
        {

            Invoke("BlinkingTrue", 1.3f);
            MenuSound.myScript.Sound_Button.audio.Play();
            DeTweenStorePage();
            Invoke("TweenTaptoPage", 1.2f);
            Invoke("TweenStartMenu", 1.2f);
            disableClick = true;
            Invoke("EnableClick", 2);
        }

        // Only the click sound and a log message.
        if (moreGames_Store_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            Debug.Log("MoreGames in Store Page Clicked");
        }

        // The three buy buttons only play the click sound and log; nothing here changes
        // PlayerPrefs or the locks.
        if (buy_Noads_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            Debug.Log("Buy Button for No Ads Clicked");

        }

        if (buy_Cars_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            Debug.Log("Buy Button for Cars Clicked");
        }

        if (buy_All_Levels_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            Debug.Log("Buy Button for All Levels && Cars Clicked");

        }


        // Back from the vehicle picker to the level page at 1.2 s. It resets the camera, counters
        // and locks the same way the locked-truck path does for the store, and disableClick does
        // not gate it.
        if (home_Truck_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();

            Is_CarSelection = false;
            isLevelSelected = false;
            DeTweenCarSelection();
            car = 0;
            // Called with isLevelSelected already false, so the first panel is hidden rather than
            // rescheduled; the camera flags it sets are overridden just below.
            CarPosition();
            car_1_features.gameObject.SetActive(false);
            car_2_features.gameObject.SetActive(false);
            car_3_features.gameObject.SetActive(false);
            car_4_features.gameObject.SetActive(false);
            car_5_features.gameObject.SetActive(false);
            Invoke("TweenLevelSelection", 1.2f);
            // The rotation is snapped because the default-target lerp moves position only.
            camera1.transform.rotation = cameraHighlighter1.transform.rotation;
            cameraDefaultTrue = true;
            cameraTrue = false;
            Car_Count = 1;


            lock_2_Taxi_Gui.gameObject.SetActive(false);
            Level3UnlockText.SetActive(false);
            lock_3_Taxi_Gui.gameObject.SetActive(false);
            Level5UnlockText.SetActive(false);
            lock_4_Taxi_Gui.gameObject.SetActive(false);
            Level7UnlockText.SetActive(false);
            lock_5_Taxi_Gui.gameObject.SetActive(false);
            Level9UnlockText.SetActive(false);
        }

        // Only the click sound and a log message.
        if (moreGames_Lvl_Sel_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            print("More Games In Car Selection");
        }


        //Camera Changer

        if (next_Truck_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            // Car_Count stops at 5, while car always steps and relies on the clamp in Update to
            // stay within 0 to 4.
            if (Car_Count < 5)
            {
                Car_Count++;

                lock_2_Taxi_Gui.gameObject.SetActive(false);
                Level3UnlockText.SetActive(false);
                lock_3_Taxi_Gui.gameObject.SetActive(false);
                Level5UnlockText.SetActive(false);
                lock_4_Taxi_Gui.gameObject.SetActive(false);
                Level7UnlockText.SetActive(false);
                lock_5_Taxi_Gui.gameObject.SetActive(false);
                Level9UnlockText.SetActive(false);


            }

            // CarPosition must follow the step: it cancels the previous vehicle's pending
            // spotlight and panel and schedules the new ones.
            car++;
            CarPosition();
        }

        if (prev_Truck_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            // Mirror of the next arrow: Car_Count stops at 1, and car can reach -1 until Update
            // clamps it to 0.
            if (Car_Count > 1)
            {
                Car_Count--;

                lock_2_Taxi_Gui.gameObject.SetActive(false);
                Level3UnlockText.SetActive(false);
                lock_3_Taxi_Gui.gameObject.SetActive(false);
                Level5UnlockText.SetActive(false);
                lock_4_Taxi_Gui.gameObject.SetActive(false);
                Level7UnlockText.SetActive(false);
                lock_5_Taxi_Gui.gameObject.SetActive(false);
                Level9UnlockText.SetActive(false);


            }



            car--;
            CarPosition();

        }
        //Level Position Change
        if (next_Lvl_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            // Marks the page as moved by the player, so LevelPos in a later Start leaves the pages
            // alone.
            levelPos = true;
            level++;

            LevelPosition();
        }

        // Previous page: level 0 becomes -1 here and Update clamps it back.
        if (prev_Lvl_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            MenuSound.myScript.Sound_Button.audio.Play();
            levelPos = true;
            level--;
            LevelPosition();
        }


        //Level Selection Manuplation
        if (home_Lvl_Sel_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {

            // Leaving the level page snaps the pages to page zero at once, then LevelPosition with
            // level 0 animates toward that same layout. The start menu returns at 1.5 s and the
            // flash at 1.3 s.
            Invoke("BlinkingTrue", 1.3f);
            MenuSound.myScript.Sound_Button.audio.Play();
            isLevelSelected = false;
            DeTweenLevelSelection();
            level = 0;
            phase1.transform.position = new Vector3(0, 0, 0);
            phase2.transform.position = new Vector3(1, 0, 0);
            phase3.transform.position = new Vector3(2, 0, 0);
            phase4.transform.position = new Vector3(3, 0, 0);
            LevelPosition();
            Invoke("TweenTaptoPage", 1.5f);
            Invoke("TweenStartMenu", 1.5f);

        }

        // level selection page level_1 clicked
        if (level_1_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false)
        {
            // Level 1 needs no unlock check. After the click, the camera heads to marker 1 at 0.5
            // s, the picker controls and first panel arrive at 1.5 s, and vehicle clicks open at 2
            // s; maxTime becomes maxTimeArray[0] = 30.
            MenuSound.myScript.Sound_Button.audio.Play();
            print(isLevelSelected);
            currentLevel = 1;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            Invoke("TweenCarSelection", 1.5f);
            isLevelSelected = true;
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);

        }
        else if (level_1_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 1)
        {
            // Same as above when the nextLevel flag is set, plus clearing
            // JControlledCar.levelcompletes so a later Start does not find both flags true and
            // jump straight to the level page.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 1;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            JControlledCar.levelcompletes = false;
            Invoke("TweenCarSelection", 1.5f);
            isLevelSelected = true;
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }


        // level selection level_2 active
        if (level_2_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Cards 2 to 10 also require cameraTrue to be false. CameraTrue sets it 0.5 s after
            // any accepted card, which blocks further card clicks once the camera is on the first
            // vehicle. Card 2 needs at least 2 unlocked levels and gets maxTime 50.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
            {
                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 2;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                isLevelSelected = true;
                Invoke("TweenCarSelection", 1.5f);
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);
            }

        }
        else if (level_2_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
        {

            // nextLevel variant of card 2: the unlock count is part of the condition, and
            // levelcompletes is cleared.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 2;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            isLevelSelected = true;
            Invoke("TweenCarSelection", 1.5f);
            JControlledCar.levelcompletes = false;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);

        }



        // level selection page level_3 clicked
        if (level_3_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Card 3 needs 3 unlocked levels and gets maxTime 60.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
            {

                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 3;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                Invoke("TweenCarSelection", 1.5f);
                isLevelSelected = true;
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);
            }

        }
        else if (level_3_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
        {

            // nextLevel variant of card 3, clearing levelcompletes as well.
            MenuSound.myScript.Sound_Button.audio.Play();

            currentLevel = 3;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            Invoke("TweenCarSelection", 1.5f);
            isLevelSelected = true;
            JControlledCar.levelcompletes = false;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }
        if (level_4_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Card 4 needs 4 unlocked levels and gets maxTime 70 from index 3.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
            {
                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 4;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                // Levels on later pages also send the scroller back to page 0 while the level page
                // leaves, and the static level with it, so the arrows match the page.
                level = 0;
                iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                Invoke("TweenCarSelection", 1.5f);
                isLevelSelected = true;
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);

            }

        }
        else if (level_4_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
        {
            // nextLevel variant of card 4, with the same return of the pages to page zero.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 4;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            level = 0;
            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            Invoke("TweenCarSelection", 1.5f);
            isLevelSelected = true;
            JControlledCar.levelcompletes = false;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }

        if (level_5_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Card 5 needs at least 5 unlocked levels and gets maxTime 90.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
            {
                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 5;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                level = 0;
                iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                Invoke("TweenCarSelection", 1.5f);
                isLevelSelected = true;
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);
            }

        }
        else if (level_5_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
        {

            // nextLevel variant of card 5.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 5;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            level = 0;
            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            Invoke("TweenCarSelection", 1.5f);
            isLevelSelected = true;
            JControlledCar.levelcompletes = false;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }
        if (level_6_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Card 6 needs at least 6 unlocked levels and gets maxTime 100.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
            {
                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 6;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                level = 0;
                iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                Invoke("TweenCarSelection", 1.5f);
                isLevelSelected = true;
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);
            }
        }
        else if (level_6_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
        {

            // nextLevel variant of card 6.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 6;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            level = 0;
            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            Invoke("TweenCarSelection", 1.5f);
            isLevelSelected = true;
            JControlledCar.levelcompletes = false;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }
        if (level_7_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Card 7 needs at least 7 unlocked levels and gets maxTime 110.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
            {
                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 7;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                level = 0;
                iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                Invoke("TweenCarSelection", 1.5f);
                isLevelSelected = true;
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);
            }

        }
        else if (level_7_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
        {
            // nextLevel variant of card 7.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 7;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            level = 0;
            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            Invoke("TweenCarSelection", 1.5f);
            JControlledCar.levelcompletes = false;
            isLevelSelected = true;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }
        if (level_8_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Card 8 needs at least 8 unlocked levels and gets maxTime 110, the same as card 7.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
            {
                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 8;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                level = 0;
                iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                Invoke("TweenCarSelection", 1.5f);
                isLevelSelected = true;
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);
            }

        }
        else if (level_8_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
        {

            // nextLevel variant of card 8.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 8;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            level = 0;
            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            Invoke("TweenCarSelection", 1.5f);
            isLevelSelected = true;
            JControlledCar.levelcompletes = false;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }
        if (level_9_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Card 9 needs at least 9 unlocked levels and gets maxTime 120.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
            {
                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 9;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                level = 0;
                iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                Invoke("TweenCarSelection", 1.5f);
                isLevelSelected = true;
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);
            }

        }
        else if (level_9_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
        {

            // nextLevel variant of card 9.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 9;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            level = 0;
            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            Invoke("TweenCarSelection", 1.5f);
            JControlledCar.levelcompletes = false;
            isLevelSelected = true;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }
        if (level_10_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == false && cameraTrue == false)
        {
            // Card 10 uses the last entry of maxTimeArray; it needs all 10 levels unlocked and
            // gets maxTime 120.
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
            {
                MenuSound.myScript.Sound_Button.audio.Play();
                currentLevel = 10;
                maxTime = maxTimeArray[currentLevel - 1];
                DeTweenLevelSelection();
                level = 0;
                iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                               "easetype", iTween.EaseType.easeOutBack));
                Invoke("TweenCarSelection", 1.5f);
                isLevelSelected = true;
                Invoke("CarSelectionTrue", 2);
                cameraDefaultTrue = false;
                Invoke("CameraTrue", 0.5f);
                Invoke("car_1_active", 1.5f);
            }

        }
        else if (level_10_Gui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && LevelComplete_New.nextLevel == true && cameraTrue == false && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
        {

            // nextLevel variant of card 10.
            MenuSound.myScript.Sound_Button.audio.Play();
            currentLevel = 10;
            maxTime = maxTimeArray[currentLevel - 1];
            DeTweenLevelSelection();
            level = 0;
            iTween.MoveTo(phase1.gameObject, iTween.Hash("x", 0, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase2.gameObject, iTween.Hash("x", 1, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase3.gameObject, iTween.Hash("x", 2, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            iTween.MoveTo(phase4.gameObject, iTween.Hash("x", 3, "time", 1, "delay", 0.2,
                                                           "easetype", iTween.EaseType.easeOutBack));
            Invoke("TweenCarSelection", 1.5f);
            JControlledCar.levelcompletes = false;
            isLevelSelected = true;
            print("LEVEL 2 SELECTEd AFTER 1st LEVEL");
            Invoke("CarSelectionTrue", 2);
            cameraDefaultTrue = false;
            Invoke("CameraTrue", 0.5f);
            Invoke("car_1_active", 1.5f);
        }
    }

    /// <summary>
    /// Hides each truck's lock and text when its PlayerPrefs string is exactly "true". It never
    /// shows a lock and writes no defaults, so a missing key leaves that lock in its current state.
    /// </summary>
    void CheckMyVehcLocks()
    {
        if (PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true")
        {
            lock_2_Taxi_Gui.gameObject.SetActive(false);
            Level3UnlockText.SetActive(false);
        }
        
        if (PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true")
        {
            lock_3_Taxi_Gui.gameObject.SetActive(false);
            Level5UnlockText.SetActive(false);
        }
        if (PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true")
        {
            lock_4_Taxi_Gui.gameObject.SetActive(false);
            Level7UnlockText.SetActive(false);
        }
        if (PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
        {
            lock_5_Taxi_Gui.gameObject.SetActive(false);
            Level9UnlockText.SetActive(false);
        }

    }

    /// <summary>
    /// Invoked 2 s after a level pick, once the picker has begun sliding in, to let vehicle clicks
    /// through.
    /// </summary>
    void CarSelectionTrue()
    {
        Is_CarSelection = true;
    }

    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        // The inset starts at 0,0, so the texture grows up and to the right from its viewport
        // position. A 868x508 board on 1920x1080 becomes 1920 × 868 / 1280 = 1302 by 1080 × 508 /
        // 800 = 685.8 pixels.
        guitextureName.pixelInset = new Rect(0.0f, 0.0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
