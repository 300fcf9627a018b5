/*
 * Animates and moves a wolf in one of two modes set by IsMainMenu. In menu mode, Update loops
 * through three phases: look around for idleLength seconds, howl for one howl clip length, then
 * walk while turning toward a random look-at point for walkLength seconds. After the walk, it
 * resets with new random lengths and a new point. Otherwise, UpdateState plays CurrentState's
 * clip, and the distance to Player picks the next state. After Die, Update only times the switch
 * to the dead pose.
 */
using UnityEngine;
using System.Collections.Generic;

public class Wolf : MonoBehaviour {

	public bool IsMainMenu;
	public AnimationClip idleLookAroundClip;
	public AnimationClip idleNormalClip;
	public AnimationClip howlClip;
	public AnimationClip standBiteClip;
	public AnimationClip walkClip;
	public AnimationClip runClip;
	public AnimationClip runBiteClip;
	public AnimationClip getHitClip;
	public AnimationClip deathClip;
	public AnimationClip deadClip;

	public AudioClip howlAudio;
	public AudioClip alertAudio;
	public AudioClip runAudio;

	private float idleTimer=0;
	private float idleLength=0;
	private float howlTimer=0;
	private float walkTimer=0;
	private float walkLength;
	private float runTimer=0;
	private float runLength;

	public GameObject Player;
	/// <summary>
	/// Unset, it holds Idle, the first member, so a non-menu wolf plays idleNormalClip until Player
	/// comes within 50 units.
	/// </summary>
	private WolfState CurrentState;
	private Quaternion neededRotation = Quaternion.identity;
	private Quaternion slerpRotation = Quaternion.identity;

	public List<GameObject> LookAtPointList = new List<GameObject>();
	public bool isDead = false;
	private float deathTimer=0;

	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its upper bound, so idleLength is a whole 8 to 24 seconds
		// and walkLength 10 to 29.
		idleLength=Random.Range(8,25);
		walkLength=Random.Range(10,30);
		// Only the menu wolf walks toward look-at points; without any the wolf keeps its heading.
		if(LookAtPointList.Count>0){
			int index=Random.Range(0,LookAtPointList.Count);
			GameObject point=LookAtPointList[index];
			neededRotation = Quaternion.LookRotation(point.transform.position-transform.position);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!isDead)
		{
			if(IsMainMenu)
			{
				idleTimer+=Time.deltaTime;
				if(idleTimer<idleLength)
				{
					animation.clip=idleLookAroundClip;
					animation.Play();
				}
			
				if(idleTimer>=idleLength)
				{
					howlTimer+=Time.deltaTime;
					if(howlTimer<howlClip.length)
					{
						audio.clip=howlAudio;
						// Starting only when silent keeps the howl sound from restarting each
						// frame.
						if(!audio.isPlaying)
						{
							audio.Play();
						}
					
						animation.clip=howlClip;
						animation.Play();
					}
					if(howlTimer>howlClip.length)
					{
						walkTimer+=Time.deltaTime;
						animation.clip=walkClip;
						animation.Play();
						transform.position+=transform.forward*WolfAttributes.WalkSpeed*Time.deltaTime;//control the speed
						// Slerp with t of deltaTime eases the turn: at 60 fps each frame covers
						// about 1.7% of the remaining angle.
						slerpRotation = Quaternion.Slerp(transform.rotation, neededRotation, Time.deltaTime * 1f);
						transform.rotation = slerpRotation;//fake look smoothly
					
						// Resetting howlTimer and idleTimer restarts the whole cycle, so the wolf
						// looks around and howls again before its next walk.
						if(walkTimer>=walkLength)
						{
							howlTimer=0;walkTimer=0;
							walkLength=Random.Range(5,20);
							idleTimer=0;idleLength=Random.Range(5,30);
							int index=Random.Range(0,LookAtPointList.Count);
							GameObject point=LookAtPointList[index];
							neededRotation = Quaternion.LookRotation(point.transform.position-transform.position);
						}
					}
				}
			}
			
			if(!IsMainMenu)
			{
				UpdateState();	
				// Run is assigned after Howl, so Run wins under 20, and Howl holds from 20 to under
				// 50. UpdateState above plays the state from the previous frame.
				float distance=Vector3.Distance(Player.transform.position,transform.position);
				// At 50 units or more neither branch fires, so CurrentState keeps its last value
				// and the wolf does not return to Idle.
				if(distance<50)
				{
					CurrentState=WolfState.Howl;
				}	
				
				if(distance<20)
				{
					CurrentState=WolfState.Run;
				}

			}
		
		} else {
			deathTimer+=Time.deltaTime;
			// Until the death clip's length has passed, the clip started by Die keeps playing;
			// after that the dead pose replaces it.
			if(deathTimer>deathClip.length)
			{
				animation.clip=deadClip;
				animation.Play();
			}

		}
	}

	public void Die()
	{
		isDead=true;
		animation.clip=deathClip;
		animation.Play();
	}

	/// <summary>
	/// RunBite and Death have no case, so they leave the current animation unchanged.
	/// </summary>
	private void UpdateState()
	{
		switch(CurrentState)
		{
		case WolfState.Idle:
			
			animation.clip=idleNormalClip;
			animation.Play();
			break;
		case WolfState.MonitorIdle:
			
			animation.clip=idleLookAroundClip;
			animation.Play();
			break;
		case WolfState.Walk:
			
			animation.clip=walkClip;
			animation.Play();
			break;
		case WolfState.Run:
			
			animation.clip=runClip;
			animation.Play();
			SmoothLookAtPlayer();
			RunForward();
			break;
		case WolfState.Howl:
			
			animation.clip=howlClip;
			animation.Play();
			break;
			
		}
	}
	
	private void SmoothLookAtPlayer()
	{
		// The target is recomputed on each call, so the turn follows a moving Player.
		neededRotation = Quaternion.LookRotation(Player.transform.position-transform.position);	
		slerpRotation = Quaternion.Slerp(transform.rotation, neededRotation, Time.deltaTime * 1f);
		transform.rotation = slerpRotation;//fake look smoothly
			
	}
	
	private void MoveForward()
	{
		transform.position+=transform.forward*WolfAttributes.WalkSpeed*Time.deltaTime;
	}
	private void RunForward()
	{
		// A fixed 8 units per second; at 60 fps that is about 0.13 units a frame.
		transform.position+=transform.forward*8f*Time.deltaTime;
	}
	
}
public enum WolfState
{
	Idle,
	MonitorIdle,
	Walk,
	Run,
	RunBite,
	Death,
	Howl,
}
