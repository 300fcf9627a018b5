using UnityEngine;

/// <summary>
/// Turns the view by the mouse: Mouse X turns it right, Mouse Y up, each times its sensitivity.
/// </summary>
public class FPSController : MonoBehaviour {
	public float sensitivityX=1;
	public float sensitivityY=1;
	private float rotationX=0;
	private float rotationY=0;

	void Update () {
		rotationX+=Input.GetAxis("Mouse X")*sensitivityX;
		rotationY+=Input.GetAxis("Mouse Y")*sensitivityY;
		transform.localRotation=Quaternion.Euler(-rotationY,rotationX,0);
	}
}
