using UnityEngine;

/// <summary>
/// Copies the joystick axes into the player's movement inputs every frame.
/// </summary>
public class joystickControls : MonoBehaviour {

	public FPSRigidBodyWalker player;
	
	// Attach the Joystick script to this game object.
	public Joystick js;

	// Use this for initialization
	void Start () {
		
		if(js == null)
		{
			js = GetComponent<Joystick>();
		}


		if (!player) {
			player = GameObject.FindWithTag("Player").GetComponent<FPSRigidBodyWalker>();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Check the position of the joystick and move the object that has this
		// script accordingly.
		//js.position is the position of the joystick,  (0,0) when at rest, 
		//               (1,0) at full right, (0,-1) at full nadir, and so on
		
		player.inputX = Mathf.RoundToInt(js.position.x);
		// As with inputX, the axis is rounded to the nearest whole step, so a stick pushed past
		// halfway, or held diagonally, still moves. inputY is static and is shared by all walkers.
		FPSRigidBodyWalker.inputY = Mathf.RoundToInt(js.position.y);
		
	}
}
