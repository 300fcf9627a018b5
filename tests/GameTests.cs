/*
 * Drives the game's main menu, profile, settings, level selection and play scenes end to end with
 * xunit facts, one command or frame at a time. The constructor sends standard output into a
 * StringWriter so tests can check printed lines such as opened links and ad messages, discards the
 * player log, and gives PlayerPrefs its own temporary file. Launch then resets the game's static
 * state and loads MainMenu. Helpers pass text commands to Program.Command, find controls by object
 * name and read their text or visibility, while Play loads GamePlay for a level with every wolf at
 * a known spot so shots can be aimed at them. Test parallelization is turned off because every
 * test works on the same static engine and game state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

/// <summary>
/// Each test loads the scenes that example/ builds and drives them with its commands, frame by frame.
/// </summary>
public class GameTests {
	/// <summary>
	/// Holds everything printed to standard output during one test, searched with Contains and
	/// Regex for link openings and the ad and analytics lines.
	/// </summary>
	private StringWriter output=new StringWriter();

	public GameTests(){
		// Formatted numbers then use a dot, as in the "0.5" sensitivity label and the "mouse x y"
		// commands.
		CultureInfo.CurrentCulture=CultureInfo.InvariantCulture;
		Console.SetOut(output);
		// The player log is dropped unless a test redirects standard error, as the wolf test does
		// to look for exceptions.
		Console.SetError(TextWriter.Null);
		// A fresh file per test keeps saved preferences from one test out of the next.
		PlayerPrefs.path=Path.Combine(Path.GetTempPath(),Guid.NewGuid()+".txt");
		Scenes.Register();
		Launch();
	}

	// A new launch: the static state starts afresh and the saved preferences are read again.
	private static void Launch(){
		ProfileManager.ClearProfileList();
		GameStatus.CurrentScreen=null;
		GameStatus.CurrentProfile=null;
		GameVariables.Volume=1;
		GameVariables.Sensitivity=1;
		Time.timeScale=1;
		Engine.Running=true;
		// Going through the setter nulls the cached values, so the next read reloads the file;
		// values set but never saved are lost, as they would be on a real relaunch.
		PlayerPrefs.path=PlayerPrefs.path;
		Engine.Load("MainMenu");
		// One frame lets the loaded scene update once before the first command.
		Engine.Frame();
	}

	/// <summary>
	/// Commands run in order, e.g. "click PlayButton", "type NameTextBox Alice", "slide
	/// VolumeSlider 0.456", "key F", "mouse x y" and "wait 1".
	/// </summary>
	private static void Do(params string[] commands){
		foreach(string command in commands){
			Program.Command(command);
		}
	}

	private static T Get<T>(string name){
		return GameObject.Find(name).GetComponent<T>();
	}

	private static string Label(string name){
		return Get<dfRichTextLabel>(name).Text;
	}

	private static bool Visible(string name){
		return Get<dfControl>(name).IsVisible;
	}

	private static void Unlock(int index){
		// An index of 0 or less leaves the stored value alone; the value is set but not saved, so
		// it only lasts until the next Launch.
		if(index>0) PlayerPrefs.SetInt("UnlockedLevelIndex",index);
		// The menu is reloaded so the level buttons read the new unlocked index before the level
		// panel opens.
		Engine.Load("MainMenu");
		Do("click PlayButton");
	}

	// Chooses the level and loads play, with the wolves in a row 60 ahead, facing the gun.
	private static List<GameObject> Play(int level,float minutes=0){
		// Level n needs index n-1 unlocked, e.g. Play(7) stores 6.
		Unlock(level-1);
		Do("click Button"+level);
		// Set after the level button has filled in the mission, so this time wins over the level's
		// own.
		if(minutes>0) GameVariables.TimeAllowed=minutes;
		// Loading GamePlay directly skips the five to seven seconds of the loading screen.
		Engine.Load("GamePlay");
		Engine.Frame();
		List<GameObject> wolves=Engine.objects.Where(o=>o.tag=="prey").ToList();
		for(int i=0;i<wolves.Count;i++){
			// With five wolves this gives x = -20, -12, -4, 4 and 12, all at z = 60.
			wolves[i].transform.position=new Vector3(i*8-20,0,60);
			wolves[i].transform.rotation=Quaternion.Euler(0,180,0);
		}
		return wolves;
	}

	private static void Aim(Vector3 point){
		Vector2 bearing=Program.Bearing(point);
		// The bearing's two parts become the mouse command, with a dot as the decimal sign.
		Do(string.Format(CultureInfo.InvariantCulture,"mouse {0} {1}",bearing.x,bearing.y));
	}

	private static void Fire(Vector3 point,float wait=1){
		Aim(point);
		// The wait lets the shot and its effects play out before the test checks the result.
		Do("key F","wait "+wait.ToString(CultureInfo.InvariantCulture));
	}

	private static Vector3 Head(GameObject wolf){
		return wolf.transform.FindChild("Head").position;
	}

	private static bool Dead(GameObject wolf){
		return wolf.GetComponent<ArtificialInteligence>().isDead;
	}

	private static void CreateProfile(string name){
		Do("click ProfileButton","click AddProfileButton","type NameTextBox "+name,"type CodeTextBox 7","click CreateProfileButton","key Escape");
	}

	[Fact]
	public void MainMenuButtonsOpenTheirPanelsAndEscapeGoesBackToTheExitDialog(){
		// Each pair is a main menu button and the panel it opens; Escape must close that panel and
		// bring the main menu back.
		foreach(string[] step in new string[][]{new[]{"PlayButton","LevelSelectionPanel"},new[]{"ProfileButton","ProfilePanel"},new[]{"SettingButton","SettingPanel"},new[]{"GamesButton","ExtraPanel"}}){
			Do("click "+step[0]);
			Assert.True(Visible(step[1]));
			Assert.False(Visible("MainMenuPanel"));
			Do("key Escape");
			Assert.False(Visible(step[1]));
			Assert.True(Visible("MainMenuPanel"));
		}
		Do("click GamesButton","click AlphaGamesButton");
		Assert.True(Visible("OurGamesPanel"));
		Do("key Escape");
		Assert.True(Visible("ExtraPanel"));
		// The first Escape leaves ExtraPanel for the main menu, and the second, from the main
		// menu, opens the exit dialog.
		Do("key Escape","key Escape");
		Assert.True(Visible("ExitPanel"));
		Do("click NoButton");
		Assert.False(Visible("ExitPanel"));
		Assert.True(Visible("MainMenuPanel"));
		// In the stub, Quit saves the preferences and sets Engine.Running to false.
		Do("key Escape","click YesButton");
		Assert.False(Engine.Running);
	}

	[Fact]
	public void EscapeStepsBackFromInnerPanelsButNotFromLoading(){
		Do("click ProfileButton","click AddProfileButton","key Escape");
		Assert.True(Visible("ProfilePanel"));
		Assert.False(Visible("ProfileCreationPanel"));
		Do("click SelectProfileButton","key Escape");
		Assert.Equal("ProfilePanel",GameStatus.CurrentScreen);
		Assert.False(Visible("ProfileSelectionRemovalPanel"));
		Do("key Escape","click PlayButton","click Button1","key Escape");
		Assert.True(Visible("LevelSelectionPanel"));
		Assert.False(Visible("MissionBriefPanel"));
		// Once loading has begun, Escape changes nothing and the screen stays LoadingPanel.
		Do("click Button1","click ShootButton","key Escape");
		Assert.True(Visible("LoadingPanel"));
		Assert.Equal("LoadingPanel",GameStatus.CurrentScreen);
	}

	[Fact]
	public void LinksOpenTheirPages(){
		Do("click GamesButton","click MoreGamesButton","click RateUsButton","click LikeUsButton","click AlphaGamesButton","click DeerHunting","click DeadlySniper");
		string opened=output.ToString();
		// Five of the seven clicks open a page, each printed by the stubbed OpenURL as "Opening "
		// and its URL.
		Assert.Equal(5,Regex.Matches(opened,"Opening https://").Count);
		Assert.Contains("id=WolfHunterGames",opened);
		Assert.Contains("deadlysniper",opened);
	}

	[Fact]
	public void ProfileIsCreatedChosenFromTheListAndComesBackOnTheNextLaunch(){
		// Hunter is the profile that exists before any has been created.
		Assert.Equal("Hunter",Label("CurrentProfileTextBox"));
		Do("click ProfileButton","click AddProfileButton","type NameTextBox Alice","type CodeTextBox 7","type EmailTextBox alice@mail.example","click CreateProfileButton","click SelectProfileButton");
		Assert.Equal("Hunter",Get<dfTextbox>("ProfileButton1").Text);
		Assert.Equal("Alice",Get<dfTextbox>("ProfileButton2").Text);
		// With two profiles the third slot is empty, so clicking it keeps the selection panel
		// open.
		Do("click ProfileButton3");
		Assert.True(Visible("ProfileSelectionRemovalPanel"));
		Do("click ProfileButton2");
		Assert.Equal("Alice",Label("CurrentProfileTextBox"));
		Assert.True(Visible("ProfilePanel"));
		Do("key Escape","click PlayButton");
		Assert.Equal("Alice",GameStatus.CurrentProfile.GetData(ProfileData.Name));
		// Alice is still there after Launch, so the profile was written to the preferences file,
		// because Launch drops unsaved values.
		Launch();
		Do("click ProfileButton","click SelectProfileButton");
		Assert.Equal("Alice",Get<dfTextbox>("ProfileButton2").Text);
		Assert.Equal("alice@mail.example",ProfileManager.GetCurrentProfile("Alice").GetData(ProfileData.Email));
	}

	[Fact]
	public void CreatingProfilesDropsADuplicateNameAndRefusesASixth(){
		// The second "A" is dropped as a duplicate and "E" would be the sixth profile, so only
		// Hunter and A to D remain.
		foreach(string name in new[]{"A","A","B","C","D","E"}){
			CreateProfile(name);
		}
		Assert.Equal(5,ProfileManager.ProfileCount);
		Assert.Null(ProfileManager.GetCurrentProfile("E"));
		Assert.Equal(new[]{"Hunter","A","B","C","D"},ProfileManager.GetProfiles().Select(p=>p.GetData(0)));
	}

	[Fact]
	public void ProfileManagerStoresAllButSlotZeroAndDeletes(){
		CreateProfile("Alice");
		// Slot zero, the built-in Hunter, is never written to the preferences.
		Assert.Equal(string.Empty,PlayerPrefs.GetString("Profile0Data0"));
		// Clearing the list and adding Hunter by hand copies what a launch does before Deserialize
		// reads the stored slots back.
		ProfileManager.ClearProfileList();
		Profile hunter=new Profile();
		hunter.AddData("Hunter");
		ProfileManager.Add(hunter);
		ProfileManager.Deserialize();
		Profile alice=ProfileManager.GetCurrentProfile("Alice");
		Assert.Equal("7",alice.GetData(ProfileData.Code));
		Assert.Null(ProfileManager.GetCurrentProfile("Nobody"));
		ProfileManager.DeleteProfile(alice);
		Assert.Equal(1,ProfileManager.ProfileCount);
		Assert.False(ProfileManager.Contains("Alice"));
	}

	[Fact]
	public void SettingsShowApplySaveAndComeBackOnTheNextLaunch(){
		// A volume of 0.456 gives 45.6 percent, which the label shows as "45%", so the value is
		// cut down, not rounded.
		Do("click SettingButton","slide SensitivitySlider 0.5","slide VolumeSlider 0.456");
		Assert.Equal("0.5",Label("SensitivityLabel"));
		Assert.Equal("45%",Label("VolumePercentage"));
		Assert.Equal(0.456f,AudioListener.volume);
		Launch();
		Assert.Equal(0.5f,Get<dfSlider>("SensitivitySlider").Value);
		Assert.Equal(0.456f,Get<dfSlider>("VolumeSlider").Value);
		Play(1);
		// The saved sensitivity reaches the gun's controller once play starts.
		Assert.Equal(0.5f,Get<FPSController>("M24_Gun").sensitivityX);
	}

	[Fact]
	public void UnlockedLevelsAreEnabledAndAButtonSetsItsMission(){
		Unlock(2);
		// An unlocked button's sprite repeats its number, as in "Button33", while Button1 keeps
		// its plain sprite.
		Assert.Equal("Button1",Get<dfButton>("Button1").BackgroundSprite);
		Assert.Equal("Button33",Get<dfButton>("Button3").BackgroundSprite);
		Assert.True(Get<dfButton>("Button3").IsEnabled);
		// A locked level button only prints that it is disabled and leaves the level panel open.
		Do("click Button4");
		Assert.Contains("Button4 is disabled",output.ToString());
		Assert.True(Visible("LevelSelectionPanel"));
		Do("click Button3");
		// Button3 picks level index 2: a Kill mission with 9 wolves, 4 minutes and no required
		// headshots.
		Assert.Equal(2,GameStatus.CurrentLevelIndex);
		Assert.Equal(DifficultyState.Kill,GameStatus.CurrentDifficulty);
		Assert.Equal(1,GameStatus.HitCount);
		Assert.Equal(new float[]{9,4,0},new float[]{GameVariables.TotalWolves,GameVariables.TimeAllowed,GameVariables.RequiredHeadshots});
		Assert.True(Visible("MissionBriefPanel"));
	}

	[Fact]
	public void UnlockPassRunsOnceUpToTheTenthButton(){
		// With index 9 unlocked, half a second is long enough for the pass to reach Button10.
		Unlock(9);
		Do("wait 0.5");
		Assert.Equal("Button1010",Get<dfButton>("Button10").BackgroundSprite);
		Assert.Equal("Button22",Get<dfButton>("Button2").BackgroundSprite);
		Assert.Equal("Button1",Get<dfButton>("Button1").BackgroundSprite);
		Assert.True(Get<dfButton>("Button10").IsEnabled);
	}

	[Fact]
	public void BriefTellsTheMissionAndShootLoadsPlayAfterFiveToSevenSeconds(){
		Unlock(3);
		Do("click Button4");
		Assert.Contains("head",Label("HintLabel"));
		// Level 4's brief reads 7 wolves, 2 of them headshots, in 2 minutes.
		Assert.Equal("Kill 7 wolves.\nKill 2 of them with headshots.\nTime allowed: 2 minute(s).",Label("BriefLabel"));
		Do("click ShootButton");
		Assert.True(Visible("LoadingPanel"));
		// Together the two waits show that play loads after 4.9 seconds and by 7.1 seconds.
		Do("wait 4.9");
		Assert.Equal("MainMenu",Engine.LoadedScene);
		Do("wait 2.2");
		Assert.Equal("GamePlay",Engine.LoadedScene);
	}

	[Fact]
	public void PlayShowsTheHudAndEscapePausesAndResumes(){
		// All five wolves are in the scene even though level 1 only asks for two kills.
		Assert.Equal(5,Play(1).Count);
		Do("wait 1");
		Assert.Equal("2 : 58",Label("TimeAllowedLabel"));
		Assert.Equal("2",Label("TotalWolvesLabel"));
		Assert.Equal("0",Label("KilledLabel"));
		Do("key Escape","wait 10");
		Assert.True(Visible("hudPausePanel"));
		Assert.False(Visible("hudPanel"));
		// Pausing sets timeScale to 0, and the countdown does not move during the 10 seconds of
		// pause.
		Assert.Equal(0,Time.timeScale);
		Assert.Equal("2 : 58",Label("TimeAllowedLabel"));
		Do("key Escape");
		Assert.True(Visible("hudPanel"));
		Assert.Equal(1,Time.timeScale);
	}

	[Fact]
	public void CountdownShowsMinutesAndSecondsUnpadded(){
		// The extra frame covers the one Engine.Frame in Play, which leaves 125.7 seconds, shown
		// as "2 : 5": whole minutes, then whole seconds with no padding.
		Play(1,(125.7f+Engine.FrameSeconds)/60);
		Assert.Equal("2 : 5",Label("TimeAllowedLabel"));
	}

	[Fact]
	public void MouseAimsZZoomsTheCrosshairFindsHeadsAndFKillsWhileTheWolfAimedAtCharges(){
		List<GameObject> wolves=Play(1);
		Aim(Head(wolves[0]));
		// The crosshair texture is headshotDot over a head and dot over a body.
		Assert.Equal("headshotDot",GUI.drawn.Last().name);
		Aim(wolves[1].transform.position);
		Assert.Equal("dot",GUI.drawn.Last().name);
		Do("key Z","wait 1");
		Assert.True(Visible("scope"));
		// Z zooms the field of view from 60 to about 10 and drops the horizontal sensitivity to
		// 0.2; a second Z undoes both.
		Assert.InRange(Camera.main.fieldOfView,9,10.01f);
		Assert.Equal(0.2f,Get<FPSController>("M24_Gun").sensitivityX);
		Do("key Z","wait 1.1");
		Assert.True(Camera.main.fieldOfView>=60);
		Assert.Equal(1,Get<FPSController>("M24_Gun").sensitivityY);
		// On level 1 a single body shot kills.
		Fire(wolves[3].transform.position);
		Assert.True(Dead(wolves[3]));
		Assert.Equal(1,GameVariables.Killed);
		Assert.Equal(AIState.Idle,wolves[1].GetComponent<ArtificialInteligence>().CurrentState);
		Aim(wolves[1].transform.position);
		// A shot at another wolf sets the wolf under the aim charging.
		Fire(Head(wolves[2]),0.1f);
		Assert.Equal(AIState.RunToPlayer,wolves[1].GetComponent<ArtificialInteligence>().CurrentState);
	}

	[Fact]
	public void SeventhShotReloads(){
		Play(1);
		Do("mouse 0 30");
		// Six shots play the fire clip and the seventh plays the reload clip, so the gun holds six
		// rounds.
		for(int i=0;i<6;i++){
			Do("key F");
			Assert.Equal("fireClip",Get<Animation>("M24_Gun").clip.name);
			Do("wait 1");
		}
		Do("key F");
		Assert.Equal("reloadClip",Get<Animation>("M24_Gun").clip.name);
	}

	[Fact]
	public void OnATwoHitLevelAWolfDiesOnTheSecondBodyHit(){
		List<GameObject> wolves=Play(7);
		// On level 7 the first body hit only wounds.
		Fire(wolves[0].transform.position,0.9f);
		Assert.False(Dead(wolves[0]));
		Fire(wolves[0].transform.position);
		Assert.True(Dead(wolves[0]));
		Assert.Equal(1,GameVariables.Killed);
	}

	[Fact]
	public void HeadHitSendsTheFollowBulletThenKillsAndCountsAHeadshot(){
		List<GameObject> wolves=Play(4);
		// A head hit spawns the follow bullet and slows time to 0.1 or less; after 12 seconds the
		// kill counts as a headshot and normal speed is back.
		Fire(Head(wolves[0]),0.1f);
		Assert.NotNull(GameObject.Find("SniperBullet(Clone)"));
		Assert.True(Time.timeScale<=0.1f);
		Do("wait 12");
		Assert.True(Dead(wolves[0]));
		Assert.Equal(1,GameVariables.HeadshotKilled);
		Assert.Equal(1,GameVariables.Killed);
		Assert.Equal(1,Time.timeScale);
	}

	[Fact]
	public void ADeadWolfIsNoTargetForShotsOrTheCrosshair(){
		List<GameObject> wolves=Play(4);
		// Level 4 takes two body hits; after the kill the crosshair no longer marks the head, and
		// a head shot adds no kill.
		Fire(wolves[0].transform.position);
		Fire(wolves[0].transform.position);
		Aim(Head(wolves[0]));
		Assert.Equal("dot",GUI.drawn.Last().name);
		Fire(Head(wolves[0]),12);
		Assert.Equal(1,GameVariables.Killed);
		Assert.Equal(0,GameVariables.HeadshotKilled);
	}

	[Fact]
	public void OTogglesSlowMotionEasingToHalfSpeedWhileTheBarDrainsAndRefills(){
		Play(1);
		// O eases timeScale to 0.5 over five seconds and the background sound's pitch follows it,
		// while the bar drains and then refills once speed is normal again.
		Do("key O","wait 5");
		Assert.InRange(Time.timeScale,0.49f,0.501f);
		Assert.Equal(Time.timeScale,Get<AudioSource>("BackgroundSound").pitch);
		float drained=Get<dfProgressBar>("SlowMotionBar").Value;
		Assert.True(drained<1);
		Assert.True(Visible("SlowMotionBar"));
		Do("key O","wait 3");
		Assert.Equal(1,Time.timeScale);
		Assert.Equal(1,Get<AudioSource>("BackgroundSound").pitch);
		Assert.True(Get<dfProgressBar>("SlowMotionBar").Value>drained);
		// Switching on and off again within four seconds still ends at full speed.
		Do("key O","wait 1","key O","wait 3");
		Assert.Equal(1,Time.timeScale);
	}

	[Fact]
	public void ChargingWolfBitesBacksOffComesAgainAndKillsTheHunter(){
		List<GameObject> wolves=Play(1);
		dfProgressBar health=Get<dfProgressBar>("HealthBar");
		// A wolf 10 units away charges: the first bite leaves 94 to 95 health and it backs off,
		// and the second leaves 88 to 90.
		wolves[0].transform.position=new Vector3(0,0,10);
		wolves[0].SendMessage("RunToPlayer");
		Do("wait 2");
		Assert.InRange(health.Value,94,95);
		Assert.Equal(AIState.BackOff,wolves[0].GetComponent<ArtificialInteligence>().CurrentState);
		Do("wait 2.5");
		Assert.InRange(health.Value,88,90);
		// At 45 health the heartbeat plays with the bar still white; at 35 the bar is red; at 1
		// the hunter dies and the mission fails.
		health.Value=45;
		Do("wait 0.1");
		Assert.True(Get<AudioSource>("HeartBeat").isPlaying);
		Assert.True(Get<dfTweenVector2>("HeartImage").IsPlaying);
		Assert.Equal(Color.white,health.Color);
		health.Value=35;
		Do("wait 0.1");
		Assert.Equal(Color.red,health.Color);
		health.Value=1;
		Do("wait 3");
		Assert.True(Get<AudioSource>("Death").isPlaying);
		Assert.Equal("Mission Failed",GameStatus.GameOverStatus);
		Assert.True(Visible("MissionFailedLabel"));
	}

	[Fact]
	public void PassingFadesTheLabelShowsTheGameOverPanelAndUnlocksTheNextLevel(){
		List<GameObject> wolves=Play(1);
		// Level 1 needs two kills, so the mission passes at once, but the game over panel only
		// shows 17 seconds later.
		Fire(wolves[0].transform.position);
		Fire(wolves[1].transform.position);
		Assert.Equal("Mission Accomplished",GameStatus.GameOverStatus);
		Assert.True(Visible("MissionAccompLabel"));
		Assert.False(Visible("GameOverPanel"));
		Do("wait 17");
		Assert.True(Visible("GameOverPanel"));
		Assert.True(Visible("NextButton"));
		Assert.InRange(GameVariables.TimeUsed,1,3);
		// The score is 180 allowed seconds divided by the seconds used, times 500; for 2 seconds
		// used that is 45000.
		Assert.Equal(new[]{"Mission Accomplished","Hunter","2","2","3 Minute(s)","0 Minute(s) "+(int)GameVariables.TimeUsed+" Second(s)",((int)(180/GameVariables.TimeUsed*500)).ToString()},new[]{"GameOverLabel","nameLabel","totalWolves","killed","totalTimeAllowed","timeUsed","highScore"}.Select(Label));
		Assert.Equal(2,Regex.Matches(output.ToString(),"Ads: banner shown").Count);
		Assert.Equal(1,PlayerPrefs.GetInt("UnlockedLevelIndex"));
		Do("click NextButton","show","wait 0.1");
		Assert.True(Visible("LevelSelectionPanel"));
		Assert.True(Get<dfButton>("Button2").IsEnabled);
		Assert.Equal("Button22",Get<dfButton>("Button2").BackgroundSprite);
	}

	[Fact]
	public void OnlyTheNewestLevelUnlocksTheNextAndPastTheTenthTheIndexWraps(){
		// Each row holds the level played, the unlocked index and the expected stored index:
		// passing index 9 as the newest wraps to 0, and replaying index 0 with 3 unlocked keeps 3.
		foreach(int[] levels in new int[][]{new[]{9,9,0},new[]{0,3,3}}){
			List<GameObject> wolves=Play(1);
			GameStatus.CurrentLevelIndex=levels[0];
			GameStatus.UnlockedLevelIndex=levels[1];
			Fire(wolves[0].transform.position);
			Fire(wolves[1].transform.position);
			Do("wait 17");
			Assert.Equal(levels[2],PlayerPrefs.GetInt("UnlockedLevelIndex"));
		}
	}

	[Fact]
	public void TimeOutFailsAndTheMenuAndReplayButtonsReturn(){
		// One sixtieth of a minute is one second, so 1.1 seconds of waiting runs out the time.
		Play(1,1f/60);
		Do("wait 1.1");
		Assert.Equal("Mission Failed",GameStatus.GameOverStatus);
		Do("wait 17");
		Assert.True(Visible("GameOverPanel"));
		Assert.False(Visible("NextButton"));
		Do("click ReplayButton","wait 0.1");
		Assert.True(Visible("LevelSelectionPanel"));
		Play(1,1f/60);
		// 18.1 seconds covers the one-second timeout, the 17-second panel delay and a little more.
		Do("wait 18.1","click MenuButton","show","wait 0.1");
		Assert.Equal("MainMenu",Engine.LoadedScene);
		Assert.True(Visible("MainMenuPanel"));
	}

	[Fact]
	public void OnAHeadshotLevelBodyKillsFailOnceTooFewWolvesAreLeftForTheHeadshots(){
		List<GameObject> wolves=Play(6);
		// On level 6 one body kill already fails the mission.
		Fire(wolves[0].transform.position);
		Assert.Equal(1,GameVariables.Killed);
		Assert.Equal("Mission Failed",GameStatus.GameOverStatus);
	}

	[Fact]
	public void OnTheSlowMotionLevelABodyShotWithoutSlowMotionFails(){
		List<GameObject> wolves=Play(9);
		// On level 9 a body kill counts only while slow motion is on.
		Do("key O","wait 1");
		Fire(wolves[0].transform.position);
		Fire(wolves[0].transform.position);
		Assert.True(Dead(wolves[0]));
		Assert.Equal(1,GameVariables.Killed);
		Assert.Equal(string.Empty,GameStatus.GameOverStatus);
		Do("key O","wait 1");
		Fire(wolves[1].transform.position);
		Assert.Equal("Mission Failed",GameStatus.GameOverStatus);
	}

	[Fact]
	public void MenuWolfIdlesHowlsAndWalksAndInPlayHowlsThenChargesAsThePlayerNears(){
		Wolf wolf=Get<Wolf>("Wolf");
		Vector3 start=wolf.transform.position;
		Assert.Equal("idleLookAroundClip",wolf.animation.clip.name);
		// Runs up to 25 seconds of frames at 60 a second until the menu wolf starts its howl.
		for(int i=0;i<25*60 && wolf.animation.clip.name!="howlClip";i++) Engine.Frame();
		Assert.Equal("howlAudio",wolf.audio.clip.name);
		Assert.True(wolf.audio.isPlaying);
		Do("wait 3.1");
		Assert.Equal("walkClip",wolf.animation.clip.name);
		Do("wait 3");
		Assert.True(Vector3.Distance(start,wolf.transform.position)>1);
		// Log output now goes to the buffer, so any exception the wolf logs fails the last assert.
		Console.SetError(output);
		// A bare wolf with only three clips and a player set must still howl at 30 units and run
		// at 10.
		Wolf hunting=new GameObject("PlayWolf").AddComponent<Wolf>();
		hunting.gameObject.AddComponent<Animation>();
		hunting.idleNormalClip=wolf.idleNormalClip;
		hunting.howlClip=wolf.howlClip;
		hunting.runClip=wolf.runClip;
		hunting.Player=GameObject.Find("UI Camera");
		hunting.Player.transform.position=new Vector3(0,0,30);
		Do("wait 0.1");
		Assert.Equal("howlClip",hunting.animation.clip.name);
		hunting.Player.transform.position=new Vector3(0,0,10);
		Do("wait 1");
		Assert.Equal("runClip",hunting.animation.clip.name);
		Assert.InRange(hunting.transform.position.z,7f,9f);
		Assert.DoesNotContain("Exception",output.ToString());
	}

	[Fact]
	public void MenuTweensPlayAndTweensInterpolateEachComponentTheShortWay(){
		Do("click GamesButton","click AlphaGamesButton","wait 0.5");
		foreach(string tween in new[]{"playTween","min","DeerHuntingTween","DeadlySniperTween"}){
			Assert.True(Get<dfTweenVector2>(tween).IsPlaying);
			Assert.InRange(Get<dfTweenVector2>(tween).Value.y,0.5f,0.6f);
		}
		// Halfway from 10 to 350 degrees is 0, not 180, so rotations take the short way; adding 1,
		// wrapping and taking 1 off makes an angle just under 360 read as a small negative,
		// checked to three decimals.
		Assert.Equal(0,Mathf.Repeat(new dfTweenRotation().evaluate(Quaternion.Euler(0,10,0),Quaternion.Euler(0,350,0),0.5f).eulerAngles.y+1,360)-1,3);
		// At a quarter of the way from (0,10,-4) to (2,20,4), each part moves a quarter: 0.5, 12.5
		// and -2.
		Assert.Equal(new Vector3(0.5f,12.5f,-2),new dfTweenVector3().evaluate(new Vector3(0,10,-4),new Vector3(2,20,4),0.25f));
		Assert.Equal(new Vector4(1,2,3,4),new dfTweenVector4().evaluate(new Vector4(0,0,0,0),new Vector4(2,4,6,8),0.5f));
	}

	[Fact]
	public void PlayStartShowsAdsAndLogsTheScreen(){
		Play(1);
		// Starting play logs the main menu screen and shows both the banner and the interstitial
		// ad.
		Assert.Contains("Analytics: screen \"Main Menu\" logged",output.ToString());
		Assert.Contains("Ads: banner shown",output.ToString());
		Assert.Contains("Ads: interstitial shown",output.ToString());
	}
}
