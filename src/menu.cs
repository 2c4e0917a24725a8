/*
 * Runs the main menu scene with Unity's immediate-mode GUI. Start reads the shared sound volume
 * and selected character from the global state. Update rescales the layout to the screen width
 * each frame and writes those two values to PlayerPrefs. OnGUI draws one of three screens chosen
 * by menu_num: the main screen with the selected character model, the achievement grid with its
 * detail card, and a character panel. Every rectangle is multiplied by scale_, so the layout
 * follows the width Update last measured.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour {

	public GUIStyle return_;
	public GUIStyle exit_;

	public GUIStyle sound_on;
	public GUIStyle sound_off;

	public GUIStyle achive_buton;
	public GUIStyle pers_buton;
	public GUIStyle back_buton;

	public Texture2D menu_bar;
	public Texture2D achive_bar;
	public Texture2D pers_bar;

	/// <summary>
	/// Style drawn in place of an achievement's own icon while its global achive_N flag is still
	/// false.
	/// </summary>
	public GUIStyle achive_no;

	/// <summary>
	/// 0 shows the achievement grid; 1 to 12 shows the detail card for that achievement until the
	/// card's back button resets it to 0.
	/// </summary>
	public int achive_num;
	public Texture2D achive_info;

	public GUIStyle achive_name_text_Style;
	public GUIStyle achive_name_text_Style_1;
	public GUIStyle achive_text_Style;

	/// <summary>
	/// Each numbered name, text and style triple belongs to the global achive_N flag with the same
	/// number; the grid places 1 to 3 on the top row from left to right and 10 to 12 on the bottom
	/// row.
	/// </summary>
	public string achive_name_text_1;
	public string achive_text_1;
	public GUIStyle achive_1_btn;
	public string achive_name_text_2;
	public string achive_text_2;
	public GUIStyle achive_2_btn;
	public string achive_name_text_3;
	public string achive_text_3;
	public GUIStyle achive_3_btn;
	public string achive_name_text_4;
	public string achive_text_4;
	public GUIStyle achive_4_btn;
	public string achive_name_text_5;
	public string achive_text_5;
	public GUIStyle achive_5_btn;
	public string achive_name_text_6;
	public string achive_text_6;
	public GUIStyle achive_6_btn;
	public string achive_name_text_7;
	public string achive_text_7;
	public GUIStyle achive_7_btn;
	public string achive_name_text_8;
	public string achive_text_8;
	public GUIStyle achive_8_btn;
	public string achive_name_text_9;
	public string achive_text_9;
	public GUIStyle achive_9_btn;
	public string achive_name_text_10;
	public string achive_text_10;
	public GUIStyle achive_10_btn;
	public string achive_name_text_11;
	public string achive_text_11;
	public GUIStyle achive_11_btn;
	public string achive_name_text_12;
	public string achive_text_12;
	public GUIStyle achive_12_btn;

	public Texture2D pers_zomb_off;
	public Texture2D pers_zomb_2_off;
	public Texture2D pers_zomb_3_off;
	public Texture2D pers_zomb_4_off;

	public Texture2D pers_zomb_1;
	public GUIStyle pers_zomb_1_act;
	public Texture2D pers_zomb_2;
	public GUIStyle pers_zomb_2_act;
	public Texture2D pers_zomb_3;
	public GUIStyle pers_zomb_3_act;
	public Texture2D pers_zomb_4;
	public GUIStyle pers_zomb_4_act;

	public int chenge_pers = 1;

	public bool open_pers_1 = true;
	public bool open_pers_2 = true;
	public bool open_pers_3 = true;
	public bool open_pers_4 = true;

	public GameObject zomb_1;
	public GameObject zomb_1_change;
	public GameObject zomb_2;
	public GameObject zomb_2_change;
	public GameObject zomb_3;
	public GameObject zomb_3_change;
	public GameObject zomb_4;
	public GameObject zomb_4_change;

	/// <summary>
	/// Ratio of the current screen width to the 709-pixel width the layout numbers are written for.
	/// </summary>
	public float scale_;
	public float Scr_width;
	public bool Sound_flag = true;
	/// <summary>
	/// Selects the screen OnGUI draws: 0 main, 1 achievements, 2 characters.
	/// </summary>
	public int menu_num;

	public int prosmotr_pers;

	public GUIStyle to_android;
	public Texture2D off_bar;
	public GUIStyle more_game;

	public int save_SV;
	public int save_Change = 1;
	public int help_ach;

	public void Awake ()
	{	
		// Applies the stored volume before the first frame so the menu audio never starts at the
		// wrong level.
		GetComponent<AudioSource>().volume = @global.sound_volume;
	}

	public void  Start ()
	{

		// Only 0 and 1 are matched; any other stored volume leaves Sound_flag at its default of
		// true, and the first main-screen pass then writes 1 back.
		if (@global.sound_volume == 1) Sound_flag = true;
		if (@global.sound_volume == 0) Sound_flag = false;

		// Requests a 450 by 750 windowed screen; scale_ is still measured from Screen.width in
		// Update, so the layout adapts even if the request is not honoured.
		Screen.SetResolution(450 ,750 , false);

		
		// Restores normal time flow so anything in this scene that runs on scaled time moves at
		// full speed.
		Time.timeScale =  1;

		chenge_pers = @global.G_change_pers;
	}
	
	public void  Update (){
		// Cleared on every frame this menu runs, so other code reading it sees false while the
		// menu scene is active.
		@global.open_menu = false;
		GetComponent<AudioSource>().volume = @global.sound_volume;

		if (open_pers_2 || open_pers_3 || open_pers_4) @global.achive_12 = true;


		Scr_width = Screen.width;
		// Example: a 450-pixel-wide screen gives 450 / 709 ≈ 0.635, so a 292-unit button becomes
		// about 185 pixels wide.
		scale_ = Scr_width / 709;





		// Written on every frame so PlayerPrefs always holds the latest choices; they are flushed
		// to storage explicitly only by the exit button.
		PlayerPrefs.SetInt("sound_volume",@global.sound_volume);
		PlayerPrefs.SetInt("change_pers",@global.G_change_pers);

	}

	public void  OnGUI (){

		// Font sizes follow scale_ and are truncated to int; at scale_ 0.635 the body text is 31
		// and the title 44.
		achive_text_Style.fontSize = (int)(50*scale_);
		achive_name_text_Style.fontSize = (int)(70*scale_);
		achive_name_text_Style_1.fontSize = (int)(30*scale_);
		if ( menu_num == 0){
			// Clamps the selection to at least 1 so one model is shown; a value of 0 would hide
			// all four, and values above 4 also leave every model hidden.
			if (@global.G_change_pers<1) @global.G_change_pers = 1;

			// Bottom-left button, 235 by 144 units enlarged by 1.5, that calls the host page's
			// window.open to open the store listing; this only has an effect when the build runs
			// inside a web page.
			if (GUI.Button(new Rect(0,Screen.height - (144 * scale_) * 1.5f,235*scale_ * 1.5f ,144*scale_ * 1.5f),string.Empty,to_android)){
				Application.ExternalCall("window.open", "https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER");
			}

			// Button at (26, 260) scaled units, 332.8 by 83.2, that opens the more-games page the
			// same way.
			if (GUI.Button(new Rect(20 * scale_ * 1.3f ,200*scale_ * 1.3f ,256*scale_ * 1.3f ,64*scale_* 1.3f),string.Empty,more_game)){
				Application.ExternalCall("window.open", "http://moregames.example/u/USER_ID_PLACEHOLDER");
			}
			chenge_pers = @global.G_change_pers;

			// The alternate models are hidden on the main screen; only the plain model of the
			// selected character stays visible.
			zomb_1_change.SetActive(false);
			zomb_2_change.SetActive(false);
			zomb_3_change.SetActive(false);
			zomb_4_change.SetActive(false);
			
			if (chenge_pers == 1)  zomb_1.SetActive(true); else zomb_1.SetActive(false);
			if (chenge_pers == 2)  zomb_2.SetActive(true); else zomb_2.SetActive(false);
			if (chenge_pers == 3)  zomb_3.SetActive(true); else zomb_3.SetActive(false);
			if (chenge_pers == 4)  zomb_4.SetActive(true); else zomb_4.SetActive(false);

			// Background anchored to the right edge: it starts 727 units left of it and is 747
			// wide, so 20 units hang past the edge; the -5 top hides a thin strip above the
			// screen.
			GUI.DrawTexture( new Rect(Screen.width-727 * scale_,-5,747 * scale_,1277 * scale_),menu_bar);

			// The largest button loads the scene named "game".
			if (GUI.Button(new Rect(Screen.width-451 * scale_ / 1.2f,400 * scale_,391 * scale_ / 1.3f,418 * scale_ / 1.3f),string.Empty,return_)){
				Application.LoadLevel("game");
			}

			// Only menu_num changes here; achive_num keeps its last value, so reopening
			// achievements returns to the last card left open.
			if (GUI.Button(new Rect(Screen.width-351 * scale_ / 1.2f,150 * scale_,292 * scale_ / 1.2f,293 * scale_ / 1.2f),string.Empty,achive_buton)){
				menu_num = 1;
			}

			if (GUI.Button(new Rect(Screen.width-351 * scale_ / 1.2f,750 * scale_,300 * scale_ / 1.2f,276 * scale_ / 1.2f),string.Empty,pers_buton)){
				menu_num = 2;
			}

			// A click flips Sound_flag, but this pass still writes the volume of the branch it
			// entered; the new volume is written on the next OnGUI pass.
			if (Sound_flag){
				if (GUI.Button(new Rect(Screen.width-280 * scale_ / 1.2f,1000 * scale_,249 * scale_ / 1.2f,170 * scale_ / 1.2f),string.Empty,sound_on)){
					Sound_flag = !Sound_flag;
				}
				@global.sound_volume = 1;
			}
			else{
				if (GUI.Button(new Rect(Screen.width-280 * scale_ / 1.2f,1000 * scale_,249 * scale_ / 1.2f,170 * scale_ / 1.2f),string.Empty,sound_off)){
					Sound_flag = !Sound_flag;

				}

				@global.sound_volume = 0;
			}
			// Top-right exit button; Save flushes the values Update keeps writing before Quit, and
			// Quit is ignored in the editor and in web builds.
			if (GUI.Button(new Rect(Screen.width-249 * scale_ / 1.5f,0,249 * scale_ / 1.5f,170 * scale_ / 1.5f),string.Empty,exit_)){
				PlayerPrefs.Save();
				Application.Quit();
			}
		}

		// Achievement screen: the grid while achive_num is 0, otherwise the detail card for
		// achive_num.
		if (menu_num == 1){
			GUI.DrawTexture( new Rect(Screen.width-727 * scale_,-5,747 * scale_,1277 * scale_),achive_bar);
			if (achive_num == 0){
				if (!@global.achive_1){
					// Buttons are 292 by 293 units shrunk by 1.7 (about 171.8 by 172.4 at scale
					// 1); the left column sits 40 / 1.7 units in, and both the locked and earned
					// button select the same card.
					if (GUI.Button(new Rect(40 * scale_ / 1.7f,400 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){
						achive_num = 1;
					}
				}
				else if (GUI.Button(new Rect(40 * scale_ / 1.7f,400 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_1_btn)){
						achive_num = 1;
				}


				if (!@global.achive_2){
					// Middle column: half the screen width minus half the button width, so the
					// icon is centred horizontally.
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,400 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){
					
						achive_num = 2;
					}
				}
				else if(GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,400 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_2_btn)){
					
					achive_num = 2;
					}

				if (!@global.achive_3){
					// Right column: 332 units (the 292-unit width plus a 40-unit margin) shrunk by
					// 1.7 from the right edge, mirroring the left column.
					if (GUI.Button(new Rect(Screen.width - 332 * scale_ / 1.7f,400 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){
						achive_num = 3;
					}
				}
				else if(GUI.Button(new Rect(Screen.width - 332 * scale_ / 1.7f,400 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_3_btn)){
					achive_num = 3;
					}


				if (!@global.achive_4){
					// Each row lies 320 / 1.7 units (about 188 at scale 1) below the previous one,
					// starting from 400 / 1.7.
					if (GUI.Button(new Rect(40 * scale_ / 1.7f,400 * scale_ / 1.7f + 320 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){
						achive_num = 4;

					}
				}
				else if(GUI.Button(new Rect(40 * scale_ / 1.7f,400 * scale_ / 1.7f + 320 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_4_btn)){
						achive_num = 4;
					}


				if (!@global.achive_5){
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,400 * scale_ / 1.7f + 320 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){

						achive_num = 5;
					}
				}
				else if(GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,400 * scale_ / 1.7f + 320 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_5_btn)){

					achive_num = 5;
					}


				if (!@global.achive_6){
					if (GUI.Button(new Rect(Screen.width - 332 * scale_ / 1.7f,400 * scale_ / 1.7f + 320 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){
						achive_num = 6;
					}
				}
				else if(GUI.Button(new Rect(Screen.width - 332 * scale_ / 1.7f,400 * scale_ / 1.7f + 320 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_6_btn)){
					
					achive_num = 6;
					}


				if (!@global.achive_7){
					if (GUI.Button(new Rect(40 * scale_ / 1.7f,400 * scale_ / 1.7f + 640 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){
						achive_num = 7;

					}
				}
				else if(GUI.Button(new Rect(40 * scale_ / 1.7f,400 * scale_ / 1.7f + 640 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_7_btn)){
						achive_num = 7;
					}


				if (!@global.achive_8){
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,400 * scale_ / 1.7f + 640 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){

						achive_num = 8;
					}
				}
				else if(GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,400 * scale_ / 1.7f + 640 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_8_btn)){

					achive_num = 8;
					}


				if (!@global.achive_9){
					if (GUI.Button(new Rect(Screen.width - 332 * scale_ / 1.7f,400 * scale_ / 1.7f + 640 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){
						
						achive_num = 9;
					}
				}
				else if(GUI.Button(new Rect(Screen.width - 332 * scale_ / 1.7f,400 * scale_ / 1.7f + 640 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_9_btn)){
					achive_num = 9;
					}


				if (!@global.achive_10){
					if (GUI.Button(new Rect(40 * scale_ / 1.7f,400 * scale_ / 1.7f + 960 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){
						achive_num = 10;

					}
				}
				else if(GUI.Button(new Rect(40 * scale_ / 1.7f,400 * scale_ / 1.7f + 960 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_10_btn)){
					
					achive_num = 10;


					}


				if (!@global.achive_11){
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,400 * scale_ / 1.7f + 960 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){

						achive_num = 11;

					}
				}
				else if(GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,400 * scale_ / 1.7f + 960 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_11_btn)){

					achive_num = 11;
					}


				if (!@global.achive_12){
					if (GUI.Button(new Rect(Screen.width - 332 * scale_ / 1.7f,400 * scale_ / 1.7f + 960 * scale_ / 1.7f ,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_no)){

						achive_num = 12;
					}
				}
				else if(GUI.Button(new Rect(Screen.width - 332 * scale_ / 1.7f,400 * scale_ / 1.7f + 960 * scale_ / 1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_12_btn)){

					achive_num = 12;
					}

				// Back button, bottom-left and unshrunk, returns to the main screen; the same
				// rectangle serves every back button in this menu.
				if (GUI.Button(new Rect(20 * scale_ / 1,Screen.height - 155 * scale_ / 1 ,231 * scale_ / 1,135 * scale_ / 1),string.Empty,back_buton)){
					menu_num = 0;
				}
			}
			else{
				// The card is 512 by 485 units, centred on the screen; the title and body below
				// are offset into it by the differing widths and heights in their rectangles.
				GUI.DrawTexture(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 485 *scale_/2,512 *scale_,485 *scale_),achive_info);

				if (achive_num == 1){
					// The title box caps input at 20 characters; the edited string GUI.TextArea
					// returns is not stored, so each pass redraws the configured text.
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_1,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_1,achive_text_Style);
					// The button here shows the achievement's icon below the text; a click changes
					// nothing.
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_1_btn)){
					}
				}
				if (achive_num == 2){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_2,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_2,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_2_btn)){
					}
				}
				if (achive_num == 3){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_3,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_3,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_3_btn)){
					}
				}
				if (achive_num == 4){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_4,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_4,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_4_btn)){
					}
				}
				if (achive_num == 5){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_5,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_5,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_5_btn)){
					}
				}
				if (achive_num == 6){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_6,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_6,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_6_btn)){
					}
				}
				if (achive_num == 7){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_7,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_7,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_7_btn)){
					}
				}
				if (achive_num == 8){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_8,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_8,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_8_btn)){
					}
				}
				if (achive_num == 9){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_9,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_9,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_9_btn)){
					}
				}
				if (achive_num == 10){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_10,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_10,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_10_btn)){
					}
				}
				if (achive_num == 11){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_11,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_11,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_11_btn)){
					}
				}
				if (achive_num == 12){
					GUI.TextArea(new Rect(Screen.width / 2 - 512 *scale_/2,Screen.height / 2 - 450 *scale_/2,512 *scale_,485 *scale_),achive_name_text_12,20,achive_name_text_Style);
					GUI.TextArea(new Rect(Screen.width / 2 - 480 *scale_/2,Screen.height / 2 - 300 *scale_/2,512 *scale_,485 *scale_),achive_text_12,achive_text_Style);
					if (GUI.Button(new Rect(Screen.width / 2 -292 * scale_ / 1.7f / 2,Screen.height / 2 + 50 *scale_/1.7f,292 * scale_ / 1.7f,293 * scale_ / 1.7f),string.Empty,achive_12_btn)){
					}
				}
				// Leaves menu_num at 1, so this returns to the grid rather than the main screen.
				if (GUI.Button(new Rect(20 * scale_ / 1,Screen.height - 155 * scale_ / 1 ,231 * scale_ / 1,135 * scale_ / 1),string.Empty,back_buton)){
					achive_num = 0;
				}
			}
		}

		// Character screen: draws only its background and the back button to the main screen.
		if (menu_num == 2){
			GUI.DrawTexture( new Rect(Screen.width-727 * scale_,-5,747 * scale_,1277 * scale_),off_bar);
			if (GUI.Button(new Rect(20 * scale_ / 1,Screen.height - 155 * scale_ / 1 ,231 * scale_ / 1,135 * scale_ / 1),string.Empty,back_buton)){
				menu_num = 0;
			}
		}




	}
	
}
