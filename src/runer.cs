/*
 * Runs the player of a three-lane runner. Each frame, Update moves the player forward, reads keys
 * and swipes for slide, jump and lane changes, scales game time with distance, bends the cloud
 * materials and checks achievement conditions. OnCollisionEnter starts the loss sequence, and
 * OnTriggerEnter counts pickups by object name. OnGUI draws the HUD, the pause and game-over
 * menus, and slides in newly unlocked achievement cards. These methods share state through this
 * component's fields and the static global class, which carries volume, character choice and
 * achievement flags in and out.
 */
using UnityEngine;

[System.Serializable]

public class runer : MonoBehaviour {
	
	
	

	public float speed_run = 5;			//скорость перемещения игрока
	public float speed_perehod = 5;		//скорость гладкого перехода игрока
	/// <summary>
	/// After each frame's clamp this holds 1, 2 or 3, selecting pos_1, pos_2 or pos_3. Inside a
	/// frame it can briefly be 0 or 4, and that value is what stops left_ok or right_ok from being
	/// set at the edge lanes.
	/// </summary>
	public int position_line = 2;		//позиция игрока
	public bool podkat;					//игрок подкат
	public float time_podkat = 0;		//таймер подката
	public float time_podkat_off = 2; 	//таймер выключения  подката
	public bool left_ok;				//если true игрок начинает переход с полосы на полосу 
	public float time_left_ok = 0;		//таймер выключения перехода налево
	public float time_left_ok_off = 2;	//таймер включения перехода
	public bool right_ok;				//если true игрок начинает переход с полосы на полосу 
	public float time_right_ok = 0;		//таймер выключения перехода направо
	public float time_right_ok_off = 2;	//таймер включения перехода направо
	public bool jump;					//если true игрок прыгает
	public float time_jump = 0;			//таймер включения прыгания
	public float time_jump_off = 2;		//таймер выключения прыгания
	public bool jump_finish;			//если true игрок закончил прыжок
	public Animator animator_;			//аниматор 
	public Animator animator_1;			//аниматор 
	public Animator animator_2;
	public Animator animator_3;
	public Animator animator_4;
	public GameObject zomb_1;
	public GameObject zomb_2;
	public GameObject zomb_3;
	public GameObject zomb_4;
		
	public Transform pos_1;
	public Transform pos_2;
	public Transform pos_3;

	public float smoothTime = 0.3F;      //время сглаживания перехода
	/// <summary>
	/// One SmoothDamp velocity shared by all three lane targets, so a new lane change starts from
	/// whatever motion the previous one left.
	/// </summary>
	private Vector3 velocity = Vector3.zero; 
	
	public bool stop_hero;				//если true игрок не может двигаться
	public bool game_over_;				//если true игрок проиграл
	public bool game_over_on;			//если true игрок начал проигрывать
	public float time_g_over = 1;		//таймер проигрыша
	public Material[] Mats;				//материал облаков
	public Vector2 Offset = Vector2.zero;	//смещение облаков
	
	public float izgib;					//значения изгиба для движения облаков 
	
									
	public float Time_Pov_Min = 10;		//переменные для рандомных значений изгиба
	public float Time_Pov_Max = 20;		
	public float Time_Pr_Min = 10;		
	public float Time_Pr_Max = 20;
	
	public float time_izg;				//таймер для рандомных значений
	public int rand_izg = 2;			//рандомное значение
	public int rand_proc;				//рандомное значение
	public float speed_izg = 30;		//скорость возвращения облаков
	public float scale_;
	
	public Texture2D score_;				//очки
	//кнопки
	public GUIStyle pause_;
	public GUIStyle bonus_;
	public Texture2D bonus_off;
	public GUIStyle return_;
	public GUIStyle exit_;
	//геймплей
	public Texture2D polosa_;
	public Texture2D polosa_piu;
	public Texture2D DS_bar;			//мозг в зомби
	public float test;
	//переменные меню
	public float Scr_width;				//горизонталь экрана
	public Texture2D menu_bar;			//кнопки выхода
	public bool pause_on;				//пауза
	public Texture2D game_over;			//счет за игру
	
	/// <summary>
	/// Fills the bonus bar and is capped at 100 on pickup. brain_save keeps the uncapped total for
	/// the run.
	/// </summary>
	public int brain_ = 0;				//мозг на счетчике
	
	public GUIStyle text_st;		//шрифт левый
	public GUIStyle text_st_l;		//шрифт правый
	public GUIStyle text_st_c;		//шрифт центральный

