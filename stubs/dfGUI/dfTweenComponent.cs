// Stand-in for the GUI library's generic tween: plays from StartValue to EndValue over Length seconds
// of game time, once, looped or back and forth, its current value given by evaluate.
using System;
using UnityEngine;

public abstract class dfTweenComponent<T> : dfTweenPlayableBase {
	public T StartValue;
	public T EndValue;
	public float Length=1;
	public dfTweenLoopType LoopType;
	public T Value;
	private string tweenName;
	private bool playing;
	private float elapsed;

	public override string TweenName{ get{ return tweenName; } set{ tweenName=value; } }
	public override bool IsPlaying{ get{ return playing; } }

	public override void Play(){
		Reset();
		playing=true;
	}

	public override void Stop(){
		playing=false;
	}

	public override void Reset(){
		elapsed=0;
		Value=StartValue;
	}

	public abstract T offset(T lhs,T rhs);
	public abstract T evaluate(T startValue,T endValue,float time);

	public static float Lerp(float startValue,float endValue,float time){
		return startValue+(endValue-startValue)*time;
	}

	private void Update(){
		if(!playing) return;
		elapsed+=Time.deltaTime;
		float time=elapsed/Length;
		if(LoopType==dfTweenLoopType.Once && time>=1){
			time=1;
			playing=false;
		}
		if(LoopType==dfTweenLoopType.Loop) time=Mathf.Repeat(time,1);
		if(LoopType==dfTweenLoopType.PingPong) time=1-Math.Abs(1-Mathf.Repeat(time,2));
		Value=evaluate(StartValue,EndValue,time);
	}
}
