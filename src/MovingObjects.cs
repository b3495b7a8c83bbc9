using UnityEngine;

public class MovingObjects : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The step is 5 units per frame, not scaled by Time.deltaTime, so speed follows the frame
        // rate.
        transform.Translate(Vector3.up * 5.0f);
	}
    void reloadTextDisappear()
    {

    }
}
