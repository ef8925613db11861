/*
 * Runs the first-person player in a zombie game played in four waves. Each frame Update reads the
 * sound preference and input, and calls Shoot when the mouse is held (in the Windows editor) or a
 * touch falls inside rectFire. When aliveZombie reaches zero, Update moves to the next wave. Shoot
 * casts a ray from the main camera, takes damage off the hit ZombiCtrlScript, adds the kill to the
 * score and activates the next zombie from that tag's array. Start and the changeWave methods set
 * the spawn position, the FPSCamCtrl limits and the first zombies, while OnGUI draws the HUD from
 * static fields shared by every instance.
 */
using UnityEngine;

public class PlayerCtrl : MonoBehaviour {

	public Transform blood;
	public Transform endBlood;
	public Transform prefabShoot;
	public Transform prefabBloodShoot;
	public Transform prefabDustShoot;
	public Transform prefabMetalShoot;
	public Transform gunPosition;
	public Transform shootOrigin;
	private Transform shootRayOrigin;
	/// <summary>
	/// Shared by every instance. Injured lowers it by one per call, OnGUI scales the health bar by
	/// it, and Update ends the mission once it is at or below zero.
	/// </summary>
	public static float life = 100f;
	/// <summary>
	/// Magazine size: Shoot compares noOfShoot against it to decide between firing and reloading.
	/// </summary>
	public static int maxBullet = 20;
	public AudioClip walkStep;
	public AudioClip weaponShoot;
	public AudioClip weaponReload;
	public AudioClip metalShoot;
	public GameObject gun;
	public Transform shootFlame;

	/// <summary>
	/// Reused by every raycast in Shoot, so it only holds the latest hit.
	/// </summary>
	private RaycastHit hitInfo;
	/// <summary>
	/// Set when a reload starts and cleared 2.5 s later by waitForReload, so an empty magazine does
	/// not restart the reload on every frame.
	/// </summary>
	private bool reload = false;
	/// <summary>
	/// Throttles firing: once set, no muzzle flash, sound or round is counted until waitForShoot
	/// clears it 0.2 s later.
	/// </summary>
	private bool shoot = false;
	/// <summary>
	/// Limits metal sparks and sound to one per 0.3 s, cleared by waitForMetalShoot.
	/// </summary>
	private bool metal_shoot=false;
	/// <summary>
	/// Gates zombie damage to once per 0.3 s across all zombies, even though Shoot can run every
	/// frame while the button is held.
	/// </summary>
	private bool zombieInjured=false;
	/// <summary>
	/// Only read in this file: OnGUI draws the injury overlay while it is true.
	/// </summary>
	public static bool isAttack;

     /// <summary>
     /// The wave label is drawn only while this is not empty; each wave start sets it and
     /// WaveTextHideFunc clears it 3 s later.
     /// </summary>
     private static string waveText = "";
	 /// <summary>
	 /// Shoot decrements aliveZombie once per kill, and Update advances the wave when it reaches
	 /// zero; both counters are reset per wave in Start and Update.
	 /// </summary>
	 public static int totalZombie=15;
	 public static int aliveZombie=15;

    /// <summary>
    /// Each array is a queue for one zombie tag in one wave. Only the element at the matching index
    /// is activated, and killing it activates the next one. Arrays 1–3 belong to wave 1, arrays 4,
    /// 5, 6 and 8 to wave 2, arrays 10–13 to wave 3 and arrays 14–18 to wave 4.
    /// </summary>
    public GameObject[] zombieArr1;
    public GameObject[] zombieArr2;
    public GameObject[] zombieArr3;
    public GameObject[] zombieArr4;
    public GameObject[] zombieArr5;
    public GameObject[] zombieArr6;
    public GameObject[] zombieArr8;
    public GameObject[] zombieArr10;
    public GameObject[] zombieArr11;
    public GameObject[] zombieArr12;
    public GameObject[] zombieArr13;
    public GameObject[] zombieArr14;
    public GameObject[] zombieArr15;
    public GameObject[] zombieArr16;
    public GameObject[] zombieArr17;
    public GameObject[] zombieArr18;