	public float x_pos;					//позиция
	public float y_pos;					//позиция
	public int razmer = 10;				//размер

	public int ochki_ = 0;				//переменные очков
	
	public bool slow = false;			//бонус замедления
	public float slow_time = 5;
	/// <summary>
	/// Starting durations copied in Start, so the countdowns can be restored whenever the bonus is
	/// inactive.
	/// </summary>
	float slow_time_save;
	public float speed_mow;
	public bool magnet_ = false;		//бонус магнит
	public float magnet_time = 5;
	float magnet_time_save;
	public int brain_save;				//мозг за игру
	/// <summary>
	/// Speed multiplier captured when the brain bonus is spent. Update subtracts it from the time
	/// scale.
	/// </summary>
	public float sbros_;
	/// <summary>
	/// Z positions that the distance achievements measure from: the last slow or magnet pickup or
	/// bonus use, and the last lane-change input.
	/// </summary>
	public float save_ach_rast;
	public float save_ach_pr;
	/// <summary>
	/// Seconds of scaled time since the scene started, used by the early-loss achievement.
	/// </summary>
	public float time_d_ach = 0;
	public int ach_s;					//кол-во замедлений
	public int ach_m;					//кол-во магнитов

	public Texture2D achiv_1;			//переменные достижений
	public Texture2D achiv_2;	
	public Texture2D achiv_3;
	public Texture2D achiv_4;
	public Texture2D achiv_5;
	public Texture2D achiv_6;
	public Texture2D achiv_7;
	public Texture2D achiv_8;
	public Texture2D achiv_9;
	public Texture2D achiv_10;
	public Texture2D achiv_11;
	public Texture2D achiv_12;
	
	/// <summary>
	/// True once a card has been shown or was already unlocked when the scene started, which keeps
	/// OnGUI from showing it again.
	/// </summary>
	public bool achiv_1_open;
	public bool achiv_2_open;
	public bool achiv_3_open;
	public bool achiv_4_open;
	public bool achiv_5_open;
	public bool achiv_6_open;
	public bool achiv_7_open;
	public bool achiv_8_open;
	public bool achiv_9_open;
	public bool achiv_10_open;
	public bool achiv_11_open;
	public bool achiv_12_open;
	
	/// <summary>
	/// How far, in pixels, each achievement card has slid in from the right edge.
	/// </summary>
	public float mov_ach_1;
	public float mov_ach_2;
	public float mov_ach_3;
	public float mov_ach_4;
	public float mov_ach_5;
	public float mov_ach_6;
	public float mov_ach_7;
	public float mov_ach_8;
	public float mov_ach_9;
	public float mov_ach_10;
	public float mov_ach_11;
	public float mov_ach_12;
	public float speed_ach = 5;

	public Transform prefab;			//эффект замедления
	
	public GUIStyle more_game;			//кнопка больше игр
	
	//----Start---//
	void Awake() {
		// Scaled to 70 percent of the global volume. Update reapplies it every frame, so a volume
		// change takes effect at once.
		audio.volume = global.sound_volume * 0.7f;
	}
	
	void Start () {
	
		//загружаем достижения
		achiv_1_open = global.achive_1;
		// Copying the global flags means achievements unlocked before this scene count as already
		// shown and get no card.
		achiv_2_open = global.achive_2;
		achiv_3_open = global.achive_3;
		achiv_4_open = global.achive_4;
		achiv_5_open = global.achive_5;
		achiv_6_open = global.achive_6;
		achiv_7_open = global.achive_7;
		achiv_8_open = global.achive_8;
		achiv_9_open = global.achive_9;
		achiv_10_open = global.achive_10;
		achiv_11_open = global.achive_11;
		achiv_12_open = global.achive_12;
		
		//Выбираем персонажа
		
		if(global.G_change_pers == 1) animator_ = animator_1; 
		if(global.G_change_pers == 2) animator_ = animator_2;
		if(global.G_change_pers == 3) animator_ = animator_3;
		if(global.G_change_pers == 4) animator_ = animator_4;
		
		if(global.G_change_pers == 1) zomb_1.SetActive(true); else zomb_1.SetActive(false);
		if(global.G_change_pers == 2) zomb_2.SetActive(true); else zomb_2.SetActive(false);
		if(global.G_change_pers == 3) zomb_3.SetActive(true); else zomb_3.SetActive(false);
		if(global.G_change_pers == 4) zomb_4.SetActive(true); else zomb_4.SetActive(false);
		
		//сбрасываем значения
		time_izg = 0;
		magnet_time_save = magnet_time;
		slow_time_save = slow_time;
		
		// Forces a 450 by 750 windowed screen. At that width scale_ becomes about 0.635.
		Screen.SetResolution(450, 750, false);
	}
	
