/*
 * Runs the in-level HUD and end-of-level flow. It shows the animal group chosen in PlayerPrefs and
 * draws a countdown, target count, health bar and pause button. It switches to a dialog when time
 * runs out, the target is met, health reaches zero or the player pauses. OnGUI calls showgui
 * before showhud, so a flag that showhud or healthbar sets (timeOver, levelcomplet, kill) is acted
 * on in the next OnGUI call. The static flags and counters are shared and keep their values across
 * scene reloads, which is why Start resets them. Rectangles are laid out in an 800x480 reference
 * space and scaled by GetWidth and GetHeight.
 */
using UnityEngine;

public class gui_script : MonoBehaviour {
		
	public  GUIStyle labels;
	/// <summary>
	/// Despite its name, while play is running this holds seconds since level load plus one. It
	/// stops changing once the game is paused or a level-ending flag is set, which freezes the
	/// countdown.
	/// </summary>
	double startTime;
	int remainingTime;
	double timer ;
	int w;
	int h;
	/// <summary>
	/// Whole seconds since level load at the moment pause was pressed. Resume uses it to extend
	/// timeDuration.
	/// </summary>
	int pauseTime;
	
	public GUISkin SliderSkin;	
	
	/// <summary>
	/// Health bar frames from full (h01) to empty (h12), one per 10-point band of HEALTH.
	/// </summary>
	public Texture2D h01,h02,h03,h04,h05,h06,h07,h08,h09,h10,h11,h12;			
	public Texture2D fir;
	public Texture2D zoom;
	Texture2D LevelFailedTexture,LevelCompleteTexture,LevelPausedTexture;

	public GUIStyle RestartButtonStyle;
	public GUIStyle LevelsButtonStyle;
	public GUIStyle NextButtonStyle;
	public GUIStyle ResumeButtonStyle;		
			
	public GUIStyle PausedButtonStyle;		


	Rect GroupRect;
	Rect pauseRect;
	public static int currentscore= 0;

	/// <summary>
	/// Starts at 120, which healthbar treats as full. At 0 or below it sets kill.
	/// </summary>
	public static int HEALTH=120;
	public int targetscore = 5;
	public static bool kill;
	
	public bool timeOver;
	public static bool	stopescene=false;
	bool ispaused;
	public static  bool	levelcomplet = false;

	GameObject[] elephant;
	GameObject[] sniper;
	GameObject[] joysticks;
	GameObject[] Stags;
	GameObject[] lions;
	GameObject[] wolf;
	
		
	
	public	bool show = true;							// hides hud when false
	/// <summary>
	/// Seconds allowed for the level. Resume adds the paused span to it, so the remaining time
	/// picks up where it stopped.
	/// </summary>
	public	double timeDuration = 160;
	public float top = 0.76f;		

	public static bool ShowZoomSlider;
	float vSliderValue = 0;
	bool flag = false;
	bool isDeathAds = true;
	/// <summary>
	/// One-shot guards for the two interstitial calls. Each is cleared when its ad is requested, so
	/// repeated OnGUI calls in the same state do not request it again. Resume sets both back to
	/// true.
	/// </summary>
	bool ishyzpAds = true;
	bool isleadAds = true;
				

	void Awake()
	{
		// Replaced by showgui with level-relative time on the first OnGUI call where play is
		// running.
		startTime = Time.time ;

	}