    /// <summary>
    /// Current position in the array with the same number. It starts at 0, and Shoot raises it by
    /// one per kill but never past Length-1.
    /// </summary>
    private int index1=0;
    private int index2 = 0;
    private int index3 = 0;

    private int index4 = 0;
    private int index5 = 0;
    private int index6 = 0;
    private int index8 = 0;

    
     private int index10= 0;
    private int index11 = 0;
    private int index12 = 0;
    private int index13 = 0;

    private int index14 = 0;
    private int index15 = 0;
    private int index16 = 0;
    private int index17 = 0;
    private int index18 = 0;

	/// <summary>
	/// Static wave flags. Start uses the first true one in order, and Update clears the current
	/// flag and sets the next when its zombies are gone.
	/// </summary>
	public static bool wave1 = false;
	public static bool wave2 = false;
	public static bool wave3 = false;
	public static bool wave4 = false;
	
	/// <summary>
	/// Screen-space fire button area, sized from the screen height in Start; touches inside it
	/// fire.
	/// </summary>
	private Rect rectFire;
	/// <summary>
	/// Rounds fired since the last reload. It only increases in Shoot's firing branch and is reset
	/// by either reload path or by waitForReload.
	/// </summary>
	public static int noOfShoot=0;
	public static float score = 0f;

	public GUISkin gskin;
	public Texture healthBar;
	public Texture health;
	public Texture scoreBar;
	public Texture injuredImage;

	public GameObject missonFailed;
	public GameObject missionComplete;
	
	public GameObject pauseOption;
	public GameObject fireButton;

	public GameObject pauseButton;

	public GameObject player;
	public Transform newPosition;
	public Transform oldPosition;

	/// <summary>
	/// While true, OnGUI hides the HUD, Update stops calling Shoot, and the ad and mute logic at
	/// the end of Update applies.
	/// </summary>
	public static bool  screen_Paused = false;
	public Fade_In_Script1 fadeIn1; 
	public Fade_In_Script2 fadeIn2; 
	public Fade_In_Script3 fadeIn3; 
	public Fade_In_Script4 fadeIn4; 

	public AudioClip burinigFire;
	
	/// <summary>
	/// Set by the mission failed and mission complete screens, so Escape cannot unpause the game
	/// after the mission ends.
	/// </summary>
	public static bool missionScreenPaused = false;
    
	public bool ChartBoostAds=false;

	private static float counter;

	/// <summary>
	/// Immediate-mode HUD drawn every GUI event. It only draws while unpaused, and it toggles the
	/// pause button to match the pause state.
	/// </summary>
	private void OnGUI(){

		GUI.skin = gskin;

		// The bar width grows in proportion to life. For example, with life 50 and a screen height
		// of 1000, the width is 0.5 × 1000 × 0.686 = 343 px; at full life it is 686 px.
		float currentHealth = ((life/100.0f) * Screen.height)* .686f;

		if (screen_Paused == false) {
			GUI.DrawTexture (new Rect (Screen.width * 0.14f, Screen.height * 0.045f, Screen.height * 0.85f, Screen.height * 0.07f),healthBar);
			
			GUI.DrawTexture (new Rect (Screen.width * 0.166f, Screen.height * 0.055f, currentHealth, Screen.height * 0.032f),health);
			GUI.DrawTexture (new Rect (Screen.width * 0.67f, Screen.height * 0.028f, Screen.height * 0.45f, Screen.height * 0.09f),scoreBar);

			// The score is drawn with custom style 1 and the wave text with style 2, so gskin
			// needs at least three custom styles.
			GUI.Label (new Rect (Screen.width * 0.81f, Screen.height * 0.046f, Screen.height * 0.25f, Screen.height * 0.25f), score +"",gskin.customStyles[1]);

			pauseButton.SetActive(true);

			if(isAttack){
				GUI.DrawTexture (new Rect (Screen.width * 0.1f, Screen.height * 0.4f, Screen.height * 0.7f, Screen.height * 0.4f),injuredImage);
			}
			
			if(waveText!=""){
				GUI.Label (new Rect (Screen.width/2-140, Screen.height/2-100, Screen.height * 0.25f, Screen.height * 0.25f),waveText,gskin.customStyles[2]);
			}

		} else {
			pauseButton.SetActive(false);
		}
	}

