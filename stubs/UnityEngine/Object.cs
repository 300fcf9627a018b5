// Stand-in for the game engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): names, tags, components, messages sent by name, cloning and timed destruction.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		private string objectName;
		internal bool destroyed;

		public virtual string name{ get{ return objectName; } set{ objectName=value; } }

		// False for null and for a destroyed object, as the engine tests its objects.
		public static implicit operator bool(Object obj){
			return !ReferenceEquals(obj,null) && !obj.destroyed;
		}

		// Clones the whole hierarchy; public fields that point inside the original point inside the copy.
		public static Object Instantiate(Object original,Vector3 position,Quaternion rotation){
			GameObject source=original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object,object> copies=new Dictionary<object,object>(ReferenceEqualityComparer.Instance);
			GameObject copy=Copy(source,null,copies);
			foreach(KeyValuePair<object,object> pair in copies){
				if(!(pair.Key is Component)) continue;
				// Only public fields are copied; other fields keep the values of a new instance.
				// Unity also copies private fields marked for serialization.
				foreach(FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Public|BindingFlags.Instance)){
					object value=field.GetValue(pair.Key);
					object inCopy;
					field.SetValue(pair.Value,value!=null && copies.TryGetValue(value,out inCopy)?inCopy:value);
				}
			}
			copy.name=source.name+"(Clone)";
			copy.transform.position=position;
			copy.transform.rotation=rotation;
			// Unity calls Awake on the new components at once; this stub calls nothing until
			// Engine.Frame calls Start.
			return (Object)copies[original];
		}

		private static GameObject Copy(GameObject source,Transform parent,Dictionary<object,object> copies){
			GameObject copy=new GameObject(source.name);
			copy.tag=source.tag;
			copy.transform.parent=parent;
			copy.transform.localPosition=source.transform.localPosition;
			copy.transform.localRotation=source.transform.localRotation;
			copies[source]=copy;
			copies[source.transform]=copy.transform;
			foreach(Component component in source.components){
				Component clone=(Component)Activator.CreateInstance(component.GetType(),true);
				clone.gameObject=copy;
				copy.components.Add(clone);
				copies[component]=clone;
			}
			foreach(Transform child in source.transform.children){
				Copy(child.gameObject,copy.transform,copies);
			}
			return copy;
		}

		public static void Destroy(Object obj){
			GameObject gameObject=obj as GameObject;
			obj.destroyed=true;
			if(gameObject==null) return;
			// Unity destroys the object only after the current frame's updates. Here it leaves the
			// scene and every component is marked destroyed at once.
			Engine.objects.Remove(gameObject);
			foreach(Component component in gameObject.components) component.destroyed=true;
			foreach(Transform child in gameObject.transform.children) Destroy(child.gameObject);
		}

		// Destroys the object after that many seconds of game time.
		public static void Destroy(Object obj,float t){
			Engine.DestroyAt(obj,Time.time+t);
		}

		public static T[] FindObjectsOfType<T>() where T:Object {
			List<T> found=new List<T>();
			foreach(GameObject gameObject in Engine.objects.ToArray()){
				foreach(Component component in gameObject.components){
					if(component is T) found.Add((T)(object)component);
				}
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object {
		public string tag="Untagged";
		public Transform transform;
		internal List<Component> components=new List<Component>();

		// A new object joins the loaded scene.
		public GameObject(string name){
			this.name=name;
			transform=new Transform();
			transform.gameObject=this;
			Engine.objects.Add(this);
		}

		public GameObject gameObject{ get{ return this; } }

		public T AddComponent<T>() where T:Component,new(){
			T component=new T();
			component.gameObject=this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>(){
			foreach(Component component in components){
				if(component is T) return (T)(object)component;
			}
			return default(T);
		}

		// Calls the method of that name, public or not, on every component that has one.
		public void SendMessage(string methodName,params object[] args){
			// Unity logs an error when no component has the method; this stub does nothing in that
			// case.
			foreach(Component component in components.ToArray()){
				Engine.Call(component,methodName,args);
			}
		}

		public static GameObject Find(string name){
			return Engine.objects.Find(o=>o.name==name);
		}

		public static GameObject FindWithTag(string tag){
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Engine.objects.Find(o=>o.tag==tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject{ get; internal set; }
		public Transform transform{ get{ return gameObject.transform; } }
		public override string name{ get{ return gameObject.name; } set{ gameObject.name=value; } }
		public Animation animation{ get{ return GetComponent<Animation>(); } }
		public AudioSource audio{ get{ return GetComponent<AudioSource>(); } }

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName){
			gameObject.SendMessage(methodName);
		}
	}

	public class Behaviour : Component {
		public bool enabled=true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}
}