	// Use this for initialization
	void Start () {
		// Time.timeScale is global and survives scene loads, so it is set back to normal speed
		// when the level starts.
		Time.timeScale = 1;
		
		// The stored "animaltyoe" string picks one group: its tagged objects are set active and
		// the other three tags' objects inactive. Note that "loin" selects the "lion" tag. A value
		// matching none of the four branches leaves every group as the scene has it.
		if(PlayerPrefs.GetString("animaltyoe")=="elephant")
		{
			elephant=GameObject.FindGameObjectsWithTag("EL1");
			foreach(GameObject ele in elephant)
			{
				ele.SetActive(true);
			}
			Stags=GameObject.FindGameObjectsWithTag("stag");
			foreach(GameObject ste in Stags)
			{
				ste.SetActive(false);
			}
			lions=GameObject.FindGameObjectsWithTag("lion");
			foreach(GameObject lio in lions)
			{
				lio.SetActive(false);
			}
			wolf=GameObject.FindGameObjectsWithTag("wolf");
			foreach(GameObject wol in wolf)
			{
				wol.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetString("animaltyoe")=="stag")
		{
			elephant=GameObject.FindGameObjectsWithTag("EL1");
			foreach(GameObject ele in elephant)
			{
				ele.SetActive(false);
			}
			Stags=GameObject.FindGameObjectsWithTag("stag");
			foreach(GameObject ste in Stags)
			{
				ste.SetActive(true);
			}
			lions=GameObject.FindGameObjectsWithTag("lion");
			foreach(GameObject lio in lions)
			{
				lio.SetActive(false);
			}
			wolf=GameObject.FindGameObjectsWithTag("wolf");
			foreach(GameObject wol in wolf)
			{
				wol.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetString("animaltyoe")=="loin")
		{
			elephant=GameObject.FindGameObjectsWithTag("EL1");
			foreach(GameObject ele in elephant)
			{
				ele.SetActive(false);
			}
			Stags=GameObject.FindGameObjectsWithTag("stag");
			foreach(GameObject ste in Stags)
			{
				ste.SetActive(false);
			}
			lions=GameObject.FindGameObjectsWithTag("lion");
			foreach(GameObject lio in lions)
			{
				lio.SetActive(true);
			}
			wolf=GameObject.FindGameObjectsWithTag("wolf");
			foreach(GameObject wol in wolf)
			{
				wol.SetActive(false);
			}
		}
		else if(PlayerPrefs.GetString("animaltyoe")=="wolf")
		{
			elephant=GameObject.FindGameObjectsWithTag("EL1");
			foreach(GameObject ele in elephant)
			{
				ele.SetActive(false);
			}
			Stags=GameObject.FindGameObjectsWithTag("stag");
			foreach(GameObject ste in Stags)
			{
				ste.SetActive(false);
			}
			lions=GameObject.FindGameObjectsWithTag("lion");
			foreach(GameObject lio in lions)
			{
				lio.SetActive(false);
			}
			wolf=GameObject.FindGameObjectsWithTag("wolf");
			foreach(GameObject wol in wolf)
			{
				wol.SetActive(true);
			}
		}
		// The static fields keep values from the previous run of the scene, so every flag and
		// counter is reset here before the first OnGUI call.
		timeOver = false;
		 levelcomplet = false;
		stopescene=false;
		kill = false;
		show = true;
		ispaused = false;
		currentscore=0;
		HEALTH = 120;

		labels.normal.textColor = Color.red;
		// Scales 36 at the 800-wide reference. For example, at 1280 pixels wide: 36/800 = 4.5%,
		// and 4.5% of 1280 = 57.6, truncated to 57.
		labels.fontSize = GetWidth(36);
		labels.font = Resources.Load("28 Days Later_0") as Font;
		labels.fontStyle = FontStyle.Bold;

		// Covers the whole screen at reference size. ShowDialog draws inside this group, and
		// because the group starts at 0,0 its coordinates match screen positions.
		GroupRect = new Rect(0,0, GetWidth(800),GetHeight(480));
		// Near the top-right corner. At 1280x720 this gives x 1168, y 67, with a size of 96x88.
		pauseRect = new Rect(GetWidth(730), GetHeight(45), GetWidth(60), GetHeight(59));

		LevelFailedTexture = Resources.Load("failed-frame")as Texture2D;
		LevelCompleteTexture = Resources.Load("level-cmplted-frame")as Texture2D;
		LevelPausedTexture = Resources.Load("pause-menu-frame")as Texture2D;


		RestartButtonStyle.normal.background = Resources.Load("restart-btn-off") as Texture2D;
		RestartButtonStyle.hover.background = Resources.Load("restart-btn-on") as Texture2D;
		RestartButtonStyle.active.background = Resources.Load("restart-btn-on") as Texture2D;
		
		LevelsButtonStyle.normal.background = Resources.Load("main-menu-btn-off") as Texture2D;
		LevelsButtonStyle.hover.background = Resources.Load("main-menu-btn-on") as Texture2D;
		LevelsButtonStyle.active.background = Resources.Load("main-menu-btn-on") as Texture2D;
		
		NextButtonStyle.normal.background = Resources.Load("next-btn-off") as Texture2D;
		NextButtonStyle.hover.background = Resources.Load("next-btn-on") as Texture2D;
		NextButtonStyle.active.background = Resources.Load("next-btn-on") as Texture2D;

		ResumeButtonStyle.normal.background = Resources.Load("resume-btn-off") as Texture2D;
		ResumeButtonStyle.hover.background = Resources.Load("resume-btn-on") as Texture2D;
		ResumeButtonStyle.active.background = Resources.Load("resume-btn-on") as Texture2D;

		

		PausedButtonStyle.normal.background = Resources.Load("pause") as Texture2D;
		PausedButtonStyle.hover.background = Resources.Load("pause") as Texture2D;
		PausedButtonStyle.active.background = Resources.Load("pause") as Texture2D;
	
	}
	
	// Update is called once per frame
	void Update () {	
		// Cached each frame for showhud's slider and label rectangles.
		w = Screen.width;
		h = Screen.height;
		timer=startTime;
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		}
	}
	void OnApplicationPause(bool pauseStatus) {

	}

	void OnGUI() {
		showgui();
		// Computed after showgui has refreshed startTime. For example, with timeDuration 160 and
		// 30.4 s since load, startTime is 31.4 and remainingTime is (int)128.6 = 128.
		remainingTime = (int)(timeDuration - startTime);
		// show the hud
		if (show )
			showhud();
	}

	void showhud() {
		// Setting ispaused stops showgui from refreshing startTime, so the clock freezes. The
		// Paused dialog then appears on the next OnGUI call.
		if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle)) {			
			ispaused=true;
			timer =startTime;
			pauseTime = (int)Time.timeSinceLevelLoad;
			stopescene=true;
		}
		
