/*
 * Holds the current level's mission counters and the player's volume and sensitivity, and builds
 * the hint and brief texts from them.
 */
using System.Collections.Generic;

/// <summary>
/// The mission of the chosen level and the player's settings. TimeAllowed is in minutes, TimeUsed
/// in seconds.
/// </summary>
public static class GameVariables {
	public static int TotalWolves;
	public static int Killed;
	public static int HeadshotKilled;
	public static int RequiredHeadshots;
	public static float TimeAllowed;
	public static float TimeUsed;
	public static float Volume=1;
	public static float Sensitivity=1;
	/// <summary>
	/// UpdateBriefList fills this list and GetBrief joins it, so calling UpdateBriefList after
	/// SetGamePlayVariables is what makes the brief match the new values.
	/// </summary>
	private static List<string> BriefList=new List<string>();

	/// <summary>
	/// Clears only the mission counters; Volume and Sensitivity keep their values.
	/// </summary>
	public static void ResetGamePlayVariables(){
		TotalWolves=0;
		Killed=0;
		HeadshotKilled=0;
		RequiredHeadshots=0;
		TimeAllowed=0;
		TimeUsed=0;
	}

	public static void SetGamePlayVariables(int totalWolves,float timeAllowed,int requiredHeadshots){
		TotalWolves=totalWolves;
		TimeAllowed=timeAllowed;
		RequiredHeadshots=requiredHeadshots;
	}

	public static string GetHint(){
		if(GameStatus.CurrentDifficulty==DifficultyState.Headshot){
			return "Hint: aim for the head, a head hit kills at once.";
		}
		if(GameStatus.CurrentDifficulty==DifficultyState.SlowMotion){
			return "Hint: press O for slow motion before every shot, a shot without it fails the mission.";
		}
		// With HitCount 3, this reads "a wolf falls after 3 body hit(s)."
		return "Hint: a wolf falls after "+GameStatus.HitCount+" body hit(s).";
	}

	public static void UpdateBriefList(){
		BriefList.Clear();
		BriefList.Add("Kill "+TotalWolves+" wolves.");
		if(RequiredHeadshots>0){
			BriefList.Add("Kill "+RequiredHeadshots+" of them with headshots.");
		}
		// The minutes are printed as they are stored, so 1.5 prints as "1.5 minute(s)".
		BriefList.Add("Time allowed: "+TimeAllowed+" minute(s).");
	}

	public static string GetBrief(){
		return string.Join("\n",BriefList);
	}
}