	/// <summary>
	/// Ensures the pause interstitial is requested only once per pause. Update resets it on every
	/// unpaused frame.
	/// </summary>
	private bool isAdShown = false;
	void Start () {
		isAdShown = false;
		// Only the exact value "OFF" mutes; any other stored value unmutes.
		if(PlayerPrefs.GetString("SoundOnOff")=="OFF") {
			audio.volume=0;
			AudioListener.volume=0;
			audio.mute=true;
		} else {
			audio.volume=1;
			AudioListener.volume=1;
			audio.mute=false;
		}

		// Starts the fire loop 0.2 s after Start and repeats it every 1.032 s for the life of the
		// component.
		InvokeRepeating ("soundBurningFire", 0.2f, 1.032f);

		fadeIn1.enabled=true;
		// The Reload clip plays at 1.2× speed, but the reload state is still cleared by a fixed
		// 2.5 s Invoke in Shoot.
		gun.animation ["Reload"].speed = 1.2f;
		// Hits are cast from the camera's position and facing, not from the gun, so they land
		// where the view is centred.
		shootRayOrigin = Camera.main.transform;
		rectFire = new Rect (Screen.width-Screen.height * 0.237f-5f,Screen.height * 0.08f,Screen.height * 0.236f,Screen.height * 0.236f);
		
		// Flags are checked in wave order and the first true one wins. If none is true, no zombie
		// is activated and the totals keep their current values.
		if (wave1 == true) {
			// Waves 1 and 2 spawn at oldPosition with one set of FPSCamCtrl X limits; waves 3 and
			// 4 use newPosition and a different set.
			player.transform.position = new Vector3(oldPosition.transform.position.x,oldPosition.transform.position.y,oldPosition.transform.position.z);
			FPSCamCtrl.minY = -50;
			FPSCamCtrl.maxY = 40;
			
			FPSCamCtrl.minX = -20;
			FPSCamCtrl.maxX = 120;

			waveText = "WAVE 1";
            Invoke("WaveTextHideFunc", 3f);

            // Activates the element at the current index, which is 0 on a newly created component,
            // so each queue starts with one zombie.
            zombieArr1[index1].SetActive(true);
            zombieArr2[index2].SetActive(true);
            zombieArr3[index3].SetActive(true);

            totalZombie = aliveZombie = 15;
		} 
		else if (wave2 == true) {

			player.transform.position = new Vector3(oldPosition.transform.position.x,oldPosition.transform.position.y,oldPosition.transform.position.z);
			FPSCamCtrl.minY = -50;
			FPSCamCtrl.maxY = 40;
			
			FPSCamCtrl.minX = -20;
			FPSCamCtrl.maxX = 120;

			waveText = "WAVE 2";
			Invoke("WaveTextHideFunc", 3f);

            zombieArr4[index4].SetActive(true);
            zombieArr5[index5].SetActive(true);
            zombieArr6[index6].SetActive(true);
            zombieArr8[index8].SetActive(true);
            totalZombie = aliveZombie = 20;
		}
		else if (wave3 == true) {

			player.transform.position = new Vector3(newPosition.transform.position.x,newPosition.transform.position.y,newPosition.transform.position.z);
			FPSCamCtrl.minY = -50;
			FPSCamCtrl.maxY = 40;
			
			FPSCamCtrl.minX = -195;
			FPSCamCtrl.maxX = 35;

			waveText = "WAVE 3";
            Invoke("WaveTextHideFunc", 3f);

            zombieArr10[index10].SetActive(true);
            zombieArr11[index11].SetActive(true);
            zombieArr12[index12].SetActive(true);
            zombieArr13[index13].SetActive(true);
            totalZombie = aliveZombie = 20;

		}

		else if (wave4 == true) {

			player.transform.position = new Vector3(newPosition.transform.position.x,newPosition.transform.position.y,newPosition.transform.position.z);
			FPSCamCtrl.minY = -50;
			FPSCamCtrl.maxY = 40;
			
			FPSCamCtrl.minX = -195;
			FPSCamCtrl.maxX = 35;

			waveText = "WAVE 4";
			Invoke("WaveTextHideFunc", 3f);

            zombieArr14[index14].SetActive(true);
            zombieArr15[index15].SetActive(true);
            zombieArr16[index16].SetActive(true);
            zombieArr17[index17].SetActive(true);
            zombieArr18[index18].SetActive(true);
            totalZombie = aliveZombie = 25;
		}
	}
	
