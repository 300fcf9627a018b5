// Stand-in for the game engine's runtime services: time, input, screen and GUI drawing, camera,
// sound, animation, saved preferences, the application, the log and ray casts against sphere colliders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
	public static class Time {
		public static float timeScale=1;
		// Game time and real time since the start, advanced by each frame.
		public static float time;
		public static float realtimeSinceStartup;
		public static float deltaTime{ get{ return Engine.FrameSeconds*timeScale; } }
	}

	public enum KeyCode { None, Escape, F, O, Z }

	// Keys and axes are set by the host for one frame.
	public static class Input {
		private static HashSet<KeyCode> keys=new HashSet<KeyCode>();
		private static Dictionary<string,float> axes=new Dictionary<string,float>();
		public static bool GetKeyDown(KeyCode key){ return keys.Contains(key); }
		public static float GetAxis(string axisName){ float value; return axes.TryGetValue(axisName,out value)?value:0; }
		public static void SetKey(KeyCode key){ keys.Add(key); }
		public static void SetAxis(string axisName,float value){ axes[axisName]=value; }
		internal static void Clear(){ keys.Clear(); axes.Clear(); }
	}

	public static class Screen {
		public static int width=1280;
		public static int height=720;
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class Texture : Object {}

	// Remembers what it drew in the last frame, so the host can show it.
	public static class GUI {
		public static List<Texture> drawn=new List<Texture>();
		public static void DrawTexture(Rect position,Texture image){ drawn.Add(image); }
		public static void DrawTexture(Rect position,Texture image,ScaleMode scaleMode,bool alphaBlend){ drawn.Add(image); }
	}

	public class Camera : Behaviour {
		public float fieldOfView=60;
		public static Camera main{
			get{ GameObject camera=GameObject.FindWithTag("MainCamera"); return camera==null?null:camera.GetComponent<Camera>(); }
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AnimationClip : Object {
		public float length;
	}

	public static class AudioListener {
		public static float volume=1;
	}

	// A sound plays for its clip's length in real time.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch=1;
		private float end=-1;
		public bool isPlaying{ get{ return Time.realtimeSinceStartup<end; } }
		public void Play(){ end=Time.realtimeSinceStartup+(clip==null?0:clip.length); }
	}

	// A clip plays for its length in game time; playing the clip already playing does not rewind it.
	public class Animation : Behaviour {
		public AnimationClip clip;
		private AnimationClip playing;
		private float end;
		public bool isPlaying{ get{ return playing!=null && Time.time<end; } }
		public void Play(){
			if(isPlaying && playing==clip) return;
			playing=clip;
			end=Time.time+clip.length;
		}
	}

	// Kept in a text file, one key a line, read back at the next launch.
	public static class PlayerPrefs {
		private static string file="playerprefs.txt";
		private static Dictionary<string,object> values;

		public static string path{ get{ return file; } set{ file=value; values=null; } }

		private static Dictionary<string,object> Values{
			get{
				if(values!=null) return values;
				values=new Dictionary<string,object>();
				if(!File.Exists(file)) return values;
				foreach(string line in File.ReadAllLines(file)){
					string[] part=line.Split('\t');
					if(part[1]=="int") values[part[0]]=int.Parse(part[2]);
					if(part[1]=="float") values[part[0]]=float.Parse(part[2],CultureInfo.InvariantCulture);
					if(part[1]=="string") values[part[0]]=Uri.UnescapeDataString(part[2]);
				}
				return values;
			}
		}

		private static T Get<T>(string key,T defaultValue){
			object value;
			return Values.TryGetValue(key,out value) && value is T?(T)value:defaultValue;
		}

		public static int GetInt(string key){ return Get(key,0); }
		public static float GetFloat(string key){ return Get(key,0f); }
		public static string GetString(string key){ return Get(key,string.Empty); }
		public static void SetInt(string key,int value){ Values[key]=value; }
		public static void SetFloat(string key,float value){ Values[key]=value; }
		public static void SetString(string key,string value){ Values[key]=value; }
		public static void DeleteAll(){ Values.Clear(); }

		public static void Save(){
			List<string> lines=new List<string>();
			foreach(KeyValuePair<string,object> pair in Values){
				string type=pair.Value is int?"int":pair.Value is float?"float":"string";
				string text=pair.Value is float?((float)pair.Value).ToString("R",CultureInfo.InvariantCulture):Uri.EscapeDataString(pair.Value.ToString());
				lines.Add(pair.Key+"\t"+type+"\t"+text);
			}
			File.WriteAllLines(file,lines);
		}
	}

	public static class Application {
		public static void OpenURL(string url){ Console.WriteLine("Opening "+url); }
		public static void Quit(){ PlayerPrefs.Save(); Engine.Running=false; }
		// The scene is swapped at the end of the frame.
		public static void LoadLevel(string name){ Engine.LoadLater(name); }
	}

	// Writes to standard error, the player log.
	public static class Debug {
		public static void Log(object message){ Console.Error.WriteLine(message); }
	}

	// A sphere of the radius around its transform.
	public class Collider : Behaviour {
		public float radius=0.5f;
	}

	public class Rigidbody : Component {}

	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
		public float distance;
		public Transform transform{ get{ return collider.transform; } }
	}

	public static class Physics {
		// The nearest enabled collider in front of the origin within the distance.
		public static bool Raycast(Vector3 origin,Vector3 direction,out RaycastHit hitInfo,float distance){
			hitInfo=new RaycastHit();
			Vector3 d=direction.normalized;
			foreach(Collider collider in Object.FindObjectsOfType<Collider>()){
				Vector3 m=origin-collider.transform.position;
				float b=Vector3.Dot(m,d);
				float disc=b*b-Vector3.Dot(m,m)+collider.radius*collider.radius;
				if(!collider.enabled || disc<0) continue;
				float t=-b-(float)Math.Sqrt(disc);
				if(t<0 || t>distance || (hitInfo.collider!=null && t>=hitInfo.distance)) continue;
				hitInfo.collider=collider;
				hitInfo.distance=t;
				hitInfo.point=origin+d*t;
			}
			return hitInfo.collider!=null;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenuAttribute : Attribute {
		public AddComponentMenuAttribute(string menuName){}
	}
}
