using UnityEngine;

/// <summary>
/// The state shared by both scenes: the screen showing, the level played and how it ends.
/// </summary>
public static class GameStatus {
	public static string CurrentScreen;
	public static bool GameStarted;
	public static bool GamePaused;
	public static string GameOverStatus;
	public static DifficultyState CurrentDifficulty;
	public static int CurrentLevelIndex;
	public static int UnlockedLevelIndex;
	public static int HitCount=1;
	public static bool LevelsToUnlock;
	public static Profile CurrentProfile;

	public static void Pause(){
		GamePaused=true;
		Time.timeScale=0;
	}

	public static void Resume(){
		GamePaused=false;
		Time.timeScale=1;
	}

	public static void UpdateVolume(float volume){
		AudioListener.volume=volume;
	}

	public static void UpdateSensitivity(float sensitivity){
		GameObject player=GameObject.FindWithTag("Player");
		if(player!=null){
			FPSController controller=player.GetComponent<FPSController>();
			controller.sensitivityX=sensitivity;
			controller.sensitivityY=sensitivity;
		}
	}

	// The engine slows the picture but not the sound, so every sound follows the time scale.
	public static void SlowMotionAll(){
		SetPitchAll(Time.timeScale);
	}

	public static void ReleaseSlowMotionAll(){
		SetPitchAll(1);
	}

	private static void SetPitchAll(float pitch){
		foreach(AudioSource source in Object.FindObjectsOfType<AudioSource>()){
			source.pitch=pitch;
		}
	}
}
