/*
 * Drives the main menu scene's panel navigation: each step hides one dfPanel, shows another and
 * records the shown panel's name in GameStatus.CurrentScreen, which Update reads to decide where
 * Escape leads. Start seeds a default profile when ProfileManager is empty and gathers the five
 * profile text boxes into a list. OnClick dispatches on the clicked control's name to switch
 * panels, create profiles, list them for selection, open external pages or quit. Profile values
 * are read by position, with position 0 holding the name.
 */
using UnityEngine;
using System;
using System.Threading;
using System.Collections.Generic;

public class MainMenuSceneButtonClickScript : MonoBehaviour {
	
	public dfPanel MainMenuPanel;
	public dfPanel LevelSelectionPanel;
	public dfPanel MissioBriefPanel;
	public dfPanel LoadingPanel;
	public dfPanel ProfilePanel;
	public dfPanel ProfileCreationPanel;
	public dfPanel ProfileSelectionRemovalPanel;
	public dfPanel SettingPanel;
	public dfPanel ExitPanel;
	public dfPanel ExtraPanel;
	public dfPanel OurGamesPanel;
	
	public dfTextbox NameTextBox;
	public dfTextbox CodeTextBox;
	public dfTextbox EmailTextBox;
	public dfRichTextLabel CurrentProfileTextBox;
	public dfTextbox ProfileButton1;
	public dfTextbox ProfileButton2;
	public dfTextbox ProfileButton3;
	public dfTextbox ProfileButton4;
	public dfTextbox ProfileButton5;

	/// <summary>
	/// The five boxes in on-screen order; box i shows the name of profile i when the selection
	/// panel opens, and a click on a listed box can pick that profile.
	/// </summary>
	private List<dfTextbox> ProfileTextList=new List<dfTextbox>();

	// Use this for initialization
	void Start () {
		// The default profile is added before Deserialize so it sits at index 0, which
		// GetDefaultProfile returns; Deserialize reads stored entries from index 1 on, so they
		// follow it.
		if(ProfileManager.ProfileCount<=0){
			Profile defaultProfile=new Profile();
			// Values go in the same order as a created profile: name, code, email, then "0".
			defaultProfile.AddData("Hunter");
			defaultProfile.AddData(string.Empty);
			defaultProfile.AddData("contact@mail.example");
			defaultProfile.AddData("0");
			ProfileManager.Add(defaultProfile);
			ProfileManager.Deserialize();
		}
		// Fills the list only while it is empty, so the boxes are never added twice.
		if(ProfileTextList.Count==0){
			ProfileTextList.Add(ProfileButton1);
			ProfileTextList.Add(ProfileButton2);
			ProfileTextList.Add(ProfileButton3);
			ProfileTextList.Add(ProfileButton4);
			ProfileTextList.Add(ProfileButton5);

			// Shows the current profile's name when one is set, otherwise the default profile's
			// position-0 value, which is its name.
			if(GameStatus.CurrentProfile!=null){
				CurrentProfileTextBox.Text=GameStatus.CurrentProfile.GetData(ProfileData.Name);
			}else if(CurrentProfileTextBox!=null){
				CurrentProfileTextBox.Text=ProfileManager.GetDefaultProfile().GetData(0);
			}
		}	
	}
	
