/*
 * Drives the scripted turns of the level 5 camera path and the pauses between them, alternating
 * with L5CameraMoveScript through static flags. Kill counts start each part: a turn flag slerps
 * the view toward a target Transform, then an Invoke callback clears it and sets the matching move
 * flag there, and a finished move sets the next turn flag here. SmoothMouseLook is disabled during
 * the path, and at the end of a part it is re-enabled with its angles zeroed, the next zombie
 * group is activated and the position flags are updated. isStepScheduled keeps each step to one
 * pending Invoke.
 */
using UnityEngine;

public class L5CameraRotateScript : MonoBehaviour 
{
	/// <summary>
	/// Set only through isRotateFirstTrue, after the first kill threshold.
	/// </summary>
	private bool isRotateFirst ;
	

	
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
	/// Set by the last leg of parts one and two in L5CameraMoveScript, these mark the wait before
	/// mouse look returns.
	/// </summary>
	public static bool Rotation1Done = false;
	public static bool Rotation2Done = false;
	
	public static bool isRotateSecond = false;
	public static bool isRotate3rd = false;
	
	
	public static bool isRotate4th= false;
	public static bool isRotate5th= false;
	public static bool isRotate6th= false;
	
	public static bool isRotate7th= false;
	public static bool isRotate8th= false;
	public static bool isRotate9th= false;
	
	/// <summary>
	/// Set when a step's Invoke is queued and cleared by its callback, so a branch that keeps
	/// running each frame does not queue it again.
	/// </summary>
	private bool isStepScheduled = false;
	/// <summary>
	/// isPartOneScheduled and isPartTwoScheduled make each kill threshold fire once per scene
	/// load.
	/// </summary>
	private bool isPartOneScheduled = false;
	private bool isPartTwoScheduled = false;
	
	public GameObject p2ZombiesActivate;
	public GameObject p3ZombiesActivate;
	
	/// <summary>
	/// These record which part's end was last reached, and Start does not reset them.
	/// </summary>
	public static bool secondPosition = false;
	public static bool thirdPosition = false;
	
