/*
 * Stores player profiles as ordered string lists and keeps them in PlayerPrefs. Profile holds
 * values by position, read either by int or by ProfileData cast to int. ProfileManager keeps one
 * static list shared across scenes, where index 0 is the default profile and names are matched at
 * position 0. Serialize writes a profile count and keys shaped like "Profile2Data1", and
 * Deserialize reads the same keys back; both start from index 1, so the default profile is neither
 * written nor read. Volume and sensitivity are stored under separate keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProfileKeys{
	public const string Saved="Saved";
	public const string ProfileCount="ProfileCount";
	public const string DataCount="DataCount";
}

public class Profile : MonoBehaviour {
	private List<string> dataList;

	public Profile(){
		this.dataList=new List<string>();
	}

	public int DataCount{
		get{
			return this.dataList.Count;	
		}
	}
	
	public void AddData(string value){
		this.dataList.Add(value);
	}
	
	/// <summary>
	/// Positions past DataCount throw, as List indexing does.
	/// </summary>
	public string GetData(int index){
		return this.dataList[index];
	}
	
	/// <summary>
	/// Depends on ProfileData values matching the order in which AddData was called.
	/// </summary>
	public string GetData(ProfileData data){
		return this.dataList[(int)data];
	}
	
	public void SetData(ProfileData data,string value){
		this.dataList[(int)data]=value;
	}

	public void ClearDataList(){
		this.dataList.Clear();
	}
}

public static class ProfileManager{
	/// <summary>
	/// Static, so the list lasts for the life of the app rather than one scene.
	/// </summary>
	private static List<Profile> ProfileList=new List<Profile>();
	
	public static int ProfileCount{
		get{
			return ProfileList.Count;	
		}
	}
	public static void Add(Profile profile){
		ProfileList.Add(profile);
	}
	
	public static void ClearProfileList(){
		ProfileList.Clear();	
	}
	
	public static void Serialize(){
		int numProfiles=ProfileList.Count;
		PlayerPrefs.SetInt(ProfileKeys.ProfileCount,numProfiles);
		for(int i=1;i<numProfiles;i++){
			int numData=ProfileList[i].DataCount;
			PlayerPrefs.SetInt(ProfileKeys.DataCount,numData);
			for(int j=0;j<numData;j++){
				string key="Profile"+i.ToString()+"Data"+j.ToString();
				string value=ProfileList[i].GetData(j);
				PlayerPrefs.SetString(key,value);
			}
		}
	}
	
	/// <summary>
	/// Stores the flag and then flushes all pending PlayerPrefs writes to disk.
	/// </summary>
	public static void Save(int value){
		PlayerPrefs.SetInt(ProfileKeys.Saved,value);
		PlayerPrefs.Save();
	}

	public static int GetSaveStatus(){
		return PlayerPrefs.GetInt(ProfileKeys.Saved);
	}
	
	
	public static void Deserialize(){
		// A missing key reads as 0, so the loop body never runs before anything has been saved.
		int numProfiles=PlayerPrefs.GetInt(ProfileKeys.ProfileCount);
		for(int i=1;i<numProfiles;i++){
			Profile profile=new Profile();
			int numData=PlayerPrefs.GetInt(ProfileKeys.DataCount);
			for(int j=0;j<numData;j++){
				string key="Profile"+i.ToString()+"Data"+j.ToString();
				string value=PlayerPrefs.GetString(key);
				profile.AddData(value);
			}
			ProfileList.Add(profile);
		}
	}
	
	public static void DeleteAllProfiles(){
		// Removes every PlayerPrefs key, settings and unlocked level included, and leaves the
		// in-memory list unchanged.
		PlayerPrefs.DeleteAll();	
	}
	
	public static Profile GetDefaultProfile(){
		// Throws on an empty list.
		return ProfileList[0];
	}
	
	public static Profile[] GetProfiles(){
		// Returns a new array, so changes to it leave the stored list untouched.
		return ProfileList.ToArray();
	}
	
	public static Profile GetCurrentProfile(string name){
		// Returns the first profile with a matching name, or null when none matches.
		for(int i=0;i<ProfileList.Count;i++){
			Profile profile=ProfileList[i];
			if(profile.GetData(0)==name){
				return profile;
			}
		}
		return null;
	}

	public static void SaveSettings(){
		PlayerPrefs.SetFloat("Volume",GameVariables.Volume);
		PlayerPrefs.SetFloat("Sensitivity",GameVariables.Sensitivity);
		PlayerPrefs.Save();
	}
	
	public static void LoadSettings(){
		// Missing keys read as 0.
		GameVariables.Volume=PlayerPrefs.GetFloat("Volume");
		GameVariables.Sensitivity=PlayerPrefs.GetFloat("Sensitivity");
	}
	
	public static void DeleteProfile(Profile profile){
		// A profile not in the list gives index -1, and RemoveAt then throws.
		int index=ProfileList.IndexOf(profile);
		ProfileList.RemoveAt(index);
	}

	public static bool Contains(string name){
		for(int i=0;i<ProfileList.Count;i++){
			Profile profile=ProfileList[i];
			string profileName=profile.GetData(0);
			// Exact, case-sensitive comparison against each profile's position-0 value.
			if(name==profileName){
				return true;
			}
		}
		return false;
	}
}