	// Escape goes back one panel; on the main menu it opens the exit dialog.
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			string screen=GameStatus.CurrentScreen;
			// Each screen maps to its parent panel. The strings must equal the GameObject names
			// that ShowPanel stores or the literals OnClick stores. A screen not listed here, such
			// as LoadingPanel, leaves Escape with no effect.
			if(screen=="MainMenuPanel") ShowPanel(MainMenuPanel,ExitPanel);
			else if(screen=="ExitPanel") ShowPanel(ExitPanel,MainMenuPanel);
			else if(screen=="LevelSelectionPanel") ShowPanel(LevelSelectionPanel,MainMenuPanel);
			else if(screen=="ProfilePanel") ShowPanel(ProfilePanel,MainMenuPanel);
			else if(screen=="SettingPanel") ShowPanel(SettingPanel,MainMenuPanel);
			else if(screen=="ExtraPanel") ShowPanel(ExtraPanel,MainMenuPanel);
			else if(screen=="ProfileCreationPanel") ShowPanel(ProfileCreationPanel,ProfilePanel);
			else if(screen=="ProfileSelectionRemovalPanel") ShowPanel(ProfileSelectionRemovalPanel,ProfilePanel);
			else if(screen=="OurGamesPanel") ShowPanel(OurGamesPanel,ExtraPanel);
			else if(screen=="MissionBriefPanel") ShowPanel(MissioBriefPanel,LevelSelectionPanel);
		}
	}

	/// <summary>
	/// Stores the target's GameObject name, so a panel object's name is what Update compares
	/// against later.
	/// </summary>
	private void ShowPanel(dfPanel from,dfPanel to){
		from.IsVisible=false;
		to.IsVisible=true;
		GameStatus.CurrentScreen=to.name;
	}
	
	private void OnClick(dfControl sender,dfMouseEventArgs e){
		// The click sound plays for every click, before any dispatch.
		GameObject.Find("UI Camera").GetComponent<AudioSource>().Play();
		// These checks are separate ifs rather than else-if, so every click is tested against each
		// name and the profile-box check further down.
		if(sender.name=="PlayButton"){
			MainMenuPanel.IsVisible=false;
			LevelSelectionPanel.IsVisible=true;
			GameStatus.CurrentScreen="LevelSelectionPanel";
		}
		if(sender.name=="ProfileButton"){
			MainMenuPanel.IsVisible=false;
			ProfilePanel.IsVisible=true;
			GameStatus.CurrentScreen="ProfilePanel";
		}
		if(sender.name=="SettingButton"){
			MainMenuPanel.IsVisible=false;
			SettingPanel.IsVisible=true;
			GameStatus.CurrentScreen="SettingPanel";
		}
		if(sender.name=="GamesButton"){
			MainMenuPanel.IsVisible=false;
			ExtraPanel.IsVisible=true;
			GameStatus.CurrentScreen="ExtraPanel";
		}
		if(sender.name=="AddProfileButton"){
			// Clears the form so each new profile starts from blank fields.
			NameTextBox.Text=string.Empty;
			CodeTextBox.Text=string.Empty;
			EmailTextBox.Text=string.Empty;
			ProfilePanel.IsVisible=false;
			ProfileCreationPanel.IsVisible=true;
			GameStatus.CurrentScreen="ProfileCreationPanel";
		}
		if(sender.name=="CreateProfileButton"){
			try{
				// Any exception from building or sending the mail is caught and ignored, so the
				// profile steps below run either way.
				Email.CreateMessage("mailer-account",new string[]{"contact@mail.example"},EmailTextBox.Text,"Wild Wolf Shooting "+NameTextBox.Text+"\n\nBody");
				Email.Send("mailer-account","<MAIL_PASSWORD>");
				
			}catch(Exception){
			}
			string name=NameTextBox.Text;
			string code=CodeTextBox.Text;
			string email=EmailTextBox.Text;
			// Caps the list at five profiles, one per text box. Example: with five stored, the new
			// profile is dropped. A name already present is not added again, yet the save and the
			// return to ProfilePanel still happen.
			if(ProfileManager.ProfileCount<5){
				Profile profile=new Profile();
				profile.AddData(name);
				profile.AddData(code);
				profile.AddData(email);
				profile.AddData("0");
				if(!ProfileManager.Contains(NameTextBox.Text)){
					ProfileManager.Add(profile);
				}
			}
			// Serialize writes the entries to PlayerPrefs before Save sets the Saved flag and
			// flushes, so the flush includes the new data.
			ProfileManager.Serialize();
			ProfileManager.Save(1);
			ProfileCreationPanel.IsVisible=false;
			ProfilePanel.IsVisible=true;
			GameStatus.CurrentScreen="ProfilePanel";
		}
		if(sender.name=="SelectProfileButton"){
			Profile profile0=ProfileManager.GetDefaultProfile();
			// Box 0 shows the default profile, and the loop fills boxes 1 onward from the later
			// profiles. Example: with three profiles, boxes 0 to 2 are set and boxes 3 and 4 keep
			// their earlier text.
			ProfileTextList[0].Text=profile0.GetData(0);
			Profile[] profiles=ProfileManager.GetProfiles();
			for(int i=1;i<profiles.Length;i++){
				Profile profile=profiles[i];
				ProfileTextList[i].Text=profile.GetData(0);
			}
			ProfilePanel.IsVisible=false;
			ProfileSelectionRemovalPanel.IsVisible=true;
			GameStatus.CurrentScreen="ProfileSelectionRemovalPanel";
		}
		if(sender.name=="AlphaGamesButton"){
			ExtraPanel.IsVisible=false;
			OurGamesPanel.IsVisible=true;
			GameStatus.CurrentScreen="OurGamesPanel";
		}
		if(sender.name=="MoreGamesButton"){
			// These three buttons only open external pages and leave the panels unchanged.
			Application.OpenURL("https://store.example/apps/developer?id=WolfHunterGames&hl=en");
		}
		if(sender.name=="RateUsButton"){
			Application.OpenURL("https://store.example/apps/details?id=com.example.wolfhunter&hl=en");
		}
		if(sender.name=="LikeUsButton"){
			Application.OpenURL("https://social.example/wolfhunter?ref=hl");
		}
		if(sender.name=="NoButton"){
			ExitPanel.IsVisible=false;
			MainMenuPanel.IsVisible=true;
			GameStatus.CurrentScreen="MainMenuPanel";
		}
		
		if(sender.name=="YesButton"){
			// Blocks the main thread for 500 ms, freezing the frame, before quitting.
			Thread.Sleep(500);
			Application.Quit();
		}
		// A listed profile's name becomes the current profile.
		dfTextbox profileBox=sender as dfTextbox;
		// sender as dfTextbox gives null for buttons. A match needs a listed box whose text is
		// also a stored profile name. Only the label text changes here.
		if(ProfileTextList.Contains(profileBox) && ProfileManager.Contains(profileBox.Text)){
			CurrentProfileTextBox.Text=profileBox.Text;
			ProfileSelectionRemovalPanel.IsVisible=false;
			ProfilePanel.IsVisible=true;
			GameStatus.CurrentScreen="ProfilePanel";
		}
		// LoadingPanel has no Escape entry in Update, so Escape does nothing once this runs.
		if(sender.name=="ShootButton"){
			MissioBriefPanel.IsVisible=false;
			LoadingPanel.IsVisible=true;
			GameStatus.CurrentScreen="LoadingPanel";
		}
	}
	
}
