/*
 * Each frame sphere-casts forward from the main camera for an object tagged PickUp, broadcasts
 * enablePickUp or disablePickUp to this object and its children, and keeps the found object for
 * PickItem.
 */
using UnityEngine;

/// <summary>
/// Raycasts forward to detect if a pickable object is present, and sends a message accordingly
/// </summary>
public class PickUpButtonStatic : MonoBehaviour {
    //Pickable Object
    private GameObject pickableObject;

    void Start() {
    }

    void Update() {
        // Radius 2 and range 2, so hits reach only a few units in front of the camera.
        RaycastHit[] hits = Physics.SphereCastAll(new Ray(Camera.main.transform.position, Camera.main.transform.forward), 2f, 2f);

        //Find pickable object
        int hitIndex = -1;
        // Takes the first tagged hit in the array, which need not be the nearest.
        for (int i = 0; i < hits.Length; i++) {
            if (hits[i].collider.gameObject.tag == "PickUp") {
                hitIndex = i;
                break;
            }
        }
        
        if (hitIndex != -1) {
            if (hits[hitIndex].collider.gameObject.tag == "PickUp") {
                gameObject.BroadcastMessage("enablePickUp", SendMessageOptions.DontRequireReceiver);
                pickableObject = hits[hitIndex].collider.gameObject;
            }
            else {
                gameObject.BroadcastMessage("disablePickUp", SendMessageOptions.DontRequireReceiver);
            }
        }
        else {
            gameObject.BroadcastMessage("disablePickUp", SendMessageOptions.DontRequireReceiver);
        }

    }
    void PickItem()
    {
        // Uses the last object found; it is not cleared when disablePickUp is sent.
        pickableObject.SendMessageUpwards("PickUpItem", SendMessageOptions.DontRequireReceiver);
    }
}
