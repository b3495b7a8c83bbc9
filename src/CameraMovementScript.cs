using UnityEngine;

public class CameraMovementScript : MonoBehaviour {
	/// <summary>
	/// istransform is static, so one value is shared by every instance. CameraRotateScript sets it
	/// back to true.
	/// </summary>
	public static bool istransform=true;
	public GameObject target;
	public FPSRigidBodyWalker walkstate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(istransform){
		Vector3 forward = transform.TransformDirection(Vector3.forward * 5);
		rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);

		FPSRigidBodyWalker.inputY=1;
		// stoptransform is queued again on every moving frame. The first call, 0.8 s after the
		// move starts, ends it and cancels the rest. The speed is 5 units per second forward.
		Invoke ("stoptransform", 0.8f);
		}
	
	}

	void stoptransform()
	{
		istransform = false;
		CancelInvoke("stoptransform");
		FPSRigidBodyWalker.inputY = 0;
	}
}
