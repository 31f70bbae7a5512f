/*
 * Runs a one-scene main menu built from clickable scene objects. On each mouse-button release,
 * Update casts a ray from the main camera through the cursor and compares the hit collider's
 * GameObject with the assigned buttons. Three static ints record which screen is open:
 * OPTIONS_SELECT, AREA_SELECT, and LEVELS_SELECT (area 1 to 6, or 0). Every frame, the block
 * matching those values re-applies that screen's visibility, so a click often only changes a flag
 * and the next frame draws the new screen. Start seeds PlayerPrefs on first launch, and Update
 * keeps the area lock overlays in step with the AREAn_LOCK keys.
 */
using UnityEngine;

/// <summary>
/// Attach to one scene object and assign every public GameObject in the Inspector. Each button
/// needs a Collider for a click to register, and several also need a Renderer, which Start and
/// Update fetch and toggle.
/// </summary>
public class Menu : MonoBehaviour {
	/// <summary>
	/// 1 while the quality picker is open. The Options button sets it, and Exit or choosing a
	/// quality sets it back to 0.
	/// </summary>
	public static int OPTIONS_SELECT;
	/// <summary>
	/// Which area's level screen is open, 1 to 6, or 0 when none is. Clicking AREA_n in the area
	/// picker sets it, and Exit_LEVELS clears it.
	/// </summary>
	public static int LEVELS_SELECT;
    /// <summary>
    /// Played at the fixed world point (0, 1, -10) on each accepted click through
    /// AudioSource.PlayClipAtPoint, so this object needs no AudioSource.
    /// </summary>
    public AudioClip Click;
	/// <summary>
	/// One hit record shared by every raycast in Update. Each Physics.Raycast overwrites it, so it
	/// is only read right after the call that filled it.
	/// </summary>
	RaycastHit hit = new RaycastHit ();
    /// <summary>
    /// Top-level buttons. Start_Game opens the area picker and Options opens the quality picker.
    /// Exit quits from the top level but acts as a back button inside the quality picker.
    /// </summary>
    public GameObject Start_Game;
    public GameObject Options;
    public GameObject Exit;
    /// <summary>
    /// Back button of the area picker, active only while AREA_SELECT is 1.
    /// </summary>
    public GameObject Exit_AREA;
    /// <summary>
    /// Background of the quality picker, shown and hidden through its Renderer.
    /// </summary>
    public GameObject Settings_screen;
    /// <summary>
    /// Background of the area picker. It is toggled through its Renderer, never SetActive, so the
    /// object itself stays active.
    /// </summary>
    public GameObject AREA_screen;

    /// <summary>
    /// One level-screen background per area. While LEVELS_SELECT is n, the matching LEVELS_screen n
    /// is kept active.
    /// </summary>
    public GameObject LEVELS_screen1;
    public GameObject LEVELS_screen2;
    public GameObject LEVELS_screen3;
    public GameObject LEVELS_screen4;
    public GameObject LEVELS_screen5;
    public GameObject LEVELS_screen6;

    /// <summary>
    /// Area buttons of the picker. They are active only while AREA_SELECT is 1; every other
    /// screen's block deactivates them.
    /// </summary>
    public GameObject AREA_1;
    public GameObject AREA_2;
    public GameObject AREA_3;
    public GameObject AREA_4;
    public GameObject AREA_5;
    public GameObject AREA_6;

    /// <summary>
    /// Lock overlays for areas 2 to 6, shown when the matching AREAn_LOCK pref is exactly 1. Area 1
    /// has no overlay and no lock check.
    /// </summary>
    public GameObject AREA_2_LOCK;
    public GameObject AREA_3_LOCK;
    public GameObject AREA_4_LOCK;
    public GameObject AREA_5_LOCK;
    public GameObject AREA_6_LOCK;

    /// <summary>
    /// One coin display per area. Only the open area's display is switched on, and leaving any
    /// level screen switches all six off.
    /// </summary>
    public GameObject COINS1;
    public GameObject COINS2;
    public GameObject COINS3;
    public GameObject COINS4;
    public GameObject COINS5;
    public GameObject COINS6;

    /// <summary>
    /// Six level buttons per area: LEVEL_1..6 for area 1, LEVEL_7..12 for area 2, and so on up to
    /// LEVEL_31..36 for area 6. Menu only shows and hides them.
    /// </summary>
    public GameObject LEVEL_1;
    public GameObject LEVEL_2;
    public GameObject LEVEL_3;
    public GameObject LEVEL_4;
    public GameObject LEVEL_5;
    public GameObject LEVEL_6;

