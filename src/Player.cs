/*
 * Runs one shooting level. Start spawns wolves and resets GameStatus; then, on each frame while
 * GameStatus.GameStarted is true, Update counts down time, checks for a win or loss, and drives
 * slow motion, zoom, low-health effects and the follow-through of head shots. Fire casts a ray
 * from FiringPosition: a body hit sends "Die" to the wolf and counts the kill according to
 * GameStatus.CurrentDifficulty, while a head hit spawns a bullet and sets prediction, which Update
 * tracks in slowed time until it is close enough to send "MustDie". Passed and Failed set
 * finished, and Update then fades a result label, saves progress on a pass, pauses and shows the
 * game-over panel.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public dfPanel hudPanel;
	public dfPanel hudPausePanel;
	public dfPanel GameOverPanel;

	public GameObject FiringPosition;
	public AnimationClip idleClip;
	public AnimationClip fireClip;
	public AnimationClip reloadClip;
	
	public AudioClip fireAudio;
	public AudioClip reloadAudio;
	public AudioClip headShotFireAudio;
	public AudioClip headShotHitAudio;
	
	public AudioClip slowMotionAudioIn;
	public AudioClip slowMotionAudioOut;
	public AudioClip slowMotionFireAudio;
	
	public AudioClip heartBeatSlowAudioClip;
	public AudioClip heartBeatNormalAudioClip;
	public AudioClip heartBeatFastAudioClip;
	public AudioClip dieAudioClip;
	
	/// <summary>
	/// Shots since the last reload; Fire allows six (0 to 5), and the next press reloads and resets
	/// this to 0.
	/// </summary>
	private int numFires=0;
	public dfTextureSprite dot;
	public dfTextureSprite headshotDot;
	public dfTextureSprite scope;
	public bool zoom=false;
	public GameObject hitBloodEffect;
	public GameObject playerDamageEffect;
	public GameObject BulletLines;
	public GameObject headshotBloodEffect;
	public GameObject damageBloodEffect;
	
	public GameObject Wolf;
	private bool playing=true;
	
	public dfTextureSprite HeartImage;
	
	/// <summary>
	/// Toggled by ToggleSlowMotion and cleared by Update once the bar empties.
	/// </summary>
	public bool slowMotionExecuted=false;
	/// <summary>
	/// Per-frame step, not per-second. Time.timeScale moves by 0.005 a frame, so 1 falls to 0.5 in
	/// about 100 frames. The bar drains by 0.005/7 a frame, so a full bar lasts about 1400 frames.
	/// </summary>
	private float motionFactor=0.005f;
	/// <summary>
	/// Slowing stops once Time.timeScale is at or below this value.
	/// </summary>
	private float lowLimit=0.5f;

	public dfTextureSprite SlowMotionBarPanel;
	public dfProgressBar SlowMotionBar;

	private float barTimer;
	private bool IsStarted=true;

	public dfProgressBar HealthBar;
	
	private bool reload=false;
	private float reloadTimer=0;
	
	private bool fired=false;
	private float fireTimer=0;
	
	/// <summary>
	/// Seconds left, set from GameVariables.TimeAllowed in minutes times 60.
	/// </summary>
	private float timeAllowed;

	public dfRichTextLabel TimeAllowedLabel;
	public dfRichTextLabel TotalWolvesLabel;
	public dfRichTextLabel KilledLabel;
	
	private bool isFired=false;
	private float fireTime=0;
	
	public GameObject BulletFire;
	public GameObject SniperBullet;
	
	public dfRichTextLabel GameOverLabel;
	public dfRichTextLabel MissionAccompLabel;
	public dfRichTextLabel MissionFailedLabel;
	
	public dfButton NextButton;
	private bool finished=false;
	/// <summary>
	/// True while a head-shot bullet is in flight. Update follows it, and ToggleSlowMotion is
	/// ignored meanwhile.
	/// </summary>
	private bool prediction=false;
	
	/// <summary>
	/// Set by HeadshotLocked when the aim ray hits a "prey"-tagged root on a part other than the
	/// head. It is not cleared when the ray misses.
	/// </summary>
	public GameObject CurrentAimWolf;

	/// <summary>
	/// The four fields below carry head-shot state from Fire to the prediction step in Update.
	/// </summary>
	private GameObject source;
	private GameObject smoke;
	private GameObject target;
	private RaycastHit hit;

	// Use this for initialization
	void Start () {
		GameObject.Find("BackgroundSound").GetComponent<AudioSource>().Play();
		timeAllowed=GameVariables.TimeAllowed*60;
		GameStatus.UpdateVolume(GameVariables.Volume);
		GameStatus.UpdateSensitivity(GameVariables.Sensitivity);
		CreateWolves(GameVariables.TotalWolves+3);//3 extra for shooting cases
		// Sets GameStarted, which the per-frame game logic in Update requires.
		ResetGame();
		if (GoogleAnalytics.instance) 
		{
			GoogleAnalytics.instance.LogScreen("Main Menu");
		}
		AdmobVNTIS._showBanner();
		AdmobVNTIS_Interstitial._showInterstitial();

	}
	
	// Update is called once per frame
	void Update () {
		// Escape toggles between play and pause, keyed on CurrentScreen.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(GameStatus.CurrentScreen=="GamePlay"){
				hudPanel.IsVisible=false;
				hudPausePanel.IsVisible=true;
				GameStatus.Pause();
				GameStatus.CurrentScreen="PausePanel";
			}
			else if(GameStatus.CurrentScreen=="PausePanel"){
				hudPausePanel.IsVisible=false;
				hudPanel.IsVisible=true;
				GameStatus.Resume();
				GameStatus.CurrentScreen="GamePlay";
			}
		}
		
		if(GameStatus.GameStarted){
			TimeAllowedLabel.Text=timeAllowed.ToString();
			TotalWolvesLabel.Text=GameVariables.TotalWolves.ToString();
			KilledLabel.Text=GameVariables.Killed.ToString();
			if(timeAllowed >0){
				timeAllowed-=Time.deltaTime;
				// Shown as minutes and seconds with no zero padding. Example: 125.7 is cast to
				// 125, giving "2 : 5".
				TimeAllowedLabel.Text=((int)timeAllowed/60).ToString()+" : "+((int)timeAllowed%60).ToString();
				GameVariables.TimeUsed=GameVariables.TimeAllowed*60-timeAllowed;
			}
			if(timeAllowed < 0){
				Failed();	
			}
			// Fails when fewer wolves remain than head shots are still needed. Example:
			// TotalWolves 5 and Killed 3 leave 2; RequiredHeadshots 3 and HeadshotKilled 0 need 3;
			// 2 < 3, so Failed runs. A pass needs both counts met. The rest of this frame's block
			// still runs afterwards.
			if(!AvailWolvesLessThanWolvesToAchieve()){
				if(GameVariables.HeadshotKilled>=GameVariables.RequiredHeadshots && GameVariables.Killed>=GameVariables.TotalWolves){
					Passed();
				}
			}else{
				Failed();
			}
			if(Input.GetKeyDown(KeyCode.O)){
				ToggleSlowMotion();	
			}
			
			// While active, Time.timeScale steps down toward lowLimit and the bar drains. Once it
			// is empty the mode switches off, and the else branch raises timeScale back to 1 and
			// refills the bar.
			if(slowMotionExecuted){
				SlowMotionBarPanel.IsVisible=true;
				SlowMotionBar.IsVisible=true;
				GameStatus.SlowMotionAll();
				barTimer+=Time.deltaTime;
				
				if(Time.timeScale>lowLimit){
					AudioSource slowMotionAudioSource=GameObject.Find("SlowMotion").GetComponent<AudioSource>();
					slowMotionAudioSource.clip=slowMotionAudioIn;
					if(!slowMotionAudioSource.isPlaying){
						slowMotionAudioSource.Play();
					}
					Time.timeScale-=motionFactor;
				}
				
				SlowMotionBar.Value-=motionFactor/7;
				if(SlowMotionBar.Value <=0.0f){
					slowMotionExecuted=false;
					barTimer=0f;
				}
			}
			else{
				GameStatus.ReleaseSlowMotionAll();
				// No restore while paused, so pausing keeps whatever timeScale GameStatus set.
				if(Time.timeScale < 1 && !GameStatus.GamePaused){
					AudioSource slowMotionAudioSource=GameObject.Find("SlowMotion").GetComponent<AudioSource>();
					slowMotionAudioSource.clip=slowMotionAudioOut;
					if(!slowMotionAudioSource.isPlaying){
						slowMotionAudioSource.Play();
					}
					Time.timeScale+=motionFactor;
				}
				if(SlowMotionBar.Value < 1.0f){
					// Time.deltaTime is scaled by timeScale, so an empty bar refills in about 7
					// scaled seconds.
					SlowMotionBar.Value+=Time.deltaTime/7;	
				}
				if(Time.timeScale >=1.0f){
					Time.timeScale=1.0f;
				}
				if(SlowMotionBar.Value >= 1.0f){
					SlowMotionBar.IsVisible=false;
					SlowMotionBarPanel.IsVisible=false;
				}
			}
			
			if(Input.GetKeyDown(KeyCode.F)){
				Fire();
			}
			if(Input.GetKeyDown(KeyCode.Z)){
				Zoom();
			}
			// Zooming narrows the view at 50 degrees a second down to about 10 and lowers look
			// sensitivity to 0.2. Unzoomed, the view widens back toward 60, and the configured
			// sensitivity is restored only while it is still below 60.
			if(zoom){
				if(Camera.main.fieldOfView >10)
					Camera.main.fieldOfView-=50*Time.deltaTime;
				GameObject.FindWithTag("Player").GetComponent<FPSController>().sensitivityY=.2f;
				GameObject.FindWithTag("Player").GetComponent<FPSController>().sensitivityX=.2f;	
			}
			if(!zoom && Camera.main.fieldOfView<60){
				Camera.main.fieldOfView+=50*Time.deltaTime;
				GameObject.FindWithTag("Player").GetComponent<FPSController>().sensitivityY=GameVariables.Sensitivity;
				GameObject.FindWithTag("Player").GetComponent<FPSController>().sensitivityX=GameVariables.Sensitivity;
			}
			
			AudioSource HeartBeatAudioSource=GameObject.Find("HeartBeat").GetComponent<AudioSource>();
			// Health bands are open at both ends. At exactly 40 or 30 no clip changes that frame,
			// and at 15 or below the last clip set stays in place.
			if(HealthBar.Value<50){
				dfTweenVector2 heartTween=HeartImage.GetComponent<dfTweenVector2>();
				if(!heartTween.IsPlaying){
					heartTween.Play();	
				}
			}
			if(HealthBar.Value <50 && HealthBar.Value >40){
				HeartBeatAudioSource.clip=heartBeatSlowAudioClip;
				if(!HeartBeatAudioSource.isPlaying){
					HeartBeatAudioSource.Play();
				}
			}
			if(HealthBar.Value <40 && HealthBar.Value >30){
				HealthBar.Color=Color.red;
				HeartImage.Color=Color.red;
				HeartBeatAudioSource.clip=heartBeatNormalAudioClip;
				if(!HeartBeatAudioSource.isPlaying){
					HeartBeatAudioSource.Play();
				}
			}
			if(HealthBar.Value <30 && HealthBar.Value >15){
				HealthBar.Color=Color.red;
				HeartBeatAudioSource.clip=heartBeatFastAudioClip;
				if(!HeartBeatAudioSource.isPlaying){
					HeartBeatAudioSource.Play();
				}
			}
			// Failed runs only in the frame the death sound starts; it clears GameStarted, so this
			// block does not run again.
			if(HealthBar.Value <=0){
				AudioSource gotDieAudioSource=GameObject.Find("Death").GetComponent<AudioSource>();
				gotDieAudioSource.clip=dieAudioClip;
				if(!gotDieAudioSource.isPlaying){
				gotDieAudioSource.Play();
				Failed();
				}
			}
			
			// Runs after the slow-motion step, so its direct timeScale settings override that step
			// in the same frame. Time slows to 0.1, then to 0.01 within 10 units. Within 5 units
			// of the hit object, the wolf gets "MustDie" and the kill is counted by difficulty.
			// HeadshotKilled rises only on Headshot difficulty, and on SlowMotion difficulty the
			// shot fails the mission unless slow motion is active.
			if(prediction){
				source.transform.LookAt(hit.point);
				float dist=Vector3.Distance(smoke.transform.position,hit.transform.position);
				Time.timeScale=0.1f;
				if(dist<10){
					Time.timeScale=0.01f;
				}
				if(dist<5){
					Instantiate(headshotBloodEffect,hit.point,Quaternion.identity);
					Destroy(source,0.2f);
					Destroy(smoke,0.1f);
					target.SendMessage("MustDie");
					Time.timeScale=1.0f;
					if(GameStatus.CurrentDifficulty==DifficultyState.Kill){
						GameVariables.Killed+=1;
					}
					if(GameStatus.CurrentDifficulty==DifficultyState.Headshot){
						GameVariables.HeadshotKilled+=1;
						GameVariables.Killed+=1;
					}
					if(GameStatus.CurrentDifficulty==DifficultyState.SlowMotion){
						if(slowMotionExecuted){
							GameVariables.Killed+=1;
						}else{
							Failed();
						}
					}
					prediction=false;
				}
			}
		}
		
		// Logs every frame, whether or not the game is running.
		Debug.Log("Available Wolves :"+AvailableWolves().ToString()+" Required Wolves : "+GetToAchieveWolves().ToString());
		
		
		if(finished){
			zoom=false;
			if(GameStatus.GameOverStatus=="Mission Accomplished"){
				GameOverLabel.Text="Mission Accomplished";
				hudPanel.IsVisible=false;
				MissionAccompLabel.IsVisible=true;
				// Opacity falls 0.001 a frame, so a fully opaque label takes about 1000 frames
				// before the panel appears.
				MissionAccompLabel.Opacity-=0.001f;
				if(MissionAccompLabel.Opacity <= 0){
					hudPanel.IsVisible=false;
					// Unlocks the next level only when the level just passed is the newest one.
					// Example: current 4 and unlocked 4 give 5; unlocked 9 becomes 10 and wraps to
					// 0. The value is stored in PlayerPrefs.
					if(GameStatus.CurrentLevelIndex==GameStatus.UnlockedLevelIndex){
						GameStatus.UnlockedLevelIndex+=1;
					}
					if(GameStatus.UnlockedLevelIndex >9){
						GameStatus.UnlockedLevelIndex=0;
					}
					PlayerPrefs.SetInt("UnlockedLevelIndex",GameStatus.UnlockedLevelIndex);
					PlayerPrefs.Save();
					GameStatus.LevelsToUnlock=true;
					GameStatus.Pause();
					NextButton.IsVisible=true;
					GameOverPanel.IsVisible=true;
					AdmobVNTIS._showBanner();
					AdmobVNTIS_Interstitial._showInterstitial();
					// Clearing finished makes this end sequence run once.
					finished=false;
				}
			}
			if(GameStatus.GameOverStatus=="Mission Failed"){
				GameOverLabel.Text="Mission Failed";
				hudPanel.IsVisible=false;
				MissionFailedLabel.IsVisible=true;
				MissionFailedLabel.Opacity-=0.001f;
				if(MissionFailedLabel.Opacity <= 0){
					GameStatus.Pause();
					NextButton.IsVisible=false;
					GameOverPanel.IsVisible=true;
					AdmobVNTIS._showBanner();
					AdmobVNTIS_Interstitial._showInterstitial();
					finished=false;
				}
			}
		}

	}
	
	private void OnGUI(){
		if(!GameStatus.GamePaused){
			// Draws a 2x2 marker at the screen centre, using the head-shot texture while the aim
			// ray is on a head. OnGUI can run several times per frame, and each call casts a new
			// ray.
			Vector3 point=new Vector3((Screen.width-2)/2f,(Screen.height-2)/2f,0);
			Rect rect=new Rect((Screen.width-2)/2f,(Screen.height-2)/2f,2,2);
			if(HeadshotLocked()){
				GUI.DrawTexture (rect,headshotDot.Texture);
			}else{
				GUI.DrawTexture (rect,dot.Texture,ScaleMode.ScaleToFit,true);
			}
		}
	}
	
	/// <summary>
	/// Casts a 500-unit ray and returns true only for a collider named "Head". As a side effect it
	/// records the aimed wolf for Fire.
	/// </summary>
	public bool HeadshotLocked(){
		RaycastHit hit;
		if (Physics.Raycast (FiringPosition.transform.position,FiringPosition.transform.forward,out hit, 500)) {
			if(hit.collider.gameObject.name=="Head"){
				return true;
			}
			if(hit.collider.transform.root.gameObject.tag=="prey"){
				CurrentAimWolf=hit.collider.transform.root.gameObject;
			}
		}
		return false;
	}
	
	public void Fire(){
		// Firing waits while paused or while any animation plays, so a fire or reload animation
		// must finish first. Within the six-shot limit, a shot also waits for the previous sound
		// to end.
		if((!GameStatus.GamePaused) && (!animation.isPlaying)){
			if(numFires<6){
				if(!slowMotionExecuted)
					audio.clip=fireAudio;
				else
					audio.clip=slowMotionFireAudio;
				if(!audio.isPlaying){
					numFires+=1;
					animation.clip=fireClip;
					animation.Play();
					audio.Play();
					Instantiate(BulletLines,FiringPosition.transform.position,FiringPosition.transform.rotation);
					RaycastHit hit;
					if (Physics.Raycast (FiringPosition.transform.position,FiringPosition.transform.forward,out hit, 1000)) {
						this.hit=hit;
						GameObject target=hit.collider.transform.root.gameObject;
						this.target=target;
						ArtificialInteligence wolfAI=target.GetComponent<ArtificialInteligence>();
						// SendMessage runs "Die" before returning, so isDead already reflects this
						// hit. Kills count only if the wolf is now dead. On Headshot difficulty a
						// body kill raises Killed but not HeadshotKilled, and on SlowMotion
						// difficulty a body hit without slow motion fails the mission.
						if(target.tag=="prey" && hit.collider.gameObject.name!="Head"){
							Instantiate(hitBloodEffect,hit.point,Quaternion.identity);
							target.SendMessage("Die");
							if(GameStatus.CurrentDifficulty==DifficultyState.Kill && wolfAI.isDead){
								GameVariables.Killed+=1;
							}
							if(GameStatus.CurrentDifficulty==DifficultyState.Headshot && wolfAI.isDead){
								GameVariables.Killed+=1;
							}
							if(GameStatus.CurrentDifficulty==DifficultyState.SlowMotion){
								if(slowMotionExecuted){
									if(wolfAI.isDead){
										GameVariables.Killed+=1;
									}
								}else{
									Failed();
								}
							}
						}
						// A head hit counts nothing here; it spawns the bullet and smoke at the
						// "BulletPosition" child and leaves the kill to the prediction step in
						// Update.
						if(hit.collider.gameObject.name=="Head"){
							source=Instantiate(BulletFire,FiringPosition.transform.position,FiringPosition.transform.rotation)as GameObject;
							smoke=Instantiate(SniperBullet,source.transform.FindChild("BulletPosition").transform.position,source.transform.rotation)as GameObject;
							prediction=true;
						}
						// Any shot that hits a collider sends the last aimed wolf, if still alive,
						// toward the player.
						if(CurrentAimWolf!=null && !CurrentAimWolf.GetComponent<ArtificialInteligence>().isDead){
							CurrentAimWolf.SendMessage("RunToPlayer");
						}
					}
				}
			}else{
				animation.clip=reloadClip;
				animation.Play();
				audio.clip=reloadAudio;
				if(!audio.isPlaying){
					audio.Play();
				}
				numFires=0;
			}
			
		}
	}
	
	public void Zoom(){
		// The scope's visibility drives the zoom flag, so the two always match after a toggle.
		scope.IsVisible=!scope.IsVisible;
		zoom=scope.IsVisible;
	}

	public void ToggleSlowMotion(){
		if(!prediction)
			slowMotionExecuted=!slowMotionExecuted;
	}
	public void Damage(){
		if(GameStatus.GameStarted){
			Instantiate(damageBloodEffect,this.transform.position,Quaternion.identity);
			// The integer overload excludes the upper bound, so each hit removes 5 or 6.
			HealthBar.Value-=Random.Range(5,7);
		}
	}
	public void Die(){
		// Die and IsAlive share GameStatus.GameStarted, the same flag Passed and Failed clear.
		GameStatus.GameStarted=false;
	}
	public bool IsAlive(){
		return GameStatus.GameStarted;
	}
	
	public void CreateWolves(int numWolves){
		for(int i=0;i<numWolves;i++){
			// Integer ranges exclude their maximum: x lies in -70 to 69, z in 50 to 124, on the
			// ground plane with a random facing.
			Instantiate(Wolf,new Vector3(Random.Range(-70,70),0,Random.Range(50,125)),Quaternion.Euler(0,Random.Range(0,360),0));
		}
	}
	
	private int AvailableWolves(){
		return GameVariables.TotalWolves-GameVariables.Killed;
	}
	
	private int GetToAchieveWolves(){
		return GameVariables.RequiredHeadshots-GameVariables.HeadshotKilled;
	}
	
	private bool AvailWolvesLessThanWolvesToAchieve(){
		return (AvailableWolves()<GetToAchieveWolves());
	}
	
	/// <summary>
	/// Clearing GameStarted stops the per-frame game logic; finished hands control to the
	/// end-screen sequence in Update.
	/// </summary>
	private void Passed(){
			GameStatus.GameOverStatus="Mission Accomplished";
			finished=true;
			GameStatus.GameStarted=false;
	}
	private void Failed(){
		GameStatus.GameOverStatus="Mission Failed";
		finished=true;
		GameStatus.GameStarted=false;
	}
	private void ResetGame(){
		finished=false;
		GameStatus.GameStarted=true;
		GameStatus.Resume();
		GameStatus.GameOverStatus=string.Empty;
		GameStatus.CurrentScreen="GamePlay";
	}
}
