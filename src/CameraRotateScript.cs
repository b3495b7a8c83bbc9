using UnityEngine;

public class CameraRotateScript : MonoBehaviour {

	public Transform targetPt;
	public Transform targetPt2;
	private bool isRotate=true;
	public bool issecondrotation=true;
	private bool isMouseLook=true;
	public CameraMovementScript camscp;
	// Use this for initialization
	void Start () {

		isRotate = true;
		CameraMovementScript.istransform = true;


	}
	
	// Update is called once per frame
	void Update () {


		if (isRotate) {
				
			    // Mouse look is off while the scripted turn runs, so the two cannot fight.
			    gameObject.GetComponent<SmoothMouseLook> ().enabled = false;
				// Using Time.deltaTime as the factor covers a share of the remaining angle each
				// frame. Pitch and roll are then zeroed, so only yaw changes.
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetPt.position - transform.position), Time.deltaTime * 1f);
				transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);
				// This call is queued every frame while isRotate is true. The first one, 1.5 s
				// later, ends this turn, cancels the rest and starts CameraMovementScript.
				Invoke ("rotationcamera", 1.5f);
			}
		// This branch runs once after the forward move ends. It disables the mover and begins the
		// turn toward targetPt2.
		if(CameraMovementScript.istransform==false && issecondrotation==true)
		{
			camscp.enabled=false;
			Invoke ("stoptransformation", 2f);
			issecondrotation=false;

		}
		if(issecondrotation==false)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(targetPt2.position - transform.position), Time.deltaTime * 1f);
			transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);

			// SmoothMouseLookOn sets issecondrotation back to true. That ends this turn, cancels
			// the later calls and the pending stoptransformation, and restores mouse look with
			// zeroed angles.
			Invoke ("SmoothMouseLookOn",0.85f);
		}
			
				}
	void rotationcamera()
	{
		isRotate = false;
		CancelInvoke("rotationcamera");
		camscp.enabled=true;
		CameraMovementScript.istransform = true;
	}
	void stoptransformation()
	{


		issecondrotation = false;

	}
	void SmoothMouseLookOn()
	{
	    issecondrotation = true;
		CancelInvoke("SmoothMouseLookOn");
		CancelInvoke("stoptransformation");
			gameObject.GetComponent<SmoothMouseLook> ().enabled = true;
		    SmoothMouseLook.rotationX = 0F;
			SmoothMouseLook.rotationY = 0F;
			SmoothMouseLook.newValue=true;
		camscp.enabled=false;
		CameraMovementScript.istransform = true;

	}
	void secondrotation()
	{
	
		issecondrotation = false;
		gameObject.GetComponent<SmoothMouseLook> ().enabled = true;
		CameraMovementScript.istransform = true;

	}

}