    public GameObject LEVEL_7;
    public GameObject LEVEL_8;
    public GameObject LEVEL_9;
    public GameObject LEVEL_10;
    public GameObject LEVEL_11;
    public GameObject LEVEL_12;

    public GameObject LEVEL_13;
    public GameObject LEVEL_14;
    public GameObject LEVEL_15;
    public GameObject LEVEL_16;
    public GameObject LEVEL_17;
    public GameObject LEVEL_18;

    public GameObject LEVEL_19;
    public GameObject LEVEL_20;
    public GameObject LEVEL_21;
    public GameObject LEVEL_22;
    public GameObject LEVEL_23;
    public GameObject LEVEL_24;

    public GameObject LEVEL_25;
    public GameObject LEVEL_26;
    public GameObject LEVEL_27;
    public GameObject LEVEL_28;
    public GameObject LEVEL_29;
    public GameObject LEVEL_30;

    public GameObject LEVEL_31;
    public GameObject LEVEL_32;
    public GameObject LEVEL_33;
    public GameObject LEVEL_34;
    public GameObject LEVEL_35;
    public GameObject LEVEL_36;

    /// <summary>
    /// Shown through its Renderer together with Settings_screen while the quality picker is open,
    /// and hidden on the top level.
    /// </summary>
    public GameObject perfomance;

    /// <summary>
    /// Back button shared by all six level screens; it returns to the area picker.
    /// </summary>
    public GameObject Exit_LEVELS;


    private int reset_all;
    /// <summary>
    /// Quality buttons, active only in the quality picker. Each sets one QualityLevel, from Fastest
    /// up to Fantastic.
    /// </summary>
    public GameObject Settings_verylow;
    public GameObject Settings_low;
    public GameObject Settings_medium;
    public GameObject Settings_high;
    public GameObject Settings_veryhigh;
    public GameObject Settings_fantastic;

    /// <summary>
    /// Skin applied to the full-screen box that OnGUI draws while LOADING is 1.
    /// </summary>
    public GUISkin main;

    /// <summary>
    /// When 1, OnGUI covers the screen. Start sets it to 0.
    /// </summary>
    private int LOADING;