		if(ShowZoomSlider)
		{
			
			 // GUI.skin stays set for the rest of this OnGUI pass, so the controls drawn after the
			 // slider also use SliderSkin.
			 GUI.skin = SliderSkin;
        	// The top end of the slider is 1.0 and the bottom end is 0.0.
        	vSliderValue = GUI.VerticalSlider(new Rect(w*0.9f,h*0.3f,w*0.1f,h*0.2f), vSliderValue, 1.0f, 0.0f);

		}

		healthbar();


		// Screen.width is used for both sides so the fire and zoom icons stay square whatever the
		// aspect ratio.
		GUI.DrawTexture(new Rect(Screen.width*0.8f,Screen.height*0.76f,Screen.width*0.1f,Screen.width*0.1f),fir);
		GUI.DrawTexture(new Rect(Screen.width*0.785f,Screen.height*0.47f,Screen.width*0.13f,Screen.width*0.13f),zoom);		
		// Once startTime reaches timeDuration (for example 160 s plus any paused time), timeOver
		// is set. The TimeOver branch of showgui then runs on the next call.
		if(startTime < timeDuration)
		{
			labels.fontSize = TimerFormat.getFontSize (22);
			GUI.Box(new Rect(0.73f*w,0.1f*h, 200,40 ), ("Time : " + TimerFormat.FormatTime(remainingTime)), labels);
		}
		else
		{
			timeOver = true;			
		}
		// Reaching targetscore sets levelcomplet instead of drawing the counter, and showgui acts
		// on it in the next call.
		if(currentscore < targetscore)
		{			
			GUI.Box(new Rect(0.02f*w,0.18f*h, 200,40 ),("Target : "+currentscore+"/"+targetscore), labels);
		}
		else
		{
			levelcomplet = true;
		}
	}

	void showgui()
	{
		// Each of the blocks below requires its own flag set and the other three clear, so at most
		// one runs per call. Because OnGUI runs repeatedly, a block's body, including the dialog
		// drawing, repeats on every call while its state holds.
		if(!timeOver && !levelcomplet && !ispaused && !kill)
		{
			startTime=Time.timeSinceLevelLoad+1f;
		}
		// Time-over state: hides the chosen animal group, joysticks and guns, hides the HUD, stops
		// this object's audio and draws the TimeOver dialog.
		if( timeOver && !levelcomplet && !ispaused && !kill)
		{						
			
			if(PlayerPrefs.GetString("animaltyoe")=="elephant")
			{
				elephant=GameObject.FindGameObjectsWithTag("EL1");
				foreach(GameObject ele in elephant)
				{
					ele.SetActive(false);
				}
			}
			else if(PlayerPrefs.GetString("animaltyoe")=="stag")
			{
				Stags=GameObject.FindGameObjectsWithTag("stag");
				foreach(GameObject ste in Stags)
				{
					ste.SetActive(false);
				}
			}
			else if(PlayerPrefs.GetString("animaltyoe")=="loin")
			{
				lions=GameObject.FindGameObjectsWithTag("lion");
				foreach(GameObject lio in lions)
				{
					lio.SetActive(false);
				}
			}
			else if(PlayerPrefs.GetString("animaltyoe")=="wolf")
			{
				wolf=GameObject.FindGameObjectsWithTag("wolf");
				foreach(GameObject wol in wolf)
				{
					wol.SetActive(false);
				}
			}
			joysticks=GameObject.FindGameObjectsWithTag("joyestack");
			foreach(GameObject ro in joysticks)
			{
				ro.SetActive(false);
			}
			sniper=GameObject.FindGameObjectsWithTag("gun");
			foreach(GameObject gu in sniper)
			{
				gu.SetActive(false);
			}




			show = false;			
			stopescene = true;
			
			this.audio.Stop();
			ShowDialog( Dialogs.TimeOver );
			
			
		}
		if(!timeOver && levelcomplet && !ispaused && !kill)
		{			
			print("level complet");
			// Only the first call in this state requests the interstitial.
			if(isleadAds)
			{
				AdsManager.ShowLeadboltInterstial();		
				isleadAds = false;
			}
			
			if(PlayerPrefs.GetString("animaltyoe") == "elephant")
			{
				// Records the next level as unlocked for the chosen animal. For example, with
				// loadedLevel 3 the key is "ElephantLockedLevel4" and the stored value is 4.
				PlayerPrefs.SetInt("ElephantLockedLevel"+(Application.loadedLevel+1), (Application.loadedLevel+1));
			}
			else if(PlayerPrefs.GetString("animaltyoe") == "stag")
			{
				PlayerPrefs.SetInt("StagLockedLevel"+(Application.loadedLevel+1), (Application.loadedLevel+1));
			}
			else if(PlayerPrefs.GetString("animaltyoe") == "loin")
			{
				PlayerPrefs.SetInt("LoinLockedLevel"+(Application.loadedLevel+1), (Application.loadedLevel+1));
			}
			else if(PlayerPrefs.GetString("animaltyoe") == "wolf")
			{
				PlayerPrefs.SetInt("WolfLockedLevel"+(Application.loadedLevel+1), (Application.loadedLevel+1));
			}	

			
			joysticks=GameObject.FindGameObjectsWithTag("joyestack");
			foreach(GameObject ro in joysticks)
			{
				ro.SetActive(false);
			}
			sniper=GameObject.FindGameObjectsWithTag("gun");
			foreach(GameObject gu in sniper)
			{
				gu.SetActive(false);
			}



			show = false;
			ShowDialog( Dialogs.Success );
			
			this.audio.Stop();			
			stopescene = true;
			
		}
		// Death state, entered after healthbar sets kill. It tears down the scene the same way as
		// time-over, then draws the Crashed dialog.
		if(kill && !timeOver && !levelcomplet && !ispaused)
		{						
			
			if(PlayerPrefs.GetString("animaltyoe")=="elephant")
			{
				elephant=GameObject.FindGameObjectsWithTag("EL1");
				foreach(GameObject ele in elephant)
				{
					ele.SetActive(false);
				}
			}
			else if(PlayerPrefs.GetString("animaltyoe")=="stag")
			{
				Stags=GameObject.FindGameObjectsWithTag("stag");
				foreach(GameObject ste in Stags)
				{
					ste.SetActive(false);
				}
			}
			else if(PlayerPrefs.GetString("animaltyoe")=="loin")
			{
				lions=GameObject.FindGameObjectsWithTag("lion");
				foreach(GameObject lio in lions)
				{
					lio.SetActive(false);
				}
			}
			else if(PlayerPrefs.GetString("animaltyoe")=="wolf")
			{
				wolf=GameObject.FindGameObjectsWithTag("wolf");
				foreach(GameObject wol in wolf)
				{
					wol.SetActive(false);
				}
			}
			sniper=GameObject.FindGameObjectsWithTag("gun");
			foreach(GameObject gu in sniper)
			{
				gu.SetActive(false);
			}
			joysticks=GameObject.FindGameObjectsWithTag("joyestack");
			foreach(GameObject ro in joysticks)
			{
				ro.SetActive(false);
			}


			this.audio.Stop();
			show = false;			
			ShowDialog (Dialogs.Crashed);
			if(isleadAds)
			{
				AdsManager.ShowLeadboltInterstial();		
				isleadAds = false;
			}				
			stopescene = true;
			
		}

		// only show pause when didn't die
		if(!kill && !timeOver && !levelcomplet && ispaused) {
			// Both interstitials are requested once per pause. Resume re-arms them, so the next
			// pause requests them again.
			if (ishyzpAds) {
				AdsManager.ShowHeyzapInterstitial ();
				ishyzpAds = false;
			}
			if (isleadAds) {
				AdsManager.ShowLeadboltInterstial ();
				isleadAds = false;
			}
			show = false;
			this.audio.Stop();
			ShowDialog ( Dialogs.Paused );
			
		}
	}

	/// <summary>
	/// Draws one frame per 10-point band, checked from the top down. For example, HEALTH 75 fails
	/// &gt;110 through &gt;80, passes &gt;70, and so draws h05.
	/// </summary>
	void healthbar()
	{ 
		if(HEALTH>110)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h01);
		}
		else if(HEALTH>100)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h02);
		}
		else if(HEALTH>90)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h03);
		}
		else if(HEALTH>80)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h04);
		}
		else if(HEALTH>70)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h05);
		}
		else if(HEALTH>60)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h06);
		}
		else if(HEALTH>50)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h07);
		}
		else if(HEALTH>40)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h08);
		}
		else if(HEALTH>30)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h09);
		}
		else if(HEALTH>20)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h10);
		}
		else if(HEALTH>10)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h11);
		}
		else if(HEALTH>0)
		{
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h12);
		}
		else if(HEALTH <= 0)
		{
			// At zero or below it still draws the empty frame, sets kill so the death dialog
			// follows on the next OnGUI call, and stores "GameOver" = 1.
			GUI.DrawTexture(new Rect(GetWidth(2),GetHeight(45),GetWidth(200),GetHeight(40)),h12);
			
			kill = true;
			
			PlayerPrefs.SetInt("GameOver",1);
		}
	}

	/// <summary>
	/// The dialogs ShowDialog can draw.
	/// </summary>
	enum Dialogs {
		Success, Crashed, TimeOver , Paused , warning
	}
	/// <summary>
	/// Immediate-mode GUI must be drawn on every call, so the caller invokes this each OnGUI pass
	/// while its state holds. Success is checked on its own; the other three dialogs form a single
	/// if/else chain.
	/// </summary>
	void ShowDialog(Dialogs dialog) {

		if (dialog == Dialogs.Success) {
			GUI.BeginGroup(GroupRect);
			// ShowHeyzapInterstitial is requested once. ishyzpAds is cleared so later calls skip
			// it.
			if (ishyzpAds) {
				AdsManager.ShowHeyzapInterstitial();
				ishyzpAds = false;
			}
			GUI.DrawTexture(new Rect(GetWidth(180), GetHeight(70), GetWidth(550), GetHeight(350)), LevelCompleteTexture);
			
			if (GUI.Button(new Rect(GetWidth(285), GetHeight(220), GetWidth(100), GetHeight(100)), string.Empty, LevelsButtonStyle)) {	
				// Loads the scene at build index 0.
				Application.LoadLevel(0);				
			}
			// Resets the flags and time scale, then reloads the current scene by name. Start
			// resets the rest.
			if (GUI.Button(new Rect(GetWidth(405), GetHeight(220), GetWidth(100), GetHeight(100)), string.Empty, RestartButtonStyle)) {
				show = true;
				levelcomplet = false;
				stopescene=false;
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(525), GetHeight(220), GetWidth(100), GetHeight(100)), string.Empty, NextButtonStyle)) {				
				// Loads the scene that follows the current one in build order.
				Application.LoadLevel(Application.loadedLevel+1);
			}
			GUI.EndGroup();				
		}


		if(dialog == Dialogs.Crashed)
		{			
			GUI.BeginGroup(GroupRect);				
			
			GUI.DrawTexture(new Rect(GetWidth(170), GetHeight(70), GetWidth(500), GetHeight(300)), LevelFailedTexture);
			
			// Clears kill before reloading the current scene.
			if (GUI.Button(new Rect(GetWidth(450), GetHeight(190), GetWidth(100), GetHeight(100)), string.Empty, RestartButtonStyle)) {							
				show = true;
				kill = false;
				stopescene=false;
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(305), GetHeight(190), GetWidth(100), GetHeight(100)), string.Empty, LevelsButtonStyle)) {
				Application.LoadLevel(0);
			}
			
			GUI.EndGroup();
			
		}
		else if(dialog == Dialogs.TimeOver)
		{			
			GUI.BeginGroup(GroupRect);				
			
			GUI.DrawTexture(new Rect(GetWidth(170), GetHeight(70), GetWidth(500), GetHeight(300)), LevelFailedTexture);
			
			if (GUI.Button(new Rect(GetWidth(450), GetHeight(190), GetWidth(100), GetHeight(100)), string.Empty, RestartButtonStyle)) {							
				show = true;
				timeOver = false;
				stopescene=false;
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(305), GetHeight(190), GetWidth(100), GetHeight(100)), string.Empty, LevelsButtonStyle)) {	
				Application.LoadLevel(0);
			}
			
			GUI.EndGroup();
			
		}		
		else if(dialog == Dialogs.Paused)
		{					
			GUI.BeginGroup(GroupRect);								
			GUI.DrawTexture(new Rect(GetWidth(180), GetHeight(70), GetWidth(550), GetHeight(350)), LevelPausedTexture);			
			
			// Resume restores the HUD, the audio and the clock. timeDuration grows by the whole
			// seconds spent paused. For example, pausing at pauseTime 50 and resuming at 62.7 s
			// adds (int)12.7 = 12.
			if (GUI.Button(new Rect(GetWidth(525), GetHeight(220), GetWidth(100), GetHeight(100)), string.Empty, ResumeButtonStyle)) {
				ispaused=false;		
				show = true;
				Time.timeScale=1;
				stopescene=false;
				this.audio.Play();
				timeDuration+= (int)(Time.timeSinceLevelLoad- pauseTime);
				ishyzpAds = true;
				isleadAds = true;
				
			}
			// Reloads the current scene. Start then clears ispaused along with the other flags.
			if (GUI.Button(new Rect(GetWidth(405), GetHeight(220), GetWidth(100), GetHeight(100)), string.Empty, RestartButtonStyle)) {				
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(285), GetHeight(220), GetWidth(100), GetHeight(100)), string.Empty, LevelsButtonStyle)) {
				Application.LoadLevel(0);
			}				
			GUI.EndGroup();
		}			
	}

	/// <summary>
	/// Maps a y or height value from the 480-high reference to screen pixels, truncating the
	/// result. For example, 45 on a 720-high screen is 9.375%, which is 67.5 and becomes 67.
	/// </summary>
	int GetHeight(float value)
	{ 
		float percent=  (value*100)/480;
		
		return (int)((Screen.height*percent)/100);
	}
	
	/// <summary>
	/// Maps an x or width value from the 800-wide reference to screen pixels, truncating the
	/// result. For example, 730 on a 1280-wide screen is 91.25%, which is exactly 1168.
	/// </summary>
	int GetWidth(float value)
	{
		float percent=  (value*100)/800;
		
		return (int)((Screen.width*percent)/100);	
	
	}
}
