/*
 * Drives the game from standard input as a text console. Main registers the scene builders, loads
 * the menu scene and runs one frame so every component gets Start before the first command. After
 * that, each line goes to Command, which acts on a named control or sets input and then advances
 * the engine by one frame or more. Show prints what a player would see, read from Engine.objects,
 * GameStatus, GameVariables and GUI.drawn. Bearing turns a world point into the mouse movement
 * that would aim the gun at it.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: loads "MainMenu" and reads one command a line, running one frame at 60 frames a
/// second after each: click NAME, type NAME TEXT, slide NAME VALUE, key KEY, mouse DX DY,
/// wait SECONDS, show, quit. The end of input quits too.
/// </summary>
public static class Program {
	public static void Main(){
		// With the default culture set to invariant, floats formatted without a culture, as in
		// Show, print with a dot, the same form Number parses.
		CultureInfo.DefaultThreadCurrentCulture=CultureInfo.InvariantCulture;
		Scenes.Register();
		Engine.Load("MainMenu");
		// Without this frame, the first command would run before any Start method had been called.
		Engine.Frame();
		string line;
		// Stops at end of input, when ReadLine gives null, or as soon as Engine.Running is false.
		while(Engine.Running && (line=Console.ReadLine())!=null){
			Command(line);
		}
		// End of input quits as well, unless the engine has already stopped.
		if(Engine.Running) Application.Quit();
	}

	public static void Command(string line){
		// At most three parts, and the third keeps its inner spaces: "type NameTextBox John Smith"
		// gives type, NameTextBox and "John Smith".
		string[] word=line.Trim().Split(' ',3,StringSplitOptions.RemoveEmptyEntries);
		int frames=1;
		try{
			// An empty or blank line falls to default, prints the unknown-command message and
			// still advances one frame.
			switch(word.Length==0?"":word[0]){
				// Usable throws ArgumentException for a missing, hidden or disabled control, and
				// the catch below reports it.
				case "click": Usable(word[1]).Click(); break;
				// A control that is not a textbox fails the cast with InvalidCastException, and a
				// missing TEXT sets an empty string.
				case "type": ((dfTextbox)Usable(word[1])).Text=word.Length>2?word[2]:string.Empty; break;
				// A missing VALUE gives IndexOutOfRangeException and a malformed one gives
				// FormatException, both reported below.
				case "slide": ((dfSlider)Usable(word[1])).Value=Number(word[2]); break;
				// Case is ignored, so "key o" finds O; an unknown key name throws
				// ArgumentException.
				case "key": Input.SetKey(Enum.Parse<KeyCode>(word[1],true)); break;
				case "mouse":
					// Because the split stops at three parts, word[2] holds DY plus anything after
					// it. For "mouse 5 -2", delta[0] is "-2", so Mouse X is 5 and Mouse Y is -2
					// for the next frame, since each Frame ends by clearing Input.
					string[] delta=word[2].Split(' ');
					Input.SetAxis("Mouse X",Number(word[1]));
					Input.SetAxis("Mouse Y",Number(delta[0]));
					break;
				// Converts seconds to frames, replacing the usual single frame: 0.5 gives 30.
				// 0.001 rounds to 0, and like any negative value it is raised to 1.
				case "wait": frames=Math.Max(1,(int)Math.Round(Number(word[1])*60)); break;
				case "show": Show(); break;
				// Returns before the frame loop, so no frame runs after quitting.
				case "quit": Application.Quit(); return;
				default: Console.WriteLine("unknown command: "+line); break;
			}
		}catch(Exception e) when (e is ArgumentException || e is InvalidCastException || e is FormatException || e is IndexOutOfRangeException){
			Console.WriteLine("cannot do \""+line+"\": "+e.Message);
		}
		// A long wait ends early if the engine stops partway through.
		for(int i=0;i<frames && Engine.Running;i++){
			Engine.Frame();
		}
	}

	private static float Number(string text){
		// Always parses with a dot as the decimal point, so "0,5" throws FormatException.
		return float.Parse(text,CultureInfo.InvariantCulture);
	}

	// The control of that name, if it and every parent are visible and it is enabled.
	private static dfControl Usable(string name){
		// Takes the first object in Engine.objects with exactly this name.
		GameObject obj=GameObject.Find(name);
		dfControl control=obj==null?null:obj.GetComponent<dfControl>();
		if(control==null) throw new ArgumentException("there is no control "+name);
		Transform hidden=HiddenBy(obj.transform);
		// Names the control itself or its nearest hidden parent, e.g. "ShootButton is in the
		// hidden MissionBriefPanel".
		if(hidden!=null) throw new ArgumentException(hidden==obj.transform?name+" is hidden":name+" is in the hidden "+hidden.name);
		// Only the control's own enabled flag is checked, not the flags of its parents.
		if(!control.IsEnabled) throw new ArgumentException(name+" is disabled");
		return control;
	}

	private static void Show(){
		Console.WriteLine("== scene "+Engine.LoadedScene+", screen "+GameStatus.CurrentScreen+" ==");
		// Engine.objects keeps creation order, so controls print in the order Scenes built them.
		// Prefabs were taken out of that list, so they are not printed.
		foreach(GameObject obj in Engine.objects){
			dfControl control=obj.GetComponent<dfControl>();
			dfTweenPlayableBase tween=obj.GetComponent<dfTweenPlayableBase>();
			// A control prints only if it and every dfControl above it are visible.
			if(control!=null && HiddenBy(obj.transform)==null) Console.WriteLine(Describe(control));
			// The current value comes from a public field named Value, looked up on the tween's
			// runtime type.
			if(tween!=null && tween.IsPlaying) Console.WriteLine("tween "+tween.TweenName+" playing, at "+tween.GetType().GetField("Value").GetValue(tween));
			if(obj.GetComponent<Wolf>()!=null) Console.WriteLine("menu wolf: "+(obj.GetComponent<Animation>().clip==null?"no clip yet":obj.GetComponent<Animation>().clip.name)+" at "+obj.transform.position+", facing "+obj.transform.rotation.eulerAngles.y.ToString("0")+" degrees");
		}
		// The mission counters, crosshair and wolves below exist only in the gameplay scene.
		if(Engine.LoadedScene!="GamePlay") return;
		Console.WriteLine("kills "+GameVariables.Killed+" of "+GameVariables.TotalWolves+", headshots "+GameVariables.HeadshotKilled+" of "+GameVariables.RequiredHeadshots+", time scale "+Time.timeScale.ToString("0.00"));
		// GUI.drawn is cleared before OnGUI in every frame, so its last entry is the last item
		// drawn in the latest frame.
		if(GUI.drawn.Count>0) Console.WriteLine("crosshair: "+GUI.drawn[GUI.drawn.Count-1].name);
		int number=0;
		foreach(GameObject obj in Engine.objects){
			// The wolf prefab carries the prey tag but is not in the scene, so only its
			// instantiated copies, which copy the tag, are counted.
			if(obj.tag!="prey") continue;
			Vector2 body=Bearing(obj.transform.position);
			Vector2 head=Bearing(obj.transform.FindChild("Head").position);
			float distance=Vector3.Distance(obj.transform.position,GameObject.Find("FiringPosition").transform.position);
			// Wolves are numbered from 1 in scene order, and the distance is measured in three
			// dimensions from FiringPosition.
			Console.WriteLine("wolf "+(++number)+": "+(obj.GetComponent<ArtificialInteligence>().isDead?"dead":"alive")+", "+distance.ToString("0.0")+" away, body "+Degrees(body)+", head "+Degrees(head));
		}
	}

	// The control itself or the first parent that is hidden, or null when all are visible.
	private static Transform HiddenBy(Transform t){
		// Walks from the control up to the root, so the first hidden one found is the nearest.
		for(;t!=null;t=t.parent){
			dfControl control=t.GetComponent<dfControl>();
			if(control!=null && !control.IsVisible) return t;
		}
		return null;
	}

	private static string Describe(dfControl control){
		string text=control.name;
		// Adds two spaces for each dfControl ancestor and stops at the first parent that is not a
		// control. ShootButton, under MissionBriefPanel under the plain UI Root, prints as "
		// ShootButton".
		for(Transform t=control.transform.parent;t!=null && t.GetComponent<dfControl>()!=null;t=t.parent) text="  "+text;
		if(control is dfRichTextLabel) text+=": "+((dfRichTextLabel)control).Text;
		if(control is dfTextbox) text+=": "+((dfTextbox)control).Text;
		if(control is dfSlider) text+=" = "+((dfSlider)control).Value;
		if(control is dfProgressBar) text+=" = "+((dfProgressBar)control).Value;
		if(control is dfButton && ((dfButton)control).BackgroundSprite!=null) text+=" ["+((dfButton)control).BackgroundSprite+"]";
		if(!control.IsEnabled) text+=" (disabled)";
		if(control.Opacity<1) text+=" (opacity "+control.Opacity.ToString("0.00")+")";
		// Any colour whose green is below 1 is reported as red.
		if(control.Color.g<1) text+=" (red)";
		return text;
	}

	private static string Degrees(Vector2 bearing){
		return bearing.x.ToString("0.00")+" right "+bearing.y.ToString("0.00")+" up";
	}

	/// <summary>
	/// Degrees right and up from where the gun points to the point: "mouse RIGHT UP" at a
	/// sensitivity of 1 points the gun at it.
	/// </summary>
	public static Vector2 Bearing(Vector3 point){
		Transform gun=GameObject.Find("FiringPosition").transform;
		Vector3 f=gun.forward;
		Vector3 d=point-gun.position;
		// The horizontal angle is the target's heading minus the gun's heading. With the gun along
		// +z and the target at offset (1,0,1), this is 45 degrees.
		double right=Math.Atan2(d.x,d.z)-Math.Atan2(f.x,f.z);
		// Elevation of the target minus the gun's pitch. A target 10 ahead and 1.6 below a level
		// gun gives atan2(-1.6,10), about -9.09 degrees.
		double up=Math.Atan2(d.y,Math.Sqrt(d.x*d.x+d.z*d.z))-Math.Asin(f.y);
		// Repeat(x+180,360)-180 wraps the heading into -180 to 180: a difference of 350 becomes
		// Repeat(530,360)-180 = -10, the shorter turn left. The vertical angle is not wrapped.
		return new Vector2(Mathf.Repeat((float)(right*180/Math.PI)+180,360)-180,(float)(up*180/Math.PI));
	}
}
