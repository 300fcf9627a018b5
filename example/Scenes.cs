/*
 * Builds the menu and gameplay scenes in code for Engine.Load, which clears the object list and
 * then calls the builder registered under the scene's name. Obj puts every new object into the
 * loaded scene. Prefab also records it by name and later removes it from the scene. Add wires a
 * component's public fields by name, looking first in the scene and then among the prefabs. Each
 * builder therefore creates all objects first and adds the wired scripts last; an Add placed
 * before the objects it names leaves those fields unset.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The two scenes, built in code as the engine would load them: the objects, their components and
/// the public fields wired. Art is blank; clips only have a length.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Maps a name to its prefab object so that Add can reach prefabs that are no longer in the
	/// scene. Only GamePlay clears it, so entries from an earlier gameplay load are still here
	/// while MainMenu is rebuilt.
	/// </summary>
	private static Dictionary<string,GameObject> prefabs=new Dictionary<string,GameObject>();
	// Clip lengths in seconds; any other clip lasts one second.
	private static Dictionary<string,float> lengths=new Dictionary<string,float>{
		{"click",0.2f},{"background",120f},{"fireClip",0.4f},{"fireAudio",0.8f},{"slowMotionFireAudio",0.8f},
		{"reloadClip",2f},{"reloadAudio",1.5f},{"howlClip",3f},{"howlAudio",3f},{"deathClip",1.5f},{"dieAudioClip",2f}
	};

	/// <summary>
	/// Must run before the first Engine.Load, which looks each name up in its registered builders.
	/// </summary>
	public static void Register(){
		Engine.Register("MainMenu",MainMenu);
		Engine.Register("GamePlay",GamePlay);
	}

	private static void MainMenu(){
		Sound("UI Camera","click");
		// UI Root is a plain object with no dfControl, so Describe's indentation stops below it.
		GameObject root=Obj("UI Root",null);
		Control<dfRichTextLabel>("CurrentProfileTextBox",root,true);
		GameObject main=Panel("MainMenuPanel",root,true,"PlayButton","ProfileButton","SettingButton","GamesButton");
		Tween(Obj("playTween",main));
		Tween(Obj("logoTween",main));
		GameObject levels=Panel("LevelSelectionPanel",root,false);
		// Ten level buttons, each showing a sprite named after itself. Only Button1 starts
		// enabled, so Usable refuses the other nine.
		for(int i=1;i<=10;i++){
			dfButton button=Control<dfButton>("Button"+i,levels,true);
			button.BackgroundSprite="Button"+i;
			button.IsEnabled=i==1;
		}
		GameObject brief=Panel("MissionBriefPanel",root,false);
		Control<dfRichTextLabel>("HintLabel",brief,true);
		Control<dfRichTextLabel>("BriefLabel",brief,true);
		Control<dfButton>("ShootButton",brief,true);
		Tween(Obj("min",brief));
		GameObject loading=Panel("LoadingPanel",root,false);
		Control<dfTextureSprite>("loadingTexture",loading,true);
		Panel("ProfilePanel",root,false,"AddProfileButton","SelectProfileButton");
		GameObject creation=Panel("ProfileCreationPanel",root,false);
		Control<dfTextbox>("NameTextBox",creation,true);
		Control<dfTextbox>("CodeTextBox",creation,true);
		Control<dfTextbox>("EmailTextBox",creation,true);
		Control<dfButton>("CreateProfileButton",creation,true);
		GameObject selection=Panel("ProfileSelectionRemovalPanel",root,false);
		// The five profile slots are textboxes, although their names say button.
		for(int i=1;i<=5;i++){
			Control<dfTextbox>("ProfileButton"+i,selection,true);
		}
		GameObject setting=Panel("SettingPanel",root,false);
		dfSlider sensitivity=Control<dfSlider>("SensitivitySlider",setting,true);
		Control<dfRichTextLabel>("SensitivityLabel",setting,true);
		dfSlider volume=Control<dfSlider>("VolumeSlider",setting,true);
		Control<dfRichTextLabel>("VolumePercentage",setting,true);
		Panel("ExitPanel",root,false,"YesButton","NoButton");
		Panel("ExtraPanel",root,false,"AlphaGamesButton","MoreGamesButton","RateUsButton","LikeUsButton");
		GameObject games=Panel("OurGamesPanel",root,false,"DeerHunting","DeadlySniper");
		Tween(Obj("DeerHuntingTween",games));
		Tween(Obj("DeadlySniperTween",games));
		GameObject wolf=Obj("Wolf",null);
		wolf.transform.position=new Vector3(0,0,20);
		wolf.AddComponent<Animation>();
		wolf.AddComponent<AudioSource>();
		Wolf wolfScript=Add<Wolf>(wolf);
		wolfScript.IsMainMenu=true;
		// Twenty-two look points at random x from -40 to 40 and z from 5 to 60, so each run places
		// them differently.
		for(int i=0;i<22;i++){
			GameObject point=Obj("LookAtPoint"+i,null);
			point.transform.position=new Vector3(Random.Range(-40f,40f),0,Random.Range(5f,60f));
			wolfScript.LookAtPointList.Add(point);
		}
		// The rename pair wires the field MissioBriefPanel to the object MissionBriefPanel,
		// because the field name matches no object. From here on every object exists, so each
		// GameObject.Find inside Add can succeed.
		Add<MainMenuSceneButtonClickScript>(root,"MissioBriefPanel=MissionBriefPanel");
		Add<MainMenuPanelEvents>(main);
		Add<LevelSelectionButtonClickEvents>(levels,"CurrentProfileName=CurrentProfileTextBox");
		Add<MissionBriefPanelEvents>(brief);
		Add<LoadingPanelEvents>(loading);
		Add<SettingPanelEvents>(setting);
		Add<SensitivitySliderEvents>(sensitivity.gameObject);
		Add<VolumeSliderEvents>(volume.gameObject);
		Add<OurGamesPanelEvents>(games);
		Add<PromoEvents>(games);
	}

	private static void GamePlay(){
		// Each gameplay load builds fresh prefab objects in place of the old ones.
		prefabs.Clear();
		GameObject gun=Obj("M24_Gun",null);
		// The Player tag is what FindWithTag looks for in ArtificialInteligence.Start and
		// GameStatus.UpdateSensitivity.
		gun.tag="Player";
		gun.AddComponent<FPSController>();
		gun.AddComponent<Animation>();
		gun.AddComponent<AudioSource>();
		// FiringPosition is a child of the gun, so it turns with the rotation FPSController gives
		// the gun; Bearing measures from it.
		Obj("FiringPosition",gun);
		GameObject camera=Obj("Main Camera",gun);
		camera.tag="MainCamera";
		camera.AddComponent<Camera>();
		// Raises the gun to 1.6 above the ground while the wolves stand at ground height, so
		// Bearing reports a downward angle to them.
		gun.transform.position=new Vector3(0,1.6f,0);
		Sound("BackgroundSound","background");
		// These sources start with no clip.
		Sound("SlowMotion",null);
		Sound("HeartBeat",null);
		Sound("Death",null);
		Sound("UI Camera","click");
		GameObject root=Obj("UI Root",null);
		GameObject hud=Panel("hudPanel",root,true);
		Control<dfRichTextLabel>("TimeAllowedLabel",hud,true);
		Control<dfRichTextLabel>("TotalWolvesLabel",hud,true);
		Control<dfRichTextLabel>("KilledLabel",hud,true);
		Control<dfProgressBar>("HealthBar",hud,true).Value=100;
		Control<dfTextureSprite>("SlowMotionBarPanel",hud,true);
		Control<dfProgressBar>("SlowMotionBar",hud,true).Value=1;
		Tween(Control<dfTextureSprite>("HeartImage",hud,true).gameObject);
		Control<dfTextureSprite>("scope",hud,false);
		foreach(string name in new string[]{"dot","headshotDot"}){
			// Both crosshair sprites start hidden, each with a texture that carries its own name.
			Control<dfTextureSprite>(name,hud,false).Texture=new Texture{name=name};
		}
		Panel("hudPausePanel",root,false);
		// These two labels hang directly under UI Root, outside any panel, and start hidden.
		Control<dfRichTextLabel>("MissionAccompLabel",root,false).Text="Mission Accomplished";
		Control<dfRichTextLabel>("MissionFailedLabel",root,false).Text="Mission Failed";
		GameObject over=Panel("GameOverPanel",root,false);
		foreach(string name in new string[]{"GameOverLabel","nameLabel","totalWolves","killed","totalTimeAllowed","timeUsed","highScore"}){
			Control<dfRichTextLabel>(name,over,true);
		}
		foreach(string name in new string[]{"MenuButton","ReplayButton","NextButton"}){
			Control<dfButton>(name,over,true);
		}
		// Prefabs: the wolf with a body and a smaller head collider, the two bullets and blank effects.
		GameObject wolf=Prefab("Wolf");
		wolf.tag="prey";
		wolf.AddComponent<ArtificialInteligence>();
		// The body collider has radius 0.8. The head below has radius 0.35, sits 0.9 up and 1.1
		// forward, and can be hit on its own.
		wolf.AddComponent<Collider>().radius=0.8f;
		GameObject head=Obj("Head",wolf);
		head.transform.localPosition=new Vector3(0,0.9f,1.1f);
		head.AddComponent<Collider>().radius=0.35f;
		// BulletPosition is a child half a unit in front of the BulletFire prefab's origin.
		Obj("BulletPosition",Prefab("BulletFire")).transform.localPosition=new Vector3(0,0,0.5f);
		GameObject sniperBullet=Prefab("SniperBullet");
		// The field points at the prefab itself. When Instantiate copies a public field that
		// points inside the original, the copy's field points at the copy instead.
		sniperBullet.AddComponent<BulletFire>().bulletFire=sniperBullet;
		foreach(string name in new string[]{"BulletLines","hitBloodEffect","playerDamageEffect","headshotBloodEffect","damageBloodEffect"}){
			Prefab(name);
		}
		// Must come after every prefab and child is built, because Engine.Prefab removes each
		// prefab and its children, such as Head, from the scene. Anything made later would stay in
		// the scene.
		foreach(GameObject prefab in prefabs.Values){
			Engine.Prefab(prefab);
		}
		// Added after the prefabs are removed, so GameObject.Find misses them and Add takes any
		// field named after a prefab from the dictionary instead.
		Add<Player>(gun);
		Add<GameOverPanelEvents>(over);
		Add<GameOverButtonClick>(over);
	}

	private static GameObject Obj(string name,GameObject parent){
		GameObject obj=new GameObject(name);
		obj.transform.parent=parent==null?null:parent.transform;
		return obj;
	}

	private static GameObject Prefab(string name){
		// The assignment also returns the object. A second prefab with the same name replaces the
		// first in the dictionary, though both stay in the scene until Engine.Prefab runs.
		return prefabs[name]=Obj(name,null);
	}

	private static T Control<T>(string name,GameObject parent,bool visible) where T:dfControl,new(){
		T control=Obj(name,parent).AddComponent<T>();
		control.IsVisible=visible;
		return control;
	}

	private static GameObject Panel(string name,GameObject parent,bool visible,params string[] buttons){
		// Every button named here is created visible inside the panel, whether the panel itself
		// starts visible or hidden.
		GameObject panel=Control<dfPanel>(name,parent,visible).gameObject;
		foreach(string button in buttons){
			Control<dfButton>(button,panel,true);
		}
		return panel;
	}

	private static void Tween(GameObject obj){
		dfTweenVector2 tween=obj.AddComponent<dfTweenVector2>();
		// The tween is named after its object, which is the name Show prints, and it loops back
		// and forth towards (1,1).
		tween.TweenName=obj.name;
		tween.EndValue=new Vector2(1,1);
		tween.LoopType=dfTweenLoopType.PingPong;
	}

	private static void Sound(string name,string clip){
		AudioSource source=Obj(name,null).AddComponent<AudioSource>();
		// A null clip name leaves the source with no clip.
		source.clip=clip==null?null:Clip<AudioClip>(clip);
	}

	private static T Clip<T>(string name) where T:Object,new(){
		T clip=new T();
		clip.name=name;
		float length;
		// Sets the public length field by reflection: "reloadClip" gets 2 seconds, and a name
		// missing from the table, such as "shootClip", gets 1.
		typeof(T).GetField("length").SetValue(clip,lengths.TryGetValue(name,out length)?length:1f);
		return clip;
	}

	// Adds the component and sets each public field to the scene object or prefab of its name (or of
	// the name a "field=object" pair gives), and each clip field to a clip of its name.
	private static T Add<T>(GameObject obj,params string[] renames) where T:Component,new(){
		T component=obj.AddComponent<T>();
		// Loops over every public field of the component type, including fields it inherits.
		foreach(FieldInfo field in typeof(T).GetFields()){
			string name=field.Name;
			foreach(string rename in renames){
				// A pair applies only when its text before the equals sign is exactly this field's
				// name. If several pairs match, the last one wins.
				if(rename.StartsWith(name+"=")) name=rename.Substring(name.Length+1);
			}
			GameObject target=GameObject.Find(name);
			// The scene comes first, and the prefabs are used only when no scene object has the
			// name.
			if(target==null) prefabs.TryGetValue(name,out target);
			object value=null;
			// A clip field always gets a new clip named after it, even when no object has that
			// name.
			if(field.FieldType==typeof(AudioClip)) value=Clip<AudioClip>(name);
			if(field.FieldType==typeof(AnimationClip)) value=Clip<AnimationClip>(name);
			if(target!=null && field.FieldType==typeof(GameObject)) value=target;
			if(target!=null && typeof(Component).IsAssignableFrom(field.FieldType)){
				// A field of a component type gets that object's first component of the field's
				// type, found by calling GetComponent through reflection; this is null if the
				// object has none.
				value=typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(field.FieldType).Invoke(target,null);
			}
			// When nothing was found, the field keeps the value it was initialised with.
			if(value!=null) field.SetValue(component,value);
		}
		return component;
	}
}
