/*
 * Walks this object forward along fixed legs of a scripted path, one leg per static flag, and
 * hands each finished leg to L5CameraRotateScript by setting its next turn flag. The two scripts
 * alternate: a turn there sets a move flag here, and a finished move sets the next turn flag
 * there. While a leg runs, FPSRigidBodyWalker.inputY is held at 1, and it drops to 0 when the leg
 * ends.
 */
using UnityEngine;

public class L5CameraMoveScript : MonoBehaviour {
	
	
	public Transform P1M1;
	public Transform P1M2;
	public Transform P1M3;
	
	public Transform P2M1;
	public Transform P2M2;
	public Transform P2M3;
	
	public Transform P3M1;
	public Transform P3M2;
	public Transform P3M3;
	
	/// <summary>
	/// Static, so the rotate script can start each leg; all are reset in Start, so none carries
	/// over to a new level load.
	/// </summary>
	public static bool isMove1 = false;
	public static bool isMove2 = false;
	public static bool isMove3 = false;
	
	public static bool isMove4P2 = false;
	public static bool isMove5P2 = false;
	public static bool isMove6P2 = false;
	
	public static bool isMove7P3 = false;
	public static bool isMove8P3 = false;
	
	
	// Use this for initialization
	void Start () 
	{
		
		isMove1 = false;
		isMove2 = isMove3 = isMove4P2 = isMove5P2 = isMove6P2 = isMove7P3 = isMove8P3 = false;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The else-if chain runs at most one leg per frame, and if two flags were set, the earlier
		// one wins.
		if(isMove1)
		{
			// Leg 1 ends once x is no more than 1 unit above P1M1's x. With P1M1 at x = 10 and the
			// camera at x = 15, it moves at 3 units per second until x reaches 11.
			if(transform.position.x > P1M1.transform.position.x+1f)
			{
				FPSRigidBodyWalker.inputY = 1;
				transform.position += transform.forward * (Time.deltaTime * 3f);
			}
			else
			{
				isMove1 = false;
				L5CameraRotateScript.isRotateSecond = true;	
				FPSRigidBodyWalker.inputY = 0;
				
			}
		}
		else if(isMove2)
		{
			// The later legs test one axis against their target with no margin, so each relies on
			// the preceding turn facing the target so that forward moves that axis toward it.
			if(transform.position.z > P1M2.position.z)
			{
				FPSRigidBodyWalker.inputY = 1;
				transform.position += transform.forward * (Time.deltaTime * 3f);
			}
			else
			{
				isMove2 = false;
				L5CameraRotateScript.isRotate3rd = true;	
				FPSRigidBodyWalker.inputY = 0;
			}
		}
		else if(isMove3)
		{
			if(transform.position.x < P1M3.position.x)
			{
				FPSRigidBodyWalker.inputY = 1;
				transform.position += transform.forward * (Time.deltaTime * 3f);
			}
			else
			{
				isMove3 = false;
				// Ends part one's path, and the rotate script then waits before handing control
				// back to the player.
				L5CameraRotateScript.Rotation1Done = true;	
				FPSRigidBodyWalker.inputY = 0;
			}
		}
		
		
		
		else if(isMove4P2)
		{
			if(transform.position.x < P2M1.position.x)
			{
				FPSRigidBodyWalker.inputY = 1;
				transform.position += transform.forward * (Time.deltaTime * 3f);
			}
			else
			{
				isMove4P2 = false;
				L5CameraRotateScript.isRotate5th = true;	
				FPSRigidBodyWalker.inputY = 0;
			}
		}
		else if(isMove5P2)
		{
			if(transform.position.z < P2M2.position.z)
			{
				FPSRigidBodyWalker.inputY = 1;
				transform.position += transform.forward * (Time.deltaTime * 3f);
			}
			else
			{
				isMove5P2 = false;
				L5CameraRotateScript.isRotate6th = true;	
				FPSRigidBodyWalker.inputY = 0;
			}
		}
		else if(isMove6P2)
		{
			if(transform.position.x > P2M3.position.x)
			{
				FPSRigidBodyWalker.inputY = 1;
				transform.position += transform.forward * (Time.deltaTime * 3f);
			}
			else
			{
				isMove6P2 = false;
				// Ends part two's path in the same way, through Rotation2Done.
				L5CameraRotateScript.Rotation2Done = true;	
				FPSRigidBodyWalker.inputY = 0;
			}
		}
		
		
	
		
		
		
		else if(isMove7P3)
		{
			if(transform.position.x < P3M1.position.x)
			{
				FPSRigidBodyWalker.inputY = 1;
				transform.position += transform.forward * (Time.deltaTime * 3f);
			}
			else
			{
				isMove7P3 = false;
				L5CameraRotateScript.isRotate8th = true;	
				FPSRigidBodyWalker.inputY = 0;
			}
		}
		else if(isMove8P3)
		{
			if(transform.position.z < P3M2.position.z)
			{
				FPSRigidBodyWalker.inputY = 1;
				transform.position += transform.forward * (Time.deltaTime * 3f);
			}
			else
			{
				isMove8P3 = false;
				// The last leg, and isRotate9th leads to the final turn and the return of mouse
				// look.
				L5CameraRotateScript.isRotate9th = true;	
				FPSRigidBodyWalker.inputY = 0;
			}
		}
		
		
	}
}