	/// <summary>
	/// Called once per LeftHand trigger entry. Above zero it removes one point and spawns blood; at
	/// exactly zero it spawns endBlood instead. For example, 100 hits from full life bring life to
	/// 0, and each later hit only spawns endBlood.
	/// </summary>
	public void Injured(){
		if (life == 0) {
			
			Instantiate(endBlood);
		} else if (life > 0) {
			life--;
			
			Instantiate(blood);
		}
	}
	
	/// <summary>
	/// Has three stages. It fires while rounds remain and no reload animation is playing. Otherwise
	/// it starts a reload if one is not already pending. Finally, it reloads at once if this shot
	/// emptied the magazine.
	/// </summary>
	private void Shoot(){

		// For example, with maxBullet 20 and noOfShoot 19, this shot raises the count to 20, and
		// the check at the end of the method then starts the reload and resets the count to 0.
		if (noOfShoot < maxBullet && !gun.animation.IsPlaying ("Reload")) {
			// The ray has no length limit. On a miss no impact effect is spawned, but the muzzle
			// effect and round count below still apply.
			if(Physics.Raycast(shootRayOrigin.position,shootRayOrigin.forward,out hitInfo)){
				// Zombi-4 and the tags from Zombi-6 to Zombi-9 are not in this list, so those hits
				// fall through to the car or dust branches.
				if(		hitInfo.transform.tag == "Zombi-1"||	hitInfo.transform.tag == "Zombi-2"||hitInfo.transform.tag == "Zombi-3"||hitInfo.transform.tag == "Zombi-5"||hitInfo.transform.tag == "Zombi-10"||
				   hitInfo.transform.tag == "Zombi-11"||hitInfo.transform.tag == "Zombi-12"||hitInfo.transform.tag == "Zombi-13"||hitInfo.transform.tag == "Zombi-14"||hitInfo.transform.tag == "Zombi-15"||
				   hitInfo.transform.tag == "Zombi-16"||hitInfo.transform.tag == "Zombi-17"||hitInfo.transform.tag == "Zombi-18"){
					
					ZombiCtrlScript zombie =hitInfo.transform.GetComponent<ZombiCtrlScript>();
					// While the 0.3 s gate is closed, a hit deals no damage but still reaches the
					// death check below.
					if(!zombieInjured){
						zombie.life -= zombie.ShootPowerLost;
						Transform shootBloodObj = Instantiate ( prefabBloodShoot , hitInfo.point, shootRayOrigin.rotation) as Transform;
						shootBloodObj.LookAt( shootRayOrigin.position );
						Destroy ( shootBloodObj.gameObject,0.3f);
						zombieInjured = true;
						Invoke("waitForZombieInjured",0.3f);
					}
					// Every hit on a zombie at or below zero life freezes it and schedules another
					// 2.5 s destroy. isDeath keeps the score and aliveZombie from changing more
					// than once.
					if ( zombie.life <= 0 ) {
						hitInfo.collider.gameObject.rigidbody.constraints=RigidbodyConstraints.FreezeAll;
						if(!zombie.isDeath){
							score += zombie.deathScore;
							aliveZombie--;
						}
						Destroy(hitInfo.collider.gameObject,2.5f);

						// The wave flag selects which array a tag maps to. In wave 2 the tags
						// Zombi-1, -2, -3 and -5 map to arrays 4, 5, 6 and 8.
						if(wave1){
							if( hitInfo.transform.tag == "Zombi-1"){
								// For example, if zombieArr1 has Length 4 and index1 is 0, this
								// kill sets index1 to 1 and activates zombieArr1[1]. A queue of
								// four zombies therefore spawns them one after another.
								if(index1 != (zombieArr1.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index1++;
									zombieArr1[index1].SetActive(true);
									print("index1:"+index1);
								}
								// Covers the last element of the queue, which does not advance the
								// index but still needs isDeath set so later hits do not score
								// again.
								if(index1 == (zombieArr1.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-2"){
								if(index2 != (zombieArr2.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index2++;
									zombieArr2[index2].SetActive(true);
									print("index2:"+index2);
								}
								if(index2 == (zombieArr2.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-3"){
								if(index3 != (zombieArr3.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index3++;
									zombieArr3[index3].SetActive(true);
									print("index3:"+index3);
								}
								if(index3 == (zombieArr3.Length-1)){
									zombie.isDeath= true;
								}
							}
						}
						else if(wave2){
							if( hitInfo.transform.tag == "Zombi-1"){
								if(index4 != (zombieArr4.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index4++;
									zombieArr4[index4].SetActive(true);
									print("index4:"+index4);
								}
								if(index4 == (zombieArr4.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-2"){
								if(index5 != (zombieArr5.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index5++;
									zombieArr5[index5].SetActive(true);
									print("index5:"+index5);
								}
								if(index5 == (zombieArr5.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-3"){
								if(index6 != (zombieArr6.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index6++;
									zombieArr6[index6].SetActive(true);
									print("index6:"+index6);
								}
								if(index6 == (zombieArr6.Length-1)){
									zombie.isDeath= true;
								}
							}else if( hitInfo.transform.tag == "Zombi-5"){
								if(index8 != (zombieArr8.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index8++;
									zombieArr8[index8].SetActive(true);
									print("index8:"+index8);
								}
								if(index8 == (zombieArr8.Length-1)){
									zombie.isDeath= true;
								}
							}
						}

						else if(wave3){
							if( hitInfo.transform.tag == "Zombi-10"){
								if(index10 != (zombieArr10.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index10++;
									zombieArr10[index10].SetActive(true);
									print("index10:"+index10);
								}
								if(index10 == (zombieArr10.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-11"){
								if(index11 != (zombieArr11.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index11++;
									zombieArr11[index11].SetActive(true);
									print("index11:"+index11);
								}
								if(index11 == (zombieArr11.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-12"){
								if(index12 != (zombieArr12.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index12++;
									zombieArr12[index12].SetActive(true);
									print("index12:"+index12);
								}
								if(index12 == (zombieArr12.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-13"){
								if(index13 != (zombieArr13.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index13++;
									zombieArr13[index13].SetActive(true);
									print("index13:"+index13);
								}
								if(index13 == (zombieArr13.Length-1)){
									zombie.isDeath= true;
								}
							}
						} 
						else if(wave4){
							if( hitInfo.transform.tag == "Zombi-14"){
								if(index14 != (zombieArr14.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index14++;
									zombieArr14[index14].SetActive(true);
									print("index14:"+index14);
								}
								if(index14 == (zombieArr14.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-15"){
								if(index15 != (zombieArr15.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index15++;
									zombieArr15[index15].SetActive(true);
									print("index15:"+index15);
								}
								if(index15 == (zombieArr15.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-16"){
								if(index16 != (zombieArr16.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index16++;
									zombieArr16[index16].SetActive(true);
									print("index16:"+index16);
								}
								if(index16 == (zombieArr16.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-17"){
								if(index17 != (zombieArr17.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index17++;
									zombieArr17[index17].SetActive(true);
									print("index17:"+index17);
								}
								if(index17 == (zombieArr17.Length-1)){
									zombie.isDeath= true;
								}
							}
							else if( hitInfo.transform.tag == "Zombi-18"){
								if(index18 != (zombieArr18.Length-1) && !zombie.isDeath){
									zombie.isDeath= true;
									index18++;
									zombieArr18[index18].SetActive(true);
									print("index18:"+index18);
								}
								if(index18 == (zombieArr18.Length-1)){
									zombie.isDeath= true;
								}
							}
						}
					}
				}else if( hitInfo.transform.tag == "car"){
					if(!metal_shoot){
						Transform shootObj = Instantiate ( prefabMetalShoot , hitInfo.point, shootRayOrigin.rotation) as Transform;
						shootObj.LookAt( shootRayOrigin.position );
						Destroy ( shootObj.gameObject ,0.3f);
						if(PlayerPrefs.GetString("SoundOnOff")=="ON") {
							audio.PlayOneShot ( metalShoot, 1f );
						}
						metal_shoot=true;
						Invoke("waitForMetalShoot",0.3f);
					}
				}
				else {
					Transform shootObj = Instantiate ( prefabDustShoot , hitInfo.point, shootRayOrigin.rotation) as Transform;
					shootObj.LookAt( shootRayOrigin.position );
					Destroy ( shootObj.gameObject ,0.3f);
				}
			}

			// The muzzle flash, shot sound and round count are throttled to one per 0.2 s,
			// independently of the impact branches above.
			if (!shoot) {
				gun.animation.Play ( "Fire" );
				if(PlayerPrefs.GetString("SoundOnOff")=="ON") {
					audio.PlayOneShot ( weaponShoot, 1f );
				}
				noOfShoot++;
				reload = false;
				shoot = true;
				
				Invoke("waitForShoot",0.2f);
				
				Transform shootObj = Instantiate ( prefabShoot , gunPosition.position, gunPosition.rotation) as Transform;
				shootObj.LookAt( gunPosition.position );
				Destroy ( shootObj.gameObject ,0.2f);
			}
		} else if (!reload && !gun.animation.IsPlaying ("Reload")) {
			Invoke("waitForReload",2.5f);
			gun.animation.Play ( "Reload" );
			if(PlayerPrefs.GetString("SoundOnOff")=="ON") {
				audio.PlayOneShot ( weaponReload, 1f );
			}
			noOfShoot = 0;
			reload = true;
		}
		// Runs after the firing branch, so the shot that reaches maxBullet starts the reload in
		// the same call.
		if (noOfShoot == maxBullet) {
			Invoke("waitForReload",2.5f);
			gun.animation.Play ( "Reload" );
			if(PlayerPrefs.GetString("SoundOnOff")=="ON") {
				audio.PlayOneShot ( weaponReload, 1f );
			}
			noOfShoot = 0;
			reload = true;
		}
	}
	
	/// <summary>
	/// Any collider named LeftHand entering the player's trigger costs one life point per entry.
	/// </summary>
	private void OnTriggerEnter (Collider other) {
		
		if (other.transform.name == "LeftHand") {
			Injured ();
		}
	}
	
	/// <summary>
	/// Runs the per-frame steps in order: sound, arm animation, footsteps, firing input, mission
	/// end, wave progress, Escape pause, and pause-time ads and mute.
	/// </summary>
	private void Update () {
		if (PlayerPrefs.GetString ("SoundOnOff") == "OFF") {
			audio.volume = 0;
			AudioListener.volume=0;
		    audio.mute=true;
		} else {
			audio.volume=1;
			AudioListener.volume=1;
			audio.mute=false;
		}
		// Falls back to the idle arm animation whenever the shoot clip is not playing.
		if (!animation.IsPlaying ("Arms Shoot")) {
			animation.Play ("Arms Idle");
		}
		
		// Footsteps start only if nothing is playing, so a playing one-shot or step clip is not
		// restarted. With no movement, the clip is cleared.
		if (Input.GetAxis ("Horizontal") != 0 || Input.GetAxis ("Vertical") != 0) {
			if(!audio.isPlaying){
				audio.clip = walkStep;
				audio.Play();
			}
		} else {
			audio.clip = null;
		} 
        
		// The mouse is used only in the Windows editor; on every other platform only touches
		// inside rectFire fire.
		if (Application.platform==RuntimePlatform.WindowsEditor) {
			if ( Input.GetMouseButton ( 0 ) && !animation.IsPlaying ( "Arms Shoot" ) && screen_Paused == false) {
				Shoot ();
			}

		} else {
			// Each qualifying touch calls Shoot, so two fingers on the button call it twice in one
			// frame, and the Invoke-cleared flags limit the effects.
			for(int i=0; i<Input.touchCount; ++i) {
				if(rectFire.Contains(Input.touches[i].position) && Input.touchCount>0 && screen_Paused == false) {
					            Shoot();
				}
			} 
			
		}

		// Schedules waitForMissionFailed on every frame while life is at or below zero. Only the
		// first call acts, because that call sets screen_Paused.
		if (life <= 0) {
			
			Invoke("waitForMissionFailed",2.3f);
		}

		// The flags flip in the same frame the count reaches zero, so each transition fires once.
		// The counters reset now, and the new zombies appear 2.3 s later in changeWave.
		if ( aliveZombie <= 0 && wave1 ) {
			Invoke ("changeWave2",2.3f);
			wave1 = false;
			wave2 = true;
			aliveZombie=totalZombie=20;
		} else if ( aliveZombie <= 0 && wave2 ) {
			Invoke ("changeWave3",2.3f);
			wave2 = false;
			wave3 = true;
			aliveZombie=totalZombie=20;
		}
		else if ( aliveZombie <= 0 && wave3 ) {
			Invoke ("changeWave4",2.3f);
			wave3 = false;
			wave4 = true;
			aliveZombie=totalZombie=25;
			
		}  else if ( aliveZombie <= 0 && wave4 ) {
			Invoke("waitForMissionComplete",2.3f);
            wave4 = false;
		}

		// Escape toggles the pause menu and Time.timeScale unless a mission end screen is showing.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (screen_Paused == false) {
				if(!missionScreenPaused){
					pauseOption.SetActive (true);
					Time.timeScale = 0;
					screen_Paused = true;
					fireButton.SetActive (false);
					audio.volume = 0;
					AudioListener.volume=0;
					audio.mute=true;
				}	
				
			} else {
				if(!missionScreenPaused){
					pauseOption.SetActive (false);
					Time.timeScale = 1;
					screen_Paused = false;
					fireButton.SetActive (true);
					if(PlayerPrefs.GetString("SoundOnOff")=="ON") {
						audio.volume=1;
						AudioListener.volume=1;
						audio.mute=false;
					}
				}
			}
		}

		// While paused, the ads are requested once per pause and audio is forced silent every
		// frame. While unpaused, the banner is hidden, the ad flag is reset and the sound
		// preference is applied again.
		if (screen_Paused == true) {
			if(!isAdShown){
				AdsManager.ShowHeyzapInterstitial();
				AdsManager.ShowBanner();
				isAdShown = true;
			}
			audio.volume = 0;
			AudioListener.volume=0;
			audio.mute=true;
		} else {
			AdsManager.HideBanner();
			isAdShown = false;
			if(PlayerPrefs.GetString("SoundOnOff")=="ON") {
				audio.volume=1;
				AudioListener.volume=1;
				audio.mute=false;
			}
		}
	}
	
	private void WaveTextHideFunc(){
		waveText = "";
	}

	/// <summary>
	/// Invoked after a delay; the screen_Paused check limits it to one showing even though it may
	/// be scheduled many times. It freezes time, shows the failure screen and locks the pause
	/// toggle.
	/// </summary>
	private void waitForMissionFailed(){
		if (screen_Paused == false) {
			AdsManager.ShowBanner();
			if(!isAdShown){
				AdsManager.ShowAdmobInterstitial();
				isAdShown = true;
			}
			Time.timeScale=0f;
			missonFailed.SetActive(true);
			fireButton.SetActive(false);
			
			screen_Paused = true;
			missionScreenPaused=true;
			audio.mute=true;
			audio.volume = 0;
			AudioListener.volume=0;
			
		}
	}

	/// <summary>
	/// Same as the failure path, but it shows the mission complete screen.
	/// </summary>
	private void waitForMissionComplete(){
		if (screen_Paused == false) {
			if(!isAdShown){
				AdsManager.ShowAdmobInterstitial();
				AdsManager.ShowBanner();
				isAdShown = true;
			}
			Time.timeScale=0f;
			missionComplete.SetActive(true);
			fireButton.SetActive(false);
			
			screen_Paused = true;
			missionScreenPaused=true;
			audio.mute=true;
			audio.volume = 0;
			AudioListener.volume=0;
			
		}
   }

	/// <summary>
	/// Starts wave 2 after the delay. It keeps wave 1's player position and FPSCamCtrl limits, and
	/// the fade and wave label run before the first zombie of each wave-2 array is activated.
	/// </summary>
	private void changeWave2(){

        fadeIn2.enabled = true;
		
		waveText = "WAVE 2";
		Invoke("WaveTextHideFunc", 3f);

        zombieArr4[index4].SetActive(true);
        zombieArr5[index5].SetActive(true);
        zombieArr6[index6].SetActive(true);
        zombieArr8[index8].SetActive(true);
	}
	
	/// <summary>
	/// Starts wave 3. It applies the wave-3 FPSCamCtrl limits and moves the player to newPosition,
	/// which wave 4 then keeps.
	/// </summary>
	private void changeWave3(){

        fadeIn3.enabled = true;
		FPSCamCtrl.minY = -50;
		FPSCamCtrl.maxY = 40;
		
		FPSCamCtrl.minX = -195;
		FPSCamCtrl.maxX = 35;

		waveText = "WAVE 3";
		Invoke("WaveTextHideFunc", 3f);

        zombieArr10[index10].SetActive(true);
        zombieArr11[index11].SetActive(true);
        zombieArr12[index12].SetActive(true);
        zombieArr13[index13].SetActive(true);

		player.transform.position = new Vector3(newPosition.transform.position.x,newPosition.transform.position.y,newPosition.transform.position.z);
	}
	
	/// <summary>
	/// Starts wave 4 with the position and limits left by wave 3, activating the head of each of
	/// its five arrays.
	/// </summary>
	private void changeWave4(){
        
        fadeIn4.enabled = true;
		waveText = "WAVE 4";
		Invoke("WaveTextHideFunc", 3f);

        zombieArr14[index14].SetActive(true);
        zombieArr15[index15].SetActive(true);
        zombieArr16[index16].SetActive(true);
        zombieArr17[index17].SetActive(true);
        zombieArr18[index18].SetActive(true);
	}

	/// <summary>
	/// Plays the fire clip at 0.4 volume on every repeat, then applies the sound preference again.
	/// Here only the exact value "ON" unmutes.
	/// </summary>
	private void soundBurningFire(){
		audio.PlayOneShot ( burinigFire, 0.4f );
		
		
		if (PlayerPrefs.GetString ("SoundOnOff") == "ON") {
			audio.volume=1;
			audio.mute=false;
			AudioListener.volume=1;
		} else {
			audio.volume=0;
			audio.mute=true;
			AudioListener.volume=0;
		}
	}
	
	/// <summary>
	/// Ends a pending reload by clearing the pending-reload flag; it also resets the count again,
	/// in case rounds were fired in between.
	/// </summary>
	private void waitForReload(){
		noOfShoot = 0;
		reload = false;
	}
	private void waitForShoot(){
		shoot = false;
	}
	private void waitForMetalShoot(){
		metal_shoot=false;
	}
	private void waitForZombieInjured(){
		zombieInjured=false;
	}
	
}
