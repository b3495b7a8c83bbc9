/*
 * Keeps this object turned toward the player camera, shows its first child as a button within 5
 * units, and when a click ray hits that child sends PickUpItem upward from this object.
 */
using UnityEngine;

public class pickUpButton : MonoBehaviour {

	public Transform playerCamera;
	private GameObject button;
	private float dist;

	// Use this for initialization

	void Start () {
		button = transform.GetChild(0).gameObject;
		button.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(playerCamera);
		dist = Vector3.Distance(transform.position, playerCamera.position);

		if (dist < 5) {
			button.SetActive(true);
		} else {
			button.SetActive(false);
		}

		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit)){

				if(hit.collider.transform == button.transform)
                {
					hit.collider.transform.parent.SendMessageUpwards("PickUpItem", SendMessageOptions.DontRequireReceiver);
				}
			}

		} 


	}
}
