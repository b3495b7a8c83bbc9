/*
 * Moves the object forward at 3 units per second while camRotateScript has set isMove, stopping at
 * a target that depends on the level. On arrival it clears isMove, starts camRotateScript's second
 * turn, resets inputY and disables itself.
 */
using UnityEngine;

public class camMoveScript : MonoBehaviour {
	
	public Transform target;
	public static bool isMove = false;
	// Use this for initialization
	void Start () {
		isMove = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isMove) {
            // Only levels 4 and 2 are handled; in any other level isMove stays set and nothing
            // moves.
            if (PlayerPrefs.GetInt("currentGameLevel") == 4)
            {
                if (transform.position.z < target.transform.position.z)
                {
                    FPSRigidBodyWalker.inputY = 1;
                    transform.position += transform.forward * (Time.deltaTime * 3.0f);
                }
                else
                {
                    isMove = false;
                    camRotateScript.isRotateSecond = true;
                    transform.gameObject.GetComponent<camMoveScript>().enabled = false;
                    FPSRigidBodyWalker.inputY = 0;
                }
            }
            else if (PlayerPrefs.GetInt("currentGameLevel") == 2)
            {
                // Stops once x is at most 1 above the target's; with the target at x 10, it stops
                // at x 11 or less.
                if (transform.position.x > (target.transform.position.x + 1.0f))
                {
                    FPSRigidBodyWalker.inputY = 1;
                    transform.position += transform.forward * (Time.deltaTime * 3.0f);
                }
                else
                {
                    isMove = false;
                    camRotateScript.isRotateSecond = true;
                    transform.gameObject.GetComponent<camMoveScript>().enabled = false;
                    FPSRigidBodyWalker.inputY = 0;
                }
            }
		}
	}
}