    /// <summary>
    /// Draws an empty Box the size of the screen in the skin's "Box" style whenever LOADING is 1,
    /// covering the scene behind it. With LOADING at 0 it draws nothing.
    /// </summary>
    private void OnGUI ()
    {
        if (LOADING == 1)
        {
            // GUI.skin affects only controls drawn after it is set in this pass, so it must come
            // before the Box call.
            GUI.skin = main;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "", "Box");
        }
    }
    /// <summary>
    /// 1 while the area picker is open, else 0. Start_Game and Exit_LEVELS set it to 1; Exit_AREA
    /// and entering an area set it to 0.
    /// </summary>
    public static int AREA_SELECT = 0;
    void Start ()
	{
        // Start hides every area and level screen and zeroes all three mode flags, so the menu
        // always opens on the top-level screen, whatever the static flags held before.
        // AREA_screen stays active with its Renderer off, so the area picker can show it again.
        AREA_screen.GetComponent<Renderer>().enabled = false;

        LEVELS_screen1.SetActive(false);
        LEVELS_screen2.SetActive(false);
        LEVELS_screen3.SetActive(false);
        LEVELS_screen4.SetActive(false);
        LEVELS_screen5.SetActive(false);
        LEVELS_screen6.SetActive(false);

        AREA_SELECT = 0;
		OPTIONS_SELECT = 0;
		LEVELS_SELECT = 0;

        AREA_1.SetActive(false);
        AREA_2.SetActive(false);
        AREA_3.SetActive(false);
        AREA_4.SetActive(false);
        AREA_5.SetActive(false);
        AREA_6.SetActive(false);

		// PlayerPrefs.GetInt returns 0 for a missing key, so this branch runs on a device that has
		// never stored DATA3. Storing 1 just below keeps it from running again. If the prefs are
		// deleted, it runs once more and resets every key it writes.
		if (PlayerPrefs.GetInt ("DATA3") == 0) {
            // Only the first launch forces the Beautiful level; on later launches Start sets no
            // quality.
            QualitySettings.currentLevel = QualityLevel.Beautiful;
            PlayerPrefs.SetInt ("DATA3", 1);
            PlayerPrefs.SetInt("Money", 0);

            // Each area's first level is stored as 0 and levels 2 to 6 as 1. Menu only seeds these
            // AREAn_LEVELm keys here and never reads them.
            PlayerPrefs.SetInt("AREA1_LEVEL1", 0);
            PlayerPrefs.SetInt("AREA1_LEVEL2", 1);
            PlayerPrefs.SetInt("AREA1_LEVEL3", 1);
            PlayerPrefs.SetInt("AREA1_LEVEL4", 1);
            PlayerPrefs.SetInt("AREA1_LEVEL5", 1);
            PlayerPrefs.SetInt("AREA1_LEVEL6", 1);

            PlayerPrefs.SetInt("AREA2_LEVEL1", 0);
            PlayerPrefs.SetInt("AREA2_LEVEL2", 1);
            PlayerPrefs.SetInt("AREA2_LEVEL3", 1);
            PlayerPrefs.SetInt("AREA2_LEVEL4", 1);
            PlayerPrefs.SetInt("AREA2_LEVEL5", 1);
            PlayerPrefs.SetInt("AREA2_LEVEL6", 1);

            PlayerPrefs.SetInt("AREA3_LEVEL1", 0);
            PlayerPrefs.SetInt("AREA3_LEVEL2", 1);
            PlayerPrefs.SetInt("AREA3_LEVEL3", 1);
            PlayerPrefs.SetInt("AREA3_LEVEL4", 1);
            PlayerPrefs.SetInt("AREA3_LEVEL5", 1);
            PlayerPrefs.SetInt("AREA3_LEVEL6", 1);

            PlayerPrefs.SetInt("AREA4_LEVEL1", 0);
            PlayerPrefs.SetInt("AREA4_LEVEL2", 1);
            PlayerPrefs.SetInt("AREA4_LEVEL3", 1);
            PlayerPrefs.SetInt("AREA4_LEVEL4", 1);
            PlayerPrefs.SetInt("AREA4_LEVEL5", 1);
            PlayerPrefs.SetInt("AREA4_LEVEL6", 1);

            PlayerPrefs.SetInt("AREA5_LEVEL1", 0);
            PlayerPrefs.SetInt("AREA5_LEVEL2", 1);
            PlayerPrefs.SetInt("AREA5_LEVEL3", 1);
            PlayerPrefs.SetInt("AREA5_LEVEL4", 1);
            PlayerPrefs.SetInt("AREA5_LEVEL5", 1);
            PlayerPrefs.SetInt("AREA5_LEVEL6", 1);

            PlayerPrefs.SetInt("AREA6_LEVEL1", 0);
            PlayerPrefs.SetInt("AREA6_LEVEL2", 1);
            PlayerPrefs.SetInt("AREA6_LEVEL3", 1);
            PlayerPrefs.SetInt("AREA6_LEVEL4", 1);
            PlayerPrefs.SetInt("AREA6_LEVEL5", 1);
            PlayerPrefs.SetInt("AREA6_LEVEL6", 1);

            // Areas 2 to 6 start locked at 1. Update shows their overlays from these keys, and the
            // area picker enters an area only when its key is 0.
            PlayerPrefs.SetInt("AREA2_LOCK", 1);
            PlayerPrefs.SetInt("AREA3_LOCK", 1);
            PlayerPrefs.SetInt("AREA4_LOCK", 1);
            PlayerPrefs.SetInt("AREA5_LOCK", 1);
            PlayerPrefs.SetInt("AREA6_LOCK", 1);
        }

        // Keeps OnGUI from drawing its cover box.
        LOADING = 0;
        // Stops the device screen from dimming or sleeping while the app runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    private int AREA2_LOCKED;
    private int AREA3_LOCKED;
    private int AREA4_LOCKED;
    private int AREA5_LOCKED;
    private int AREA6_LOCKED;
	/// <summary>
	/// Checks the mode blocks in a fixed order each frame: top-level Exit, the six level screens,
	/// area picker, quality picker, top-level view, then top-level buttons. A block that handles a
	/// click and switches screens returns at once, so later blocks cannot act on the same mouse-up.
	/// A block that changes a flag without returning lets later blocks in that frame see the new
	/// value.
	/// </summary>
	void Update () {

        // Runs once every 30 frames (frames 30, 60, 90, ...), so a changed lock pref shows within
        // 30 frames. Before frame 30, the overlays keep the active state set in the scene.
        if (Time.frameCount % 30 == 0)
        {
            // The overlay shows only when the key is exactly 1; 0, a missing key or any other
            // value hides it.
            if (PlayerPrefs.GetInt("AREA2_LOCK") == 1)
            {
                AREA_2_LOCK.SetActive(true);
            }
            else
            {
                AREA_2_LOCK.SetActive(false);
            }
            if (PlayerPrefs.GetInt("AREA3_LOCK") == 1)
            {
                AREA_3_LOCK.SetActive(true);
            }
            else
            {
                AREA_3_LOCK.SetActive(false);
            }
            if (PlayerPrefs.GetInt("AREA4_LOCK") == 1)
            {
                AREA_4_LOCK.SetActive(true);
            }
            else
            {
                AREA_4_LOCK.SetActive(false);
            }
            if (PlayerPrefs.GetInt("AREA5_LOCK") == 1)
            {
                AREA_5_LOCK.SetActive(true);
            }
            else
            {
                AREA_5_LOCK.SetActive(false);
            }
            if (PlayerPrefs.GetInt("AREA6_LOCK") == 1)
            {
                AREA_6_LOCK.SetActive(true);
            }
            else
            {
                AREA_6_LOCK.SetActive(false);
            }
        }
        // Exit quits only on the top level, when all three flags are 0. Elsewhere it is hidden or
        // acts as the quality picker's back button. Application.Quit has no effect in the editor.
        if (Input.GetMouseButtonUp (0) & OPTIONS_SELECT == 0 & AREA_SELECT == 0 & LEVELS_SELECT == 0) {

			// Camera.main must be a camera tagged MainCamera. A button matches only if it owns the
			// first collider the ray hits.
			var ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == Exit) {
                AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
                Application.Quit ();
			}
		}
		// Level screen of area 1. Apart from its LEVEL_1..6 buttons and LEVELS_screen1, it matches
		// the five blocks below for areas 2 to 6.
		if (LEVELS_SELECT == 1) {

			if (Input.GetMouseButtonUp (0)) {

				var ray = Camera.main.ScreenPointToRay (Input.mousePosition);

				// Exit_LEVELS hides every level screen, this area's six level buttons and all six
				// coin displays. It then sets AREA_SELECT so the area picker block redraws the
				// picker.
				if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == Exit_LEVELS) {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    LEVELS_screen1.SetActive (false);
                    LEVELS_screen2.SetActive(false);
                    LEVELS_screen3.SetActive(false);
                    LEVELS_screen4.SetActive(false);
                    LEVELS_screen5.SetActive(false);
                    LEVELS_screen6.SetActive(false);
                    Exit_LEVELS.SetActive(false);

                    LEVEL_1.SetActive(false);
                    LEVEL_2.SetActive(false);
                    LEVEL_3.SetActive(false);
                    LEVEL_4.SetActive(false);
                    LEVEL_5.SetActive(false);
                    LEVEL_6.SetActive(false);

                    COINS1.SetActive(false);
                    COINS2.SetActive(false);
                    COINS3.SetActive(false);
                    COINS4.SetActive(false);
                    COINS5.SetActive(false);
                    COINS6.SetActive(false);

                    LEVELS_SELECT = 0;
                    AREA_SELECT = 1;
                    // Returning stops the tail below from re-showing this screen and Exit_LEVELS
                    // in the same frame, and keeps the area picker block from acting on this
                    // mouse-up.
                    return;
				}
			}

            // Runs every frame while the screen stays open: it re-hides the area picker and the
            // top-level Exit and shows Exit_LEVELS and this area's screen. The level buttons and
            // coin display were switched on once, by the area picker.
            AREA_screen.GetComponent<Renderer>().enabled = false;
            AREA_1.SetActive(false);
            AREA_2.SetActive(false);
            AREA_3.SetActive(false);
            AREA_4.SetActive(false);
            AREA_5.SetActive(false);
            AREA_6.SetActive(false);

            Exit.GetComponent<Renderer>().enabled = false;
            Exit_AREA.SetActive(false);
            Exit_LEVELS.SetActive(true);

            LEVELS_screen1.SetActive (true);
		}

        // Area 2 level screen with LEVEL_7..12; same steps as area 1.
        if (LEVELS_SELECT == 2)
        {

            if (Input.GetMouseButtonUp(0))
            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Exit_LEVELS)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    LEVELS_screen1.SetActive(false);
                    LEVELS_screen2.SetActive(false);
                    LEVELS_screen3.SetActive(false);
                    LEVELS_screen4.SetActive(false);
                    LEVELS_screen5.SetActive(false);
                    LEVELS_screen6.SetActive(false);
                    Exit_LEVELS.SetActive(false);

                    LEVEL_7.SetActive(false);
                    LEVEL_8.SetActive(false);
                    LEVEL_9.SetActive(false);
                    LEVEL_10.SetActive(false);
                    LEVEL_11.SetActive(false);
                    LEVEL_12.SetActive(false);

                    COINS1.SetActive(false);
                    COINS2.SetActive(false);
                    COINS3.SetActive(false);
                    COINS4.SetActive(false);
                    COINS5.SetActive(false);
                    COINS6.SetActive(false);

                    LEVELS_SELECT = 0;
                    AREA_SELECT = 1;
                    return;
                }
            }

            AREA_screen.GetComponent<Renderer>().enabled = false;
            AREA_1.SetActive(false);
            AREA_2.SetActive(false);
            AREA_3.SetActive(false);
            AREA_4.SetActive(false);
            AREA_5.SetActive(false);
            AREA_6.SetActive(false);

            Exit.GetComponent<Renderer>().enabled = false;
            Exit_AREA.SetActive(false);
            Exit_LEVELS.SetActive(true);

            LEVELS_screen2.SetActive(true);
        }

        // Area 3 level screen with LEVEL_13..18; same steps as area 1.
        if (LEVELS_SELECT == 3)
        {

            if (Input.GetMouseButtonUp(0))
            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Exit_LEVELS)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    LEVELS_screen1.SetActive(false);
                    LEVELS_screen2.SetActive(false);
                    LEVELS_screen3.SetActive(false);
                    LEVELS_screen4.SetActive(false);
                    LEVELS_screen5.SetActive(false);
                    LEVELS_screen6.SetActive(false);
                    Exit_LEVELS.SetActive(false);

                    LEVEL_13.SetActive(false);
                    LEVEL_14.SetActive(false);
                    LEVEL_15.SetActive(false);
                    LEVEL_16.SetActive(false);
                    LEVEL_17.SetActive(false);
                    LEVEL_18.SetActive(false);

                    COINS1.SetActive(false);
                    COINS2.SetActive(false);
                    COINS3.SetActive(false);
                    COINS4.SetActive(false);
                    COINS5.SetActive(false);
                    COINS6.SetActive(false);

                    LEVELS_SELECT = 0;
                    AREA_SELECT = 1;
                    return;
                }
            }

            AREA_screen.GetComponent<Renderer>().enabled = false;
            AREA_1.SetActive(false);
            AREA_2.SetActive(false);
            AREA_3.SetActive(false);
            AREA_4.SetActive(false);
            AREA_5.SetActive(false);
            AREA_6.SetActive(false);

            Exit.GetComponent<Renderer>().enabled = false;
            Exit_AREA.SetActive(false);
            Exit_LEVELS.SetActive(true);

            LEVELS_screen3.SetActive(true);
        }

        // Area 4 level screen with LEVEL_19..24; same steps as area 1.
        if (LEVELS_SELECT == 4)
        {

            if (Input.GetMouseButtonUp(0))
            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Exit_LEVELS)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    LEVELS_screen1.SetActive(false);
                    LEVELS_screen2.SetActive(false);
                    LEVELS_screen3.SetActive(false);
                    LEVELS_screen4.SetActive(false);
                    LEVELS_screen5.SetActive(false);
                    LEVELS_screen6.SetActive(false);
                    Exit_LEVELS.SetActive(false);

                    LEVEL_19.SetActive(false);
                    LEVEL_20.SetActive(false);
                    LEVEL_21.SetActive(false);
                    LEVEL_22.SetActive(false);
                    LEVEL_23.SetActive(false);
                    LEVEL_24.SetActive(false);

                    COINS1.SetActive(false);
                    COINS2.SetActive(false);
                    COINS3.SetActive(false);
                    COINS4.SetActive(false);
                    COINS6.SetActive(false);
                    COINS5.SetActive(false);

                    LEVELS_SELECT = 0;
                    AREA_SELECT = 1;
                    return;
                }
            }

            AREA_screen.GetComponent<Renderer>().enabled = false;
            AREA_1.SetActive(false);
            AREA_2.SetActive(false);
            AREA_3.SetActive(false);
            AREA_4.SetActive(false);
            AREA_5.SetActive(false);
            AREA_6.SetActive(false);

            Exit.GetComponent<Renderer>().enabled = false;
            Exit_AREA.SetActive(false);
            Exit_LEVELS.SetActive(true);

            LEVELS_screen4.SetActive(true);
        }

        // Area 5 level screen with LEVEL_25..30; same steps as area 1.
        if (LEVELS_SELECT == 5)
        {

            if (Input.GetMouseButtonUp(0))
            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Exit_LEVELS)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    LEVELS_screen1.SetActive(false);
                    LEVELS_screen2.SetActive(false);
                    LEVELS_screen3.SetActive(false);
                    LEVELS_screen4.SetActive(false);
                    LEVELS_screen5.SetActive(false);
                    LEVELS_screen6.SetActive(false);
                    Exit_LEVELS.SetActive(false);

                    LEVEL_25.SetActive(false);
                    LEVEL_26.SetActive(false);
                    LEVEL_27.SetActive(false);
                    LEVEL_28.SetActive(false);
                    LEVEL_29.SetActive(false);
                    LEVEL_30.SetActive(false);

                    COINS1.SetActive(false);
                    COINS2.SetActive(false);
                    COINS3.SetActive(false);
                    COINS4.SetActive(false);
                    COINS5.SetActive(false);
                    COINS6.SetActive(false);

                    LEVELS_SELECT = 0;
                    AREA_SELECT = 1;
                    return;
                }
            }

            AREA_screen.GetComponent<Renderer>().enabled = false;
            AREA_1.SetActive(false);
            AREA_2.SetActive(false);
            AREA_3.SetActive(false);
            AREA_4.SetActive(false);
            AREA_5.SetActive(false);
            AREA_6.SetActive(false);

            Exit.GetComponent<Renderer>().enabled = false;
            Exit_AREA.SetActive(false);
            Exit_LEVELS.SetActive(true);

            LEVELS_screen5.SetActive(true);

        }

        // Area 6 level screen with LEVEL_31..36; same steps as area 1.
        if (LEVELS_SELECT == 6)
        {

            if (Input.GetMouseButtonUp(0))
            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Exit_LEVELS)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    LEVELS_screen1.SetActive(false);
                    LEVELS_screen2.SetActive(false);
                    LEVELS_screen3.SetActive(false);
                    LEVELS_screen4.SetActive(false);
                    LEVELS_screen5.SetActive(false);
                    LEVELS_screen6.SetActive(false);
                    Exit_LEVELS.SetActive(false);

                    LEVEL_31.SetActive(false);
                    LEVEL_32.SetActive(false);
                    LEVEL_33.SetActive(false);
                    LEVEL_34.SetActive(false);
                    LEVEL_35.SetActive(false);
                    LEVEL_36.SetActive(false);

                    COINS1.SetActive(false);
                    COINS2.SetActive(false);
                    COINS3.SetActive(false);
                    COINS4.SetActive(false);
                    COINS5.SetActive(false);
                    COINS6.SetActive(false);

                    LEVELS_SELECT = 0;
                    AREA_SELECT = 1;
                    return;
                }
            }

            AREA_screen.GetComponent<Renderer>().enabled = false;
            AREA_1.SetActive(false);
            AREA_2.SetActive(false);
            AREA_3.SetActive(false);
            AREA_4.SetActive(false);
            AREA_5.SetActive(false);
            AREA_6.SetActive(false);

            Exit.GetComponent<Renderer>().enabled = false;
            Exit_AREA.SetActive(false);
            Exit_LEVELS.SetActive(true);

            LEVELS_screen6.SetActive(true);
        }

        // Each frame, the area picker shows its background and all six area buttons and hides the
        // Start_Game, Options and Exit renderers. Those three stay active, but their click checks
        // need AREA_SELECT to be 0.
        if (AREA_SELECT == 1) {
            AREA_screen.GetComponent<Renderer>().enabled = true;

            AREA_1.SetActive(true);
            AREA_2.SetActive(true);
            AREA_3.SetActive(true);
            AREA_4.SetActive(true);
            AREA_5.SetActive(true);
            AREA_6.SetActive(true);


            Start_Game.GetComponent<Renderer>().enabled = false;
			Options.GetComponent<Renderer>().enabled = false;
			Exit.GetComponent<Renderer>().enabled = false;
			Exit_AREA.SetActive (true);

			if (Input.GetMouseButtonUp (0)) {

				var ray = Camera.main.ScreenPointToRay (Input.mousePosition);

				// Area 1 has no lock check. Each later branch casts the ray again, refilling hit.
				// Since & binds tighter than &&, it reads Raycast && (hit is AREA_n & lock key is
				// 0). A click on a locked area matches no branch and falls through to the
				// Exit_AREA check.
				if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == AREA_1) {

                    // Entering an area switches on its six level buttons and its own coin display
                    // once. From the next frame, the LEVELS_SELECT block for this area takes over.
                    LEVELS_SELECT = 1;
                    AREA_SELECT = 0;
                    LEVEL_1.SetActive(true);
                    LEVEL_2.SetActive(true);
                    LEVEL_3.SetActive(true);
                    LEVEL_4.SetActive(true);
                    LEVEL_5.SetActive(true);
                    LEVEL_6.SetActive(true);

                    COINS1.SetActive(true);

                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
                    // Returning keeps this mouse-up from reaching the Exit_AREA check and the
                    // later blocks in this frame.
                    return;
				} else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == AREA_2 & PlayerPrefs.GetInt("AREA2_LOCK") == 0) {

					// For example, with AREA2_LOCK at 1 this branch is skipped even when AREA_2 is
					// hit, and the overlay shows. The key must be exactly 0 to enter.
					LEVELS_SELECT = 2;
                    AREA_SELECT = 0;

                    LEVEL_7.SetActive(true);
                    LEVEL_8.SetActive(true);
                    LEVEL_9.SetActive(true);
                    LEVEL_10.SetActive(true);
                    LEVEL_11.SetActive(true);
                    LEVEL_12.SetActive(true);

                    COINS2.SetActive(true);

                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
                    return;
                } else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == AREA_3 & PlayerPrefs.GetInt("AREA3_LOCK") == 0)
                {

                    LEVELS_SELECT = 3;
                    AREA_SELECT = 0;

                    LEVEL_13.SetActive(true);
                    LEVEL_14.SetActive(true);
                    LEVEL_15.SetActive(true);
                    LEVEL_16.SetActive(true);
                    LEVEL_17.SetActive(true);
                    LEVEL_18.SetActive(true);

                    COINS3.SetActive(true);

                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
                    return;
                }
                else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == AREA_4 & PlayerPrefs.GetInt("AREA4_LOCK") == 0)
                {

                    LEVELS_SELECT = 4;
                    AREA_SELECT = 0;

                    LEVEL_19.SetActive(true);
                    LEVEL_20.SetActive(true);
                    LEVEL_21.SetActive(true);
                    LEVEL_22.SetActive(true);
                    LEVEL_23.SetActive(true);
                    LEVEL_24.SetActive(true);

                    COINS4.SetActive(true);

                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
                    return;
                }
                else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == AREA_5 & PlayerPrefs.GetInt("AREA5_LOCK") == 0)
                {

                    LEVELS_SELECT = 5;
                    AREA_SELECT = 0;

                    LEVEL_25.SetActive(true);
                    LEVEL_26.SetActive(true);
                    LEVEL_27.SetActive(true);
                    LEVEL_28.SetActive(true);
                    LEVEL_29.SetActive(true);
                    LEVEL_30.SetActive(true);

                    COINS5.SetActive(true);

                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
                    return;
                }
                else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == AREA_6 & PlayerPrefs.GetInt("AREA6_LOCK") == 0)
                {

                    // Area 6 opens the last six level buttons, LEVEL_31..36, and COINS6.
                    LEVELS_SELECT = 6;
                    AREA_SELECT = 0;

                    LEVEL_31.SetActive(true);
                    LEVEL_32.SetActive(true);
                    LEVEL_33.SetActive(true);
                    LEVEL_34.SetActive(true);
                    LEVEL_35.SetActive(true);
                    LEVEL_36.SetActive(true);

                    COINS6.SetActive(true);

                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
                    return;
                }

            }

			// Reached only when the mouse-up opened no area. Exit_AREA restores the Options and
			// Exit renderers and hides the picker. It leaves Start_Game alone, but with all flags
			// now 0, the top-level view block below re-shows it in this same frame.
			if (Input.GetMouseButtonUp (0)) {

				var ray = Camera.main.ScreenPointToRay (Input.mousePosition);

                if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == Exit_AREA) {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    Options.GetComponent<Renderer> ().enabled = true;

                    AREA_screen.GetComponent<Renderer>().enabled = false;

                    AREA_1.SetActive(false);
                    AREA_2.SetActive(false);
                    AREA_3.SetActive(false);
                    AREA_4.SetActive(false);
                    AREA_5.SetActive(false);
                    AREA_6.SetActive(false);

                    Exit.GetComponent<Renderer> ().enabled = true;
					Exit_AREA.SetActive (false);
					AREA_SELECT = 0;
				}
			}
		}

		// Quality picker; it runs only when no area or level screen is open. It shows the six
		// quality buttons every frame, and a click on Exit or on one of them sets OPTIONS_SELECT
		// back to 0.
		if (OPTIONS_SELECT == 1 & AREA_SELECT == 0 & LEVELS_SELECT == 0) {

            Settings_verylow.SetActive(true);
            Settings_low.SetActive(true);
            Settings_medium.SetActive(true);
            Settings_high.SetActive(true);
            Settings_veryhigh.SetActive(true);
            Settings_fantastic.SetActive(true);

            if (Input.GetMouseButtonUp (0)) {

				var ray = Camera.main.ScreenPointToRay (Input.mousePosition);

				// Here Exit goes back instead of quitting, since the quit check at the top of
				// Update needs OPTIONS_SELECT at 0. This path does not return, so the tail of this
				// block still runs this frame, and the top-level view block below then undoes it.
				if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == Exit) {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    OPTIONS_SELECT = 0;
				} 
			}

            if (Input.GetMouseButtonUp(0))

            {

                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                // Each button sets one QualitySettings level and closes the picker. From lowest to
                // highest: Fastest, Fast, Simple, Good, Beautiful, Fantastic.
                if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Settings_verylow)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    QualitySettings.currentLevel = QualityLevel.Fastest;
                    OPTIONS_SELECT = 0;
                    // Returning skips the tail of this block, which would re-show Settings_screen
                    // and deactivate Start_Game. The top-level view block restores the menu on the
                    // next frame.
                    return;
                }
                else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Settings_low)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    QualitySettings.currentLevel = QualityLevel.Fast;
                    OPTIONS_SELECT = 0;
                    return;
                }
                else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Settings_medium)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    QualitySettings.currentLevel = QualityLevel.Simple;
                    OPTIONS_SELECT = 0;
                    return;
                }
                else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Settings_high)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    QualitySettings.currentLevel = QualityLevel.Good;
                    OPTIONS_SELECT = 0;
                    return;
                }
                else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Settings_veryhigh)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    QualitySettings.currentLevel = QualityLevel.Beautiful;
                    OPTIONS_SELECT = 0;
                    return;
                }
                else if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == Settings_fantastic)
                {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    QualitySettings.currentLevel = QualityLevel.Fantastic;
                    OPTIONS_SELECT = 0;
                    return;
                }
            }

            // Each frame in the picker, this hides the area buttons and shows the settings
            // background and perfomance. It also deactivates Start_Game entirely, so its collider
            // takes no clicks; Options and Exit stay active.
            AREA_1.SetActive(false);
            AREA_2.SetActive(false);
            AREA_3.SetActive(false);
            AREA_4.SetActive(false);
            AREA_5.SetActive(false);
            AREA_6.SetActive(false);
            perfomance.GetComponent<Renderer>().enabled = true;
			Settings_screen.GetComponent<Renderer> ().enabled = true;
			Start_Game.GetComponent<Renderer> ().enabled = false;
            Start_Game.SetActive(false);
		}

        // Top-level view whenever all three flags are 0. It hides every quality and area button
        // and the settings background and reactivates Start_Game. It also runs in the frame a back
        // button clears the last flag, so the top level appears with no blank frame.
        if (OPTIONS_SELECT == 0 & AREA_SELECT == 0 & LEVELS_SELECT == 0)
        {
            Settings_verylow.SetActive(false);
            Settings_low.SetActive(false);
            Settings_medium.SetActive(false);
            Settings_high.SetActive(false);
            Settings_veryhigh.SetActive(false);
            Settings_fantastic.SetActive(false);

            AREA_1.SetActive(false);
            AREA_2.SetActive(false);
            AREA_3.SetActive(false);
            AREA_4.SetActive(false);
            AREA_5.SetActive(false);
            AREA_6.SetActive(false);

            Settings_screen.GetComponent<Renderer>().enabled = false;
            Start_Game.GetComponent<Renderer>().enabled = true;
            Start_Game.SetActive(true);
            perfomance.GetComponent<Renderer>().enabled = false;
        }

        // The top-level buttons respond only while proverkaGRUZ.SEASON_OPEN and
        // proverkaGRUZ.MONEY_ADD are both 0, as well as all three menu flags. Neither click
        // returns. The area picker and quality picker blocks sit above, so they pick up the new
        // flag on the next frame.
        if (OPTIONS_SELECT == 0 & AREA_SELECT == 0 & LEVELS_SELECT == 0 & proverkaGRUZ.SEASON_OPEN == 0 & proverkaGRUZ.MONEY_ADD == 0) {

			if (Input.GetMouseButtonUp (0)) {

				var ray = Camera.main.ScreenPointToRay (Input.mousePosition);

				if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == Start_Game) {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
                    AREA_SELECT = 1;
                }
			}

			// Start_Game and Options are tested with two raycasts along the same ray. Each cast
			// reports one object, so at most one of them matches.
			if (Input.GetMouseButtonUp (0)) {

				var ray = Camera.main.ScreenPointToRay (Input.mousePosition);

				if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == Options) {
                    AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));

                    OPTIONS_SELECT = 1;
                }
			}
		}


		
	}

}
