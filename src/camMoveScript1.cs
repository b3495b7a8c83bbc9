/*
 * Moves the object forward at 3 units per second while isMove1 is set and its z is below the
 * target's. When it arrives, it clears isMove1, resets inputY and starts camRotateScript1's second
 * turn.
 */
using UnityEngine;

public class camMoveScript1 : MonoBehaviour {
	
	public Transform target;
	public static bool isMove1 = false;
	// Use this for initialization
	void Start () {
		isMove1 = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isMove1) {
            if (transform.position.z < target.transform.position.z)
            {
                FPSRigidBodyWalker.inputY = 1;
                transform.position += transform.forward * (Time.deltaTime * 3.0f);
            }
            else
            {
                isMove1 = false;
                camRotateScript1.isRotateSecond1 = true;
                transform.gameObject.GetComponent<camMoveScript>().enabled = false;
                FPSRigidBodyWalker.inputY = 0;
            }
        }
	}
}
