// Stand-in for the game engine's math types (Vector2, Vector3, Vector4, Quaternion, Mathf, Random,
// Rect, Color), with its conventions: left-handed, y up, z forward, Euler angles applied z, x, y.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x,y;
		public Vector2(float x,float y){ this.x=x; this.y=y; }
		public static Vector2 operator+(Vector2 a,Vector2 b){ return new Vector2(a.x+b.x,a.y+b.y); }
		public override string ToString(){ return "("+x.ToString("0.##")+", "+y.ToString("0.##")+")"; }
	}

	public struct Vector3 {
		public float x,y,z;
		public Vector3(float x,float y,float z){ this.x=x; this.y=y; this.z=z; }
		public static Vector3 forward{ get{ return new Vector3(0,0,1); } }
		public float magnitude{ get{ return (float)Math.Sqrt(x*x+y*y+z*z); } }
		/// <summary>
		/// Unity returns a zero vector once the magnitude falls below about 1e-5; this stub still
		/// scales tiny vectors up to length 1.
		/// </summary>
		public Vector3 normalized{ get{ float m=magnitude; return m>0?this/m:this; } }
		public static Vector3 operator+(Vector3 a,Vector3 b){ return new Vector3(a.x+b.x,a.y+b.y,a.z+b.z); }
		public static Vector3 operator-(Vector3 a,Vector3 b){ return new Vector3(a.x-b.x,a.y-b.y,a.z-b.z); }
		public static Vector3 operator*(Vector3 a,float d){ return new Vector3(a.x*d,a.y*d,a.z*d); }
		public static Vector3 operator/(Vector3 a,float d){ return new Vector3(a.x/d,a.y/d,a.z/d); }
		public static float Dot(Vector3 a,Vector3 b){ return a.x*b.x+a.y*b.y+a.z*b.z; }
		public static float Distance(Vector3 a,Vector3 b){ return (a-b).magnitude; }
		public override string ToString(){ return "("+x.ToString("0.##")+", "+y.ToString("0.##")+", "+z.ToString("0.##")+")"; }
	}

	public struct Vector4 {
		public float x,y,z,w;
		public Vector4(float x,float y,float z,float w){ this.x=x; this.y=y; this.z=z; this.w=w; }
		public static Vector4 operator+(Vector4 a,Vector4 b){ return new Vector4(a.x+b.x,a.y+b.y,a.z+b.z,a.w+b.w); }
	}

	public struct Quaternion {
		public float x,y,z,w;
		public Quaternion(float x,float y,float z,float w){ this.x=x; this.y=y; this.z=z; this.w=w; }
		public static Quaternion identity{ get{ return new Quaternion(0,0,0,1); } }

		public static Quaternion operator*(Quaternion a,Quaternion b){
			return new Quaternion(a.w*b.x+a.x*b.w+a.y*b.z-a.z*b.y,a.w*b.y-a.x*b.z+a.y*b.w+a.z*b.x,a.w*b.z+a.x*b.y-a.y*b.x+a.z*b.w,a.w*b.w-a.x*b.x-a.y*b.y-a.z*b.z);
		}

		public static Vector3 operator*(Quaternion q,Vector3 v){
			Quaternion r=q*new Quaternion(v.x,v.y,v.z,0)*Inverse(q);
			return new Vector3(r.x,r.y,r.z);
		}

		public static Quaternion Inverse(Quaternion q){ return new Quaternion(-q.x,-q.y,-q.z,q.w); }

		internal Quaternion Normalized(){
			float m=(float)Math.Sqrt(x*x+y*y+z*z+w*w);
			return m>0?new Quaternion(x/m,y/m,z/m,w/m):identity;
		}

		public static Quaternion Euler(float x,float y,float z){
			return Axis(0,1,0,y)*Axis(1,0,0,x)*Axis(0,0,1,z);
		}

		public static Quaternion Euler(Vector3 euler){ return Euler(euler.x,euler.y,euler.z); }

		private static Quaternion Axis(float ax,float ay,float az,float degrees){
			double half=degrees*Math.PI/360;
			float s=(float)Math.Sin(half);
			return new Quaternion(ax*s,ay*s,az*s,(float)Math.Cos(half));
		}

		// Each angle in 0 to 360.
		public Vector3 eulerAngles{
			get{
				double ex=Math.Asin(Math.Clamp(2*(w*x-y*z),-1,1));
				double ey=Math.Atan2(2*(w*y+x*z),1-2*(x*x+y*y));
				double ez=Math.Atan2(2*(w*z+x*y),1-2*(x*x+z*z));
				return new Vector3(Degrees(ex),Degrees(ey),Degrees(ez));
			}
		}

		private static float Degrees(double radians){ return Mathf.Repeat((float)(radians*180/Math.PI),360); }

		public static Quaternion LookRotation(Vector3 forward){
			if(forward.magnitude==0) return identity;
			Vector3 f=forward.normalized;
			return Euler((float)(-Math.Asin(f.y)*180/Math.PI),(float)(Math.Atan2(f.x,f.z)*180/Math.PI),0);
		}

		public static Quaternion Slerp(Quaternion a,Quaternion b,float t){
			t=Math.Clamp(t,0,1);
			float dot=a.x*b.x+a.y*b.y+a.z*b.z+a.w*b.w;
			if(dot<0){ dot=-dot; b=new Quaternion(-b.x,-b.y,-b.z,-b.w); }
			float ka=1-t,kb=t;
			if(dot<0.9995f){
				double angle=Math.Acos(dot),sin=Math.Sin(angle);
				ka=(float)(Math.Sin((1-t)*angle)/sin);
				kb=(float)(Math.Sin(t*angle)/sin);
			}
			return new Quaternion(ka*a.x+kb*b.x,ka*a.y+kb*b.y,ka*a.z+kb*b.z,ka*a.w+kb*b.w).Normalized();
		}
	}

	public static class Mathf {
		public static float Repeat(float t,float length){
			// Unity also clamps the result to the range 0 to length; this stub does not.
			return t-(float)Math.Floor(t/length)*length;
		}
	}

	public static class Random {
		private static System.Random random=new System.Random();
		// The upper bound is excluded.
		public static int Range(int min,int max){ return random.Next(min,max); }
		/// <summary>
		/// Unity's float Range can also return max. Here NextDouble stays below 1, so max is never
		/// returned.
		/// </summary>
		public static float Range(float min,float max){ return min+(float)random.NextDouble()*(max-min); }
	}

	public struct Rect {
		public float x,y,width,height;
		public Rect(float x,float y,float width,float height){ this.x=x; this.y=y; this.width=width; this.height=height; }
	}

	public struct Color {
		public float r,g,b,a;
		public Color(float r,float g,float b,float a){ this.r=r; this.g=g; this.b=b; this.a=a; }
		public static Color red{ get{ return new Color(1,0,0,1); } }
		public static Color white{ get{ return new Color(1,1,1,1); } }
	}
}