	//----Update---//
	void Update () {
		
		audio.volume = global.sound_volume * 0.7f;
		
		// The collider is resized below for slide, jump and run postures, and disabled once the
		// player loses.
		CapsuleCollider capsule = gameObject.GetComponent<CapsuleCollider>(); //Капсула для прыжка
		
		// Achievement rules: z distances of 2000, 5000 and 10000; 500 brains in a run; a score of
		// 5000 using the same formula the HUD shows; 2000 units since the last bonus or pickup;
		// and 300 units since the last lane-change input.
		if(transform.position.z >= 2000) global.achive_1 = true;
		if(transform.position.z >= 5000) global.achive_2 = true; 
		if(transform.position.z >= 10000) global.achive_3 = true;
		if(brain_save >= 500) global.achive_4 = true;
		if(ochki_ + Mathf.Ceil(transform.position.z/10*(1+speed_mow)) >= 5000) global.achive_5 = true;
		if(transform.position.z - save_ach_rast >= 2000) global.achive_6 = true;
		if(transform.position.z - save_ach_pr >= 300) global.achive_7 = true;
		
		// Because this uses scaled time it runs faster as the game speeds up and stops while
		// paused. Losing within its first 5 seconds unlocks achievement 8.
		time_d_ach += Time.deltaTime;
		if(time_d_ach < 5 && game_over_) global.achive_8 = true;
		// Needs at least five slow and five magnet pickups in the same run.
		if(ach_s >= 5 && ach_m >= 5) global.achive_9 = true;
		

	
		
		//проигрыш
		if(game_over_on) time_g_over -= Time.deltaTime;
		// A collision starts the countdown. Only after time_g_over scaled seconds, 1 by default,
		// does game_over_ switch OnGUI to the death screen.
		if(time_g_over <= 0) game_over_ = true;
		
		//мониторинг размеров экрана
		Scr_width = Screen.width;
		// The GUI is laid out for a 709 pixel wide screen, and every size and position is
		// multiplied by this factor.
		scale_ = Scr_width/709;
		
		//мониторинг скорости
		speed_mow = Mathf.Floor((transform.position.z - Mathf.Floor(transform.position.z/1000))/200)/10;
		
		//проигрываем свойства если игрок не проиграл
		if(!game_over_on) {
			
			//если бонус магнит включен то запускаем таймер на отключение магнита
			if(magnet_) {
				// Picking up another magnet while one is active sets magnet_ again but does not
				// refill this timer, so the bonus is not extended.
				magnet_time -= Time.deltaTime;
				if(magnet_time <= 0) magnet_ = false;
			} else {
				magnet_time = magnet_time_save;
			}
			
			// Written every frame, so other objects see the magnet as soon as the timer turns it
			// off.
			global.magnet_gl = magnet_; //обнуление магнита в глобальном файле
			
			//Если бонус замедления включен
			if(slow) {
				// While the slow bonus is active, the fixed 0.5 replaces the distance-based
				// speed-up; a pause still freezes time. slow_time is counted down in scaled time,
				// so the bonus lasts slow_time seconds of game time.
				if(pause_on) Time.timeScale = 0; else Time.timeScale = 0.5f; //замедление
				slow_time -= Time.deltaTime; 
				if(slow_time <= 0) slow = false; //выключение
			} else {
				slow_time = slow_time_save;
				// For example, with speed_mow 0.9 and no brain bonus spent, the time scale is 1.9.
				// That also speeds forward motion and every Time.deltaTime timer in this class.
				if(pause_on) Time.timeScale = 0; else Time.timeScale = 1+speed_mow - sbros_;	//ускорение 		
			}
			
			//сбрасывание облаков
			if(time_izg <= 0) {
				// An integer from 0 to 99. Values below 33 bend the clouds left, 33 to 67 return
				// them to centre, and above 67 bend them right. The chosen direction holds until
				// time_izg runs out.
				rand_proc = Random.Range(0, 100);
				if(rand_proc < 33 || rand_proc > 67) time_izg = Random.Range(Time_Pov_Min, Time_Pov_Max);
				if(rand_proc >= 33 && rand_proc <= 67) time_izg = Random.Range(Time_Pr_Min, Time_Pr_Max);
			}
				
			time_izg -= Time.deltaTime;
			
			// izgib moves toward -50, 0 or +50 at speed_izg per second. Near zero the centre case
			// steps back and forth across 0 by up to one frame's step.
			if(rand_proc < 33) 	 { if(izgib > -50) izgib -= speed_izg * Time.deltaTime;} 					//падает с левой
			if(rand_proc >= 33 && rand_proc <= 67){ if(izgib > 0) izgib -= speed_izg * Time.deltaTime;
													if(izgib < 0) izgib += speed_izg * Time.deltaTime;}		//падает с центра
			if(rand_proc > 67) 	 { if(izgib < 50) izgib += speed_izg * Time.deltaTime;}						//падает с права
			
			// The camera turn follows the bend at one 7.5th of its value, so the full bend of ±50
			// gives about ±6.67.
			global.pov_cam = izgib/7.5f;
			
			Offset = new Vector2(izgib, -60);	
			//сбрасывание облаков конец
			
			//обнуление облаков для других камер
			int i=0;
			while(i!=Mats.Length)
			{
    			// Every material in Mats gets the same offset, so all cameras show the same cloud
    			// bend.
    			Mats[i].SetVector("_QOffset",Offset);
    			i++;
			}
			
			// Moves along local z in scaled time. With speed_run 5 and a time scale of 1.4, the
			// player covers 7 units per real second.
			transform.Translate(0, 0 , speed_run * Time.deltaTime); //передвижение вперед
			
			stop_hero = false;
			
			//проверка на клавиши для блокировке управления
			if(Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.D)) stop_hero = true;
			if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.S)) stop_hero = true;
			if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) stop_hero = true;
			if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) stop_hero = true;
			if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D) && Input.GetKey(KeyCode.A)) stop_hero = true;
			if(Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) stop_hero = true;
			
			if(Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.RightArrow)) stop_hero = true;
			if(Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.DownArrow)) stop_hero = true;
			if(Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow)) stop_hero = true;
			if(Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.LeftArrow)) stop_hero = true;
			if(Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.RightArrow) && Input.GetKey(KeyCode.LeftArrow)) stop_hero = true;
			if(Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.RightArrow)) stop_hero = true;

			
			//подкат
			if(Input.GetKeyDown(KeyCode.S) && !jump && !stop_hero && !left_ok && !right_ok)podkat = true;
			if(Input.GetKeyDown(KeyCode.DownArrow) && !jump && !stop_hero && !left_ok && !right_ok)podkat = true;
			if(podkat) {
				// The slide lowers the collider to 0.4 high, centred at 0.2. The slide ends after
				// time_podkat_off scaled seconds, and the run posture below then restores it.
				capsule.center = new Vector3(0, 0.2f, 0);
				capsule.height = 0.4f;
				animator_.SetBool("run", false);
				animator_.SetBool("podkat_anim", true);
				animator_.SetBool("jump_start", false);
				time_podkat += Time.deltaTime;
				if(time_podkat >= time_podkat_off)
				podkat = false;
			
			} else time_podkat = 0;
			
			//прыжок
			if(Input.GetKeyDown(KeyCode.W) && !podkat && !stop_hero && !left_ok && !right_ok)jump = true;
			if(Input.GetKeyDown(KeyCode.UpArrow) && !podkat && !stop_hero && !left_ok && !right_ok)jump = true;
			if(jump) {
				// Only the height changes for a jump; the centre keeps its previous value.
				capsule.height = 0.3f;
				animator_.SetBool("run", false);
				animator_.SetBool("podkat_anim", false);
				animator_.SetBool("jump_start", true);
				// Height follows 1.5 × sin(3.5 × t / time_jump_off), evaluated before the timer
				// advances. It peaks at 1.5 when t is about 0.45 of the jump time, which is 0.9 s
				// with the default 2. At t equal to the jump time it is about -0.53.
				transform.position = new Vector3(transform.position.x, 1.5f * Mathf.Sin((time_jump/time_jump_off)*3.5f), transform.position.z);
				time_jump += Time.deltaTime;
				// Once the jump time has passed, the jump ends on the first frame the computed
				// height is 0.2 or lower, and y is snapped back to 0.
				if(time_jump >= time_jump_off) if(transform.position.y <= 0.2f) {
					
					transform.position = new Vector3(transform.position.x, 0, transform.position.z);
					jump = false;
				}
			} else time_jump = 0;
			
			//обратно в стойку бег
			if(!jump && !podkat && !left_ok && !right_ok) {
				capsule.center = new Vector3(0, 0.9f, 0);
				capsule.height = 1.8f;
				animator_.SetBool("run", true);
				animator_.SetBool("podkat_anim", false);
				animator_.SetBool("jump_start", false);
				animator_.SetBool("left", false);
				animator_.SetBool("right", false);
			}
			
			//тачскрин
			if(Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Moved){ 
				// A swipe counts only when a single frame's finger movement exceeds 25 pixels
				// scaled by scale_. Unlike the keyboard checks, a touch lane change is refused
				// while either lane flag is set.
				if(Input.touches[0].deltaPosition.y < -25 * scale_ && !jump && !stop_hero && !left_ok && !right_ok)podkat = true;
				if(Input.touches[0].deltaPosition.y > 25 * scale_ && !podkat && !stop_hero && !left_ok && !right_ok) jump = true;
				if(Input.touches[0].deltaPosition.x < -25 * scale_ && !podkat && !jump && !stop_hero && !right_ok && !left_ok) {
					// Every lane-change input resets the 300-unit distance that achievement 7
					// measures from, even when the player is already at the edge lane.
					save_ach_pr = transform.position.z;
					position_line -= 1; 
					if(position_line != 0)left_ok = true;
					
				}
				if(Input.touches[0].deltaPosition.x > 25 * scale_ && !podkat && !jump && !stop_hero && !left_ok && !right_ok) {
					save_ach_pr = transform.position.z;
					position_line += 1; 
					if(position_line != 4)right_ok = true;
				}
			}
			
			//перемещение 
			if(Input.GetKeyDown(KeyCode.A) && !podkat && !jump && !stop_hero && !right_ok) {
				save_ach_pr = transform.position.z;
					position_line -= 1; 
					if(position_line != 0)left_ok = true;
			}
			
			if(Input.GetKeyDown(KeyCode.D) && !podkat && !jump && !stop_hero && !left_ok) {
				save_ach_pr = transform.position.z;
					position_line += 1; 
					if(position_line != 4)right_ok = true;
			}
			
			if(Input.GetKeyDown(KeyCode.LeftArrow) && !podkat && !jump && !stop_hero && !right_ok) {
				save_ach_pr = transform.position.z;
					position_line -= 1; 
					if(position_line != 0)left_ok = true;
			}
			
			if(Input.GetKeyDown(KeyCode.RightArrow) && !podkat && !jump && !stop_hero && !left_ok) {
				save_ach_pr = transform.position.z;
					position_line += 1; 
					if(position_line != 4)right_ok = true;
			}
			
			// Clamping undoes the step taken past an edge, so pressing left in lane 1 leaves the
			// player in lane 1 without starting the left animation.
			if(position_line < 1) position_line = 1;
			if(position_line > 3) position_line = 3;
			
			// Damps the whole position vector toward the chosen marker's position, with smoothTime
			// setting roughly how long the approach takes.
			if(position_line == 1) transform.position = Vector3.SmoothDamp (transform.position, pos_1.position, ref velocity, smoothTime);
			if(position_line == 2) transform.position = Vector3.SmoothDamp (transform.position, pos_2.position, ref velocity, smoothTime);
			if(position_line == 3) transform.position = Vector3.SmoothDamp (transform.position, pos_3.position, ref velocity, smoothTime);
			
			
			if(left_ok) {
				animator_.SetBool("run", false);
				animator_.SetBool("podkat_anim", false);
				animator_.SetBool("jump_start", false);
				animator_.SetBool("right", false);
				animator_.SetBool("left", true);
				// The lane-change animation lasts time_left_ok_off scaled seconds, then y is
				// snapped to 0. The actual sideways motion comes from SmoothDamp above.
				time_left_ok += Time.deltaTime;
				if(time_left_ok >= time_left_ok_off) {
					transform.position = new Vector3(transform.position.x, 0, transform.position.z);
					left_ok = false;
				}
				
			} else time_left_ok = 0;
			
			if(right_ok) {
				animator_.SetBool("run", false);
				animator_.SetBool("podkat_anim", false);
				animator_.SetBool("jump_start", false);
				animator_.SetBool("left", false);
				animator_.SetBool("right", true);
				time_right_ok += Time.deltaTime;
				if(time_right_ok >= time_right_ok_off) {
					transform.position = new Vector3(transform.position.x, 0, transform.position.z);
					right_ok = false;
				}
			} else time_right_ok = 0;
		
		} else { // игрока проиграл
			
			//падение на колени
			if(transform.position.y > 0) transform.Translate(0, -3 * Time.deltaTime, 0);
			animator_.SetBool("run", false);
			animator_.SetBool("podkat_anim", false);
			animator_.SetBool("jump_start", false);
			animator_.SetBool("left", false);
			animator_.SetBool("right", false);
			animator_.SetBool("game_over", true);
			capsule.enabled = false;
			rigidbody.Sleep();
		}
	}
	
	//столкновение с препатствием
	void OnCollisionEnter(Collision collision) 
	{
		// Any non-trigger collision starts the loss sequence. Pickups arrive through
		// OnTriggerEnter instead.
		game_over_on = true;
	}
	
	//подбор бонусов
	void OnTriggerEnter(Collider other) 
	{
		// Pickups are told apart only by their exact GameObject name, and other names are ignored.
		// Points are truncated to int, so a brain at speed_mow 0.4 adds 14.
		if(other.gameObject.name == "brain") {
			brain_ += 1;
			brain_save += 1;
			if(brain_ > 100) brain_ = 100;
			ochki_ = (int)(ochki_ + 10*(1+speed_mow));
		}
		// This achievement pickup counts only before the loss sequence has started.
		if(other.gameObject.name == "ahch_v" && !game_over_on) global.achive_11 = true;
		// Like the magnet, a slow pickup while slow is active does not refill the timer. It still
		// counts toward achievement 9 and resets the distance for achievement 6.
		if(other.gameObject.name == "slow") { Instantiate(prefab, transform.position, transform.rotation);
			ach_s += 1;
			save_ach_rast = transform.position.z;
			slow = true;
		}
		if(other.gameObject.name == "magnet") {
			ach_m += 1;
			save_ach_rast = transform.position.z;
			magnet_ = true;
		}
		if(other.gameObject.name == "Podkat") ochki_ = (int)(ochki_ + 30*(1+speed_mow));
		if(other.gameObject.name == "Prizok") ochki_ = (int)(ochki_ + 20*(1+speed_mow));
		
	}
	
	void OnGUI(){
		//если пауза или проиграл - даем доступ к меню
		if(pause_on || game_over_) global.open_menu = true; else global.open_menu = false;
		
		//если мы не перешли в паузу выводим геймплей
		if(!pause_on && !game_over_) {
			
			// Font sizes are recomputed every pass so they follow scale_ when the screen width
			// changes.
			text_st.fontSize = (int)(85 * scale_);
			text_st_l.fontSize = (int)(85 * scale_);
			text_st_c.fontSize = (int)(105 * scale_);
			
			GUI.DrawTexture(new Rect(0 , -5, 709 * scale_, 309 * scale_), score_);
			
			// The brain bar switches to a second texture once brain_ reaches 100, signalling that
			// the bonus button is usable.
			if(brain_ < 100) GUI.DrawTexture(new Rect(10, Screen.height/2 - 662 * scale_/2, 116 * scale_, 662 * scale_), polosa_);
			if(brain_ >= 100) GUI.DrawTexture(new Rect(10, Screen.height/2 - 662 * scale_/2, 116 * scale_, 662 * scale_), polosa_piu);

			// The icon starts 562 × scale_ below the bar top when brain_ is 0 and reaches the top
			// at 100. 562 is the bar's 662 height minus the icon's 100, so the icon stays within
			// the bar.
			GUI.DrawTexture(new Rect(10, Screen.height/2 - 662 * scale_/2 + 562 * scale_/100 * (100 - brain_), 100 * scale_, 100 * scale_), DS_bar);
			
			// Distances from 1000 on are shown as thousands, a dot and the hundreds digit, so 1500
			// reads 1.5.
			if(Mathf.Ceil(transform.position.z) >= 1000)GUI.Label(new Rect(Screen.width - 200 * scale_, 130 * scale_, 100, 20), Mathf.Floor(transform.position.z/1000) + "." + Mathf.Floor((transform.position.z - Mathf.Floor(transform.position.z/1000)*1000)/100) + " ", text_st);
			if(Mathf.Ceil(transform.position.z) < 1000)GUI.Label(new Rect(Screen.width - 200 * scale_, 130 * scale_, 100, 20), Mathf.Ceil(transform.position.z) + " ", text_st);
			
			// Shows the multiplier that scales time and points, for example "x 1.4" at speed_mow
			// 0.4.
			GUI.Label(new Rect(Screen.width - 230 * scale_, 230 * scale_, 100, 20), "x " + (1+speed_mow), text_st);
			
			// The score is pickup points plus a tenth of the distance times the multiplier,
			// rounded up. At z = 1000 with speed_mow 0.4 that adds 140.
			GUI.Label(new Rect(0 , 130 * scale_, 100, 20), " " + (ochki_ + Mathf.Ceil(transform.position.z / 10*(1+speed_mow))), text_st_l);
			GUI.Label(new Rect(Screen.width/2 - 100 * scale_, 130 * scale_, 100, 20), " " + brain_save, text_st_c);
			
			// The pause button does nothing once the loss sequence has begun.
			if(GUI.Button(new Rect(Screen.width - 190 * scale_, Screen.height - 190 * scale_, 192 * scale_, 190 * scale_), "", pause_) && !game_over_on) { pause_on = true;} //пауза
			
			// Spending a full bar stores the current speed_mow in sbros_, which drops the time
			// scale back to 1 at that moment. Speed then grows again from there, so speed_mow 1.2
			// later gives 1.3.
			if(brain_ == 100) { if(GUI.Button(new Rect(0 , Screen.height - 190 * scale_, 192 * scale_, 190 * scale_), "", bonus_) && !game_over_on) {
					global.achive_10 = true;
					save_ach_rast = transform.position.z;
					sbros_ = speed_mow;
					brain_ = 0;}
			} else GUI.DrawTexture(new Rect(0 , Screen.height - 190 * scale_, 192 * scale_, 190 * scale_), bonus_off);
		}
		
		//если пауза то выводим меню паузу
		if(pause_on && !game_over_on) {
			
			// Called on every GUI pass while the pause menu is open, not just once when pausing.
			PlayerPrefs.Save();
			
			GUI.DrawTexture(new Rect(Screen.width - 727 * scale_, -5, 747 * scale_, 1277 * scale_), menu_bar);
			
			if(GUI.Button(new Rect(Screen.width - 491 * scale_/1.5f, 300 * scale_, 391 * scale_/1.5f, 418 * scale_/1.5f), "", return_)) pause_on = false;
			// The exit button loads the "menu" scene. On the death screen the return button
			// instead reloads "game", starting a fresh run.
			if(GUI.Button(new Rect(Screen.width - 249 * scale_/1.5f, 0, 249 * scale_/1.5f, 170 * scale_/1.5f), "", exit_)) Application.LoadLevel("menu");
			
			
			// The extra-games button asks the hosting web page to open a new window through
			// Application.ExternalCall.
			if(GUI.Button(new Rect(20 * scale_ * 1.3f, Screen.height - 64 * scale_ * 1.3f, 256 * scale_ * 1.3f, 64 * scale_ * 1.3f), "", more_game)) Application.ExternalCall("window.open", "http://games.example/u/YOUR_PORTAL_ID");
		}
		
		//если игрок проиграл то выводим меню смерти
		if(game_over_ == true) {
			
			// Called on every GUI pass while the death screen is shown.
			PlayerPrefs.Save();
			
			GUI.DrawTexture(new Rect(0 , -5, 709 * scale_, 636 * scale_), game_over);
			
			// Repeats the HUD's distance and score formulas at lower positions, so the final
			// numbers match what was on screen.
			if(Mathf.Ceil(transform.position.z) >= 1000)GUI.Label(new Rect(Screen.width - 190 * scale_, 350 * scale_, 100, 20), Mathf.Floor(transform.position.z/1000) + "." + Mathf.Floor((transform.position.z - Mathf.Floor(transform.position.z/1000)*1000)/100) + " ", text_st);
			if(Mathf.Ceil(transform.position.z) < 1000)GUI.Label(new Rect(Screen.width - 190 * scale_, 350 * scale_, 100, 20), Mathf.Ceil(transform.position.z) + " ", text_st);
			
			GUI.Label(new Rect(0 , 350 * scale_, 100, 20), " " + (ochki_ + Mathf.Ceil(transform.position.z / 10*(1+speed_mow))), text_st_l);
			GUI.Label(new Rect(Screen.width/2 - 100 * scale_, 350 * scale_, 100, 20), "" + brain_save, text_st_c);
			
			if(GUI.Button(new Rect(Screen.width - 249 * scale_/1.5f, 0, 249 * scale_/1.5f, 170 * scale_/1.5f), "", exit_)) Application.LoadLevel("menu");
			if(GUI.Button(new Rect(Screen.width/2 - (391 * scale_)/3, Screen.height/2 - 200 * scale_, 391 * scale_/1.5f, 418 * scale_/1.5f), "", return_)) Application.LoadLevel("game");
			
			if(GUI.Button(new Rect(Screen.width/2 - 128 * scale_ * 1.3f, Screen.height - 64 * scale_ * 1.3f, 256 * scale_ * 1.3f, 64 * scale_ * 1.3f), "", more_game)) Application.ExternalCall("window.open", "http://games.example/u/YOUR_PORTAL_ID");
		}
		
		// Each card is drawn while its global flag is set and it has not yet been shown. It starts
		// just off the right edge and moves left by mov_ach_1 pixels, in scaled time, so it
		// freezes during pause. At speed_ach 5 it needs 200 scaled seconds to pass 1000 pixels,
		// after which the unlock is written to PlayerPrefs and the card stops.
		if(global.achive_1 && !achiv_1_open) {
			mov_ach_1 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_1 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_1);
			if(mov_ach_1 > 1000) {
				PlayerPrefs.SetInt("achive_1", 1);
				achiv_1_open = true;}
		}
		
		// Same slide and persistence as the first card, for achievement 2. All cards share one
		// screen rectangle, so cards unlocked together are drawn on top of each other.
		if(global.achive_2 && !achiv_2_open) {
			mov_ach_2 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_2 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_2);
			if(mov_ach_2 > 1000) {
				PlayerPrefs.SetInt("achive_2", 1);
				achiv_2_open = true;}
		}
		
		// Same slide and save for achievement 3, the 10000-distance goal.
		if(global.achive_3 && !achiv_3_open) {
			mov_ach_3 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_3 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_3);
			if(mov_ach_3 > 1000) {
				PlayerPrefs.SetInt("achive_3", 1);
				achiv_3_open = true;}
		}
		
		// Same slide and save for achievement 4, 500 brains in one run.
		if(global.achive_4 && !achiv_4_open) {
			mov_ach_4 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_4 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_4);
			if(mov_ach_4 > 1000) {
				PlayerPrefs.SetInt("achive_4", 1);
				achiv_4_open = true;}
		}
		
		// Same slide and save for achievement 5, a score of 5000.
		if(global.achive_5 && !achiv_5_open) {
			mov_ach_5 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_5 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_5);
			if(mov_ach_5 > 1000) {
				PlayerPrefs.SetInt("achive_5", 1);
				achiv_5_open = true;}
		}
		
		// Same slide and save for achievement 6, 2000 units without a bonus or pickup.
		if(global.achive_6 && !achiv_6_open) {
			mov_ach_6 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_6 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_6);
			if(mov_ach_6 > 1000) {
				PlayerPrefs.SetInt("achive_6", 1);
				achiv_6_open = true;}
		}
		
		// Same slide and save for achievement 7, 300 units without a lane change.
		if(global.achive_7 && !achiv_7_open) {
			mov_ach_7 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_7 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_7);
			if(mov_ach_7 > 1000) {
				PlayerPrefs.SetInt("achive_7", 1);
				achiv_7_open = true;}
		}
		
		// Same slide and save for achievement 8, the early loss.
		if(global.achive_8 && !achiv_8_open) {
			mov_ach_8 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_8 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_8);
			if(mov_ach_8 > 1000) {
				PlayerPrefs.SetInt("achive_8", 1);
				achiv_8_open = true;}
		}
		
		// Same slide and save for achievement 9, five slow and five magnet pickups.
		if(global.achive_9 && !achiv_9_open) {
			mov_ach_9 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_9 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_9);
			if(mov_ach_9 > 1000) {
				PlayerPrefs.SetInt("achive_9", 1);
				achiv_9_open = true;}
		}
		
		// Same slide and save for achievement 10, set when the brain bonus is spent.
		if(global.achive_10 && !achiv_10_open) {
			mov_ach_10 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_10 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_10);
			if(mov_ach_10 > 1000) {
				PlayerPrefs.SetInt("achive_10", 1);
				achiv_10_open = true;}
		}
		
		// Same slide and save for achievement 11, set by the named pickup.
		if(global.achive_11 && !achiv_11_open) {
			mov_ach_11 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_11 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_11);
			if(mov_ach_11 > 1000) {
				PlayerPrefs.SetInt("achive_11", 1);
				achiv_11_open = true;}
		}
		
		// No code in this class sets achievement 12. Its card appears only if the global flag is
		// set from outside.
		if(global.achive_12 && !achiv_12_open) {
			mov_ach_12 += speed_ach*Time.deltaTime;
			GUI.DrawTexture(new Rect(Screen.width + 292*scale_/1.7f - mov_ach_12 , Screen.height - 190*scale_ - 293*scale_/1.7f, 292*scale_/1.7f, 293*scale_/1.7f), achiv_12);
			if(mov_ach_12 > 1000) {
				PlayerPrefs.SetInt("achive_12", 1);
				achiv_12_open = true;}
		}
	}
}