	/// <summary>
	/// P2L5Moved marks that part one began and P3L5Moved that part two began, and starting part two
	/// clears P2L5Moved.
	/// </summary>
	public static bool P2L5Moved = false;
	public static bool P3L5Moved = false;
	
	
	// Use this for initialization
	void Start () 
	{
		
		isRotateFirst = false;
		
		Rotation1Done = false;
		Rotation2Done = isRotateSecond = isRotate3rd = isRotate4th = isRotate5th = isRotate6th = isRotate7th = isRotate8th = isRotate9th = false;
		
		P2L5Moved = false;
		P3L5Moved = false;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Over 20 kills starts part one after 2 seconds; over 40 starts part two. Since the first
		// branch wins while isPartOneScheduled is false, part two needs a later frame.
		if(zombieDeath.NumOfZombiesKilled > 20 && !isPartOneScheduled && Application.loadedLevel == 5)
		{
			// Marking this before the 2 second Invoke keeps later frames, with the count still
			// above 20, from queuing it again.
			isPartOneScheduled = true;
			Invoke("isRotateFirstTrue",2);
			P2L5Moved = true;
		}
		else if(zombieDeath.NumOfZombiesKilled > 40 && !isPartTwoScheduled && Application.loadedLevel == 5)
		{
			// If the count jumps from 20 to 41 in one frame, part one is scheduled on that frame
			// and part two on the next.
			isPartTwoScheduled = true;
			
			P2L5Moved = false;
			P3L5Moved = true;
			Invoke("isRotate4thTrue",2);
		}
		
		
		
		
		// Only the first set flag in this chain runs each frame, so the order decides which step
		// wins if flags overlap.
		if(isRotateFirst)
		{
			// Slerp by deltaTime * 5 covers a share of the remaining angle each frame. At 60 fps
			// that is about 8%, so after 0.8 seconds roughly 98% of the turn is done when the move
			// callback fires.
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P1M1.transform.position-transform.position) , Time.deltaTime * 5);
			// Keeps only yaw, so a target above or below the camera does not tilt the view.
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				// Mouse look is turned off so its input does not override the scripted rotation.
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForMove1",0.8f);
			}
		}
		
		else if(isRotateSecond)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P1M2.position-transform.position) , Time.deltaTime * 5);
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForMove2",0.8f);
			}
		}
		else if(isRotate3rd)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P1M3.position-transform.position) , Time.deltaTime * 5);
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForMove3",0.8f);
			}
		}
		else if(Rotation1Done)
		{
			// No turn happens here; the step only waits 1.2 seconds before waitForEndRotation1
			// hands control back.
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				L5CameraMoveScript.isMove3 = false;	
				Invoke("waitForEndRotation1",1.2f);
			}
		}
		///PART 2 START
		else if(isRotate4th)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P2M1.position-transform.position) , Time.deltaTime * 5);
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForMove4P2",0.8f);
			}
		}
		else if(isRotate5th)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P2M2.position-transform.position) , Time.deltaTime * 5);
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForMove5P2",0.8f);
			}
		}
		else if(isRotate6th)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P2M3.position-transform.position) , Time.deltaTime * 5);
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForMove6P2",0.8f);
			}
		}
		
		///PART 3 START
		else if(isRotate7th)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P3M1.position-transform.position) , Time.deltaTime * 5);
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForMove7P3",0.8f);
			}
		}
		else if(isRotate8th)
		{
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P3M2.position-transform.position) , Time.deltaTime * 5);
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForMove8P3",0.8f);
			}
		}
		else if(isRotate9th)
		{
			// The last turn of part three goes to waitForEndRotation3 after 1.2 seconds instead of
			// to a walk leg.
			transform.rotation = Quaternion.Slerp (transform.rotation , Quaternion.LookRotation(P3M3.position-transform.position) , Time.deltaTime * 5);
			transform.eulerAngles = new Vector3 (0 , transform.eulerAngles.y , 0);
			
			if(!isStepScheduled)
			{
				isStepScheduled = true;
				GetComponent<SmoothMouseLook>().enabled = false;
				Invoke("waitForEndRotation3",1.2f);
			}
		}
		
		//PART3 END
		
		
		else if(Rotation2Done && !isStepScheduled)
		{

			// This branch is checked last, so it runs only when no turn flag and no Rotation1Done
			// is set.
			isStepScheduled = true;
			Invoke("waitForEndRotation2",1.2f);
			
			
		}
	}
	
	
	
	
	
	void isRotateFirstTrue()
	{
		// Mouse look is disabled before the first Slerp frame of the turn runs.
		GetComponent<SmoothMouseLook>().enabled = false;
		isRotateFirst = true;
	}
	
	void isRotate4thTrue()
	{
		// Starts part two's turn chain in the same way once the 2 second delay passes.
		GetComponent<SmoothMouseLook>().enabled = false;
		isRotate4th = true;
	}
	
	void isRotate7thTrue()
	{
		GetComponent<SmoothMouseLook>().enabled = false;
		isRotate7th = true;
	}
	
	/// <summary>
	/// Each waitFor callback ends the current turn, frees isStepScheduled and starts the matching
	/// walk leg.
	/// </summary>
	void waitForMove1()
	{
		isRotateFirst = false;
		isStepScheduled = false;
		L5CameraMoveScript.isMove1 = true;
	}
	
	void waitForMove2()
	{
		isRotateSecond = false;
		isStepScheduled = false;
		L5CameraMoveScript.isMove2 = true;
	}
	
	void waitForMove3()
	{
		isRotate3rd = false;
		isStepScheduled = false;
		L5CameraMoveScript.isMove3 = true;
	}
	
	void waitForMove4P2()
	{
		isRotate4th = false;
		isStepScheduled = false;
		L5CameraMoveScript.isMove4P2 = true;
	}
	
	void waitForMove5P2()
	{
		isRotate5th = false;
		isStepScheduled = false;
		L5CameraMoveScript.isMove5P2 = true;
	}
	
	void waitForMove6P2()
	{
		isRotate6th = false;
		isStepScheduled = false;
		L5CameraMoveScript.isMove6P2 = true;
	}
	void waitForMove7P3()
	{
		isRotate7th = false;
		isStepScheduled = false;
		L5CameraMoveScript.isMove7P3 = true;
	}
	
	void waitForMove8P3()
	{
		isRotate8th = false;
		isStepScheduled = false;
		L5CameraMoveScript.isMove8P3 = true;
	}
	
	/// <summary>
	/// Ends part one and frees isStepScheduled for the next part's steps.
	/// </summary>
	void waitForEndRotation1()
	{
		Rotation1Done = false;
		isStepScheduled = false;
		
		L5CameraMoveScript.isMove3 = false;	
		GetComponent<SmoothMouseLook>().enabled = true;
		// SmoothMouseLook's static angles are zeroed and newValue is set when look control is
		// restored.
		SmoothMouseLook.rotationX = 0;
		SmoothMouseLook.rotationY = 0;
		SmoothMouseLook.newValue = true;
		// The null check lets the scene run without an assigned group.
		if(p2ZombiesActivate != null)
		{
			p2ZombiesActivate.SetActive(true);
		}

		secondPosition = true;
		thirdPosition = false;

	}
	
	/// <summary>
	/// Ends part two in the same way, activating p3ZombiesActivate and switching the position flags
	/// to the third.
	/// </summary>
	void waitForEndRotation2()
	{
		Rotation2Done = false;
		isStepScheduled = false;
		
		
		GetComponent<SmoothMouseLook>().enabled = true;
		SmoothMouseLook.rotationX = 0;
		SmoothMouseLook.rotationY = 0;
		SmoothMouseLook.newValue = true;
		
		if(p3ZombiesActivate != null)
		{
			p3ZombiesActivate.SetActive(true);
		}
		
		secondPosition = false;
		thirdPosition = true;
		
	}
	
	/// <summary>
	/// Ends part three by clearing isRotate9th itself, since no move callback clears it. It
	/// re-enables mouse look as the other endings do and leaves secondPosition and thirdPosition
	/// unchanged.
	/// </summary>
	void waitForEndRotation3()
	{
		Rotation2Done = false;
		isRotate9th = false;
		isStepScheduled = false;
		
		GetComponent<SmoothMouseLook>().enabled = true;
		SmoothMouseLook.rotationX = 0;
		SmoothMouseLook.rotationY = 0;
		SmoothMouseLook.newValue = true;
		if(p2ZombiesActivate != null)
		{
			p2ZombiesActivate.SetActive(true);
		}
		
		
	}

}
