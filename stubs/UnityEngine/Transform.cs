// Stand-in for the game engine's Transform: position and rotation, local ones under a parent, and
// the hierarchy. Rotations are kept normalised.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		public Vector3 localPosition;
		private Quaternion local=Quaternion.identity;
		private Transform parentTransform;
		internal List<Transform> children=new List<Transform>();

		public Quaternion localRotation{ get{ return local; } set{ local=value.Normalized(); } }

		public Vector3 position{
			get{ return parentTransform==null?localPosition:parentTransform.position+parentTransform.rotation*localPosition; }
			set{ localPosition=parentTransform==null?value:Quaternion.Inverse(parentTransform.rotation)*(value-parentTransform.position); }
		}

		public Quaternion rotation{
			get{ return parentTransform==null?local:parentTransform.rotation*local; }
			set{ localRotation=parentTransform==null?value:Quaternion.Inverse(parentTransform.rotation)*value; }
		}

		public Vector3 forward{ get{ return rotation*Vector3.forward; } }

		// A new parent keeps the world position and rotation, as the engine does.
		public Transform parent{
			get{ return parentTransform; }
			set{
				Vector3 p=position;
				Quaternion r=rotation;
				if(parentTransform!=null) parentTransform.children.Remove(this);
				parentTransform=value;
				if(value!=null) value.children.Add(this);
				position=p;
				rotation=r;
			}
		}

		public Transform root{ get{ return parentTransform==null?this:parentTransform.root; } }

		public Transform FindChild(string name){
			// Matches direct children by exact name only, so a path with "/" finds nothing in this
			// stub, unlike Unity's Find, which follows such paths.
			return children.Find(c=>c.name==name);
		}

		public void LookAt(Vector3 worldPosition){
			rotation=Quaternion.LookRotation(worldPosition-position);
		}

		public void Translate(Vector3 translation){
			position+=rotation*translation;
		}

		public void Rotate(float xAngle,float yAngle,float zAngle){
			localRotation=local*Quaternion.Euler(xAngle,yAngle,zAngle);
		}
	}
}
