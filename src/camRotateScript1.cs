using UnityEngine;

/// <summary>
/// Third-position version of camRotateScript, started after more than 31 kills in any level.
/// </summary>
public class camRotateScript1: MonoBehaviour {
	private bool isRotateFirst;
	public Transform target1;
	public Transform target2;
	public GameObject p2ZombiesActivate;
	public static  bool firstPositionChanged1 = false;
    public static bool L4P3Moved = false;
	public static bool isRotateSecond1 = false;
	private bool isMoveScheduled = false;
	private bool isRotateScheduled = false;
	//Rotates upto a certain angle, turn of mouse rotation, move forward, once done turn on mouse rotation
	
	// Use this for initialization
	void Start () {
		isRotateFirst = false;
		firstPositionChanged1 = false;
        L4P3Moved = false;
		isRotateSecond1 = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (zombieDeath.NumOfZombiesKilled > 31 && !isRotateScheduled)
        {
            Invoke("isRotateTrue", 2);
            isRotateScheduled = true;
            // Clears the second-position flag so only L4P3Moved stays set.
            camRotateScript.L4P2Moved = false;
            L4P3Moved = true;
        }
		if (isRotateFirst) {
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target1.position - transform.position), Time.deltaTime * 5f);
			transform.eulerAngles = new Vector3(0.0f, transform.eulerAngles.y, 0.0f);
			if (!isMoveScheduled) {
				isMoveScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke ("waitForMove", 1.2f);}
		}
		else if (isRotateSecond1) {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target2.position - transform.position), Time.deltaTime * 5f);
			transform.eulerAngles = new Vector3(0.0f, transform.eulerAngles.y, 0.0f);
			if (isMoveScheduled) {
				isMoveScheduled = false;
				GetComponent<SmoothMouseLook>().enabled= false;
				Invoke ("waitForEndRotation", 1.2f);}
		}
	}
	void isRotateTrue() {
		GetComponent<SmoothMouseLook> ().enabled = false;
		isRotateFirst = true;
}
	void waitForMove() {
		isRotateFirst = false;
		camMoveScript1.isMove1 = true;
	}
	void waitForEndRotation() {
		isRotateSecond1 = false;		
		GetComponent<SmoothMouseLook>().enabled = true;
		SmoothMouseLook.rotationX = 0f; // sets player's desired looking direction
		SmoothMouseLook.rotationY = 0f; // sets player's desired looking direction
		SmoothMouseLook.newValue = true; // enables the setting to take effect
		// This disables camRotateScript, not this script, so isRotateScheduled alone stops it from
		// running again.
		transform.gameObject.GetComponent<camRotateScript>().enabled = false;
		firstPositionChanged1 = true;
		// Unlike camRotateScript, p2ZombiesActivate must be set here, or this throws.
		p2ZombiesActivate.SetActive (true);
	}
}
