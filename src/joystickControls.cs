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
		
		player.inputX = (int)js.position.x;
		// As with inputX, the int cast truncates toward zero. Only a fully deflected axis gives 1
		// or -1, so 0.9 gives 0. inputY is static and is shared by all walkers.
		FPSRigidBodyWalker.inputY = (int)js.position.y;
		
	}
}
