// Stand-in for the game engine's player loop: scenes registered by name and built in code, the
// objects of the loaded scene, and the frames: Start once before a component's first Update, Update,
// OnGUI, then time, timed destroys and a pending scene load.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float FrameSeconds=1f/60;
		public static List<GameObject> objects=new List<GameObject>();
		public static bool Running=true;
		public static string LoadedScene;
		private static Dictionary<string,Action> builders=new Dictionary<string,Action>();
		private static Dictionary<Object,float> destroys=new Dictionary<Object,float>();
		private static Dictionary<string,MethodInfo> methods=new Dictionary<string,MethodInfo>();
		private static string pendingScene;

		public static void Register(string name,Action build){
			builders[name]=build;
		}

		public static void Load(string name){
			objects.Clear();
			destroys.Clear();
			LoadedScene=name;
			builders[name]();
		}

		internal static void LoadLater(string name){
			pendingScene=name;
		}

		// Takes a prefab out of the scene: not found, not updated, not hit; Instantiate puts copies in.
		public static void Prefab(GameObject prefab){
			objects.Remove(prefab);
			foreach(Transform child in prefab.transform.children) Prefab(child.gameObject);
		}

		internal static void DestroyAt(Object obj,float time){
			destroys[obj]=time;
		}

		public static void Frame(){
			List<MonoBehaviour> behaviours=new List<MonoBehaviour>();
			foreach(GameObject gameObject in objects.ToArray()){
				foreach(Component component in gameObject.components){
					if(component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
				}
			}
			foreach(MonoBehaviour behaviour in behaviours){
				if(behaviour && behaviour.enabled && !behaviour.started){
					behaviour.started=true;
					Call(behaviour,"Start");
				}
			}
			foreach(MonoBehaviour behaviour in behaviours){
				if(behaviour && behaviour.enabled) Call(behaviour,"Update");
			}
			GUI.drawn.Clear();
			foreach(MonoBehaviour behaviour in behaviours){
				if(behaviour && behaviour.enabled) Call(behaviour,"OnGUI");
			}
			Time.time+=Time.deltaTime;
			Time.realtimeSinceStartup+=FrameSeconds;
			foreach(KeyValuePair<Object,float> destroy in new List<KeyValuePair<Object,float>>(destroys)){
				if(destroy.Value<=Time.time){
					destroys.Remove(destroy.Key);
					Object.Destroy(destroy.Key);
				}
			}
			Input.Clear();
			if(pendingScene!=null){
				string scene=pendingScene;
				pendingScene=null;
				Load(scene);
			}
		}

		// Calls the method of that name and parameter count, public or not, if the type has one; what it
		// throws goes to the log and the frame goes on, as in the engine.
		internal static void Call(object target,string name,params object[] args){
			string key=target.GetType().FullName+"."+name+"/"+args.Length;
			MethodInfo method;
			if(!methods.TryGetValue(key,out method)){
				for(Type type=target.GetType();type!=null && method==null;type=type.BaseType){
					foreach(MethodInfo candidate in type.GetMethods(BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.DeclaredOnly)){
						if(candidate.Name==name && candidate.GetParameters().Length==args.Length) method=candidate;
					}
				}
				methods[key]=method;
			}
			if(method!=null){
				try{
					method.Invoke(target,args);
				}catch(TargetInvocationException e){
					Debug.Log(e.InnerException);
				}
			}
		}
	}
}
