using UnityEngine;

/// <summary>
/// The wolf in play. It waits until the player comes near, then turns toward him; once shot at it
/// charges, bites, backs off for a moment and charges again. A body hit counts toward HitCount, a
/// head hit kills at once.
/// </summary>
public class ArtificialInteligence : MonoBehaviour {
	public bool isDead=false;
	public AIState CurrentState=AIState.Idle;
	public float LookDistance=40f;
	public float BiteDistance=3f;
	public float BackOffLength=2f;
	private int hits=0;
	private float backOffTimer=0;
	private Player player;

	void Start () {
		player=GameObject.FindWithTag("Player").GetComponent<Player>();
	}

	void Update () {
		if(isDead || !player.IsAlive()){
			return;
		}
		// Distances and turns are on the ground plane, whatever the height of the gun.
		Vector3 toPlayer=player.transform.position-transform.position;
		toPlayer.y=0;
		if(CurrentState==AIState.Idle && toPlayer.magnitude<LookDistance){
			CurrentState=AIState.LookPlayer;
		}
		if(CurrentState==AIState.LookPlayer){
			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(toPlayer),Time.deltaTime*WolfAttributes.LookSmoothness);
		}
		if(CurrentState==AIState.RunToPlayer){
			transform.rotation=Quaternion.LookRotation(toPlayer);
			transform.position+=transform.forward*WolfAttributes.RunSpeed*Time.deltaTime;
			if(toPlayer.magnitude<BiteDistance){
				player.Damage();
				backOffTimer=0;
				CurrentState=AIState.BackOff;
			}
		}
		if(CurrentState==AIState.BackOff){
			transform.position-=transform.forward*WolfAttributes.WalkSpeed*Time.deltaTime;
			backOffTimer+=Time.deltaTime;
			if(backOffTimer>=BackOffLength){
				CurrentState=AIState.RunToPlayer;
			}
		}
	}

	public void Die(){
		hits+=1;
		if(hits>=GameStatus.HitCount){
			MustDie();
		}
	}

	// A dead wolf stays in the scene, but shots and the crosshair pass through it.
	public void MustDie(){
		isDead=true;
		GetComponent<Collider>().enabled=false;
		transform.FindChild("Head").GetComponent<Collider>().enabled=false;
	}

	public void RunToPlayer(){
		CurrentState=AIState.RunToPlayer;
	}
}
