/*
 * Keeps the bullet attached to the gun until it is fired, then detaches it and flies it forward
 * each frame.
 */
using UnityEngine;

public class BulletFire : MonoBehaviour {

    public GameObject bulletFire;
    private GameObject player;

    private bool fired = true;
    
	// Use this for initialization
	void Start () {
        player = GameObject.Find("M24_Gun");
	}
	
	// Update is called once per frame
	void Update () {
        if(!fired){
            bulletFire.transform.parent = player.transform;
        }
        if(fired){
            bulletFire.transform.parent = null; 
            // Moves 100 units per second along the bullet's local z axis, since Translate defaults
            // to local space.
            bulletFire.transform.Translate(new Vector3(0,0,100*Time.deltaTime));
        }
	}
}
