using UnityEngine;

/// <summary>
/// Order of steps: wait 2 seconds, turn toward target1, walk after 1.2 seconds (camMoveScript),
/// turn toward target2, and after another 1.2 seconds give mouse look back.
/// </summary>
public class camRotateScript : MonoBehaviour {
	private bool isRotateFirst;
	public Transform target1;
	public Transform target2;
	public GameObject p2ZombiesActivate;
	public static  bool firstPositionChanged = false;
	public static bool L4P2Moved = false;
	public static bool isRotateSecond = false;
	private bool isMoveScheduled = false;
	private bool isRotateScheduled = false;
	//Rotates upto a certain angle, turn of mouse rotation, move forward, once done turn on mouse rotation
	
	// Use this for initialization
	void Start () {
		isRotateFirst = false;
		firstPositionChanged = false;
		L4P2Moved = false;
		isRotateSecond = false;
	}
	
	// Update is called once per frame
	void Update () {
        // In level 2 this starts almost at once, since fewer than 9 kills holds at the start; in
        // level 4 it starts after more than 21 kills. isRotateScheduled makes it start only once.
        if (zombieDeath.NumOfZombiesKilled < 9 && PlayerPrefs.GetInt("currentGameLevel") == 2 && !isRotateScheduled)
        {
            Invoke("isRotateFirstTrue", 2);
            isRotateScheduled = true;
        }
        if (zombieDeath.NumOfZombiesKilled > 21 && PlayerPrefs.GetInt("currentGameLevel") == 4 && !isRotateScheduled)
        {
            Invoke("isRotateFirstTrue", 2);
            isRotateScheduled = true;
            L4P2Moved = true;
        }
		if (isRotateFirst) {
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target1.position - transform.position), Time.deltaTime * 5f);
			transform.eulerAngles = new Vector3(0.0f, transform.eulerAngles.y, 0.0f);
			// isMoveScheduled lets the first turn schedule waitForMove once, and the second turn uses
			// it to schedule its end once.
			if (!isMoveScheduled) {
				isMoveScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke ("waitForMove", 1.2f);}
		}
		else if (isRotateSecond) {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target2.position - transform.position), Time.deltaTime * 5f);
			transform.eulerAngles = new Vector3(0.0f, transform.eulerAngles.y, 0.0f);
			if (isMoveScheduled) {
				isMoveScheduled = false;
				GetComponent<SmoothMouseLook>().enabled= false;
				Invoke ("waitForEndRotation", 1.2f);}
		}
	}
	void isRotateFirstTrue() {
		GetComponent<SmoothMouseLook> ().enabled = false;
		isRotateFirst = true;
	}
	void waitForMove() {
		isRotateFirst = false;
		camMoveScript.isMove = true;
	}
	void waitForEndRotation() {
		isRotateSecond = false;

		GetComponent<SmoothMouseLook>().enabled = true;
		// Resets the look angles so the mouse look starts from the new facing direction instead of
		// jumping back.
		SmoothMouseLook.rotationX = 0f; // sets player's desired looking direction
		SmoothMouseLook.rotationY = 0f; // sets player's desired looking direction
		SmoothMouseLook.newValue = true; // enables the setting to take effect
		transform.gameObject.GetComponent<camRotateScript>().enabled = false;
		firstPositionChanged = true;
		// p2ZombiesActivate is optional here.
		if (p2ZombiesActivate != null) 
		{
			p2ZombiesActivate.SetActive(true);
		}
}
}
