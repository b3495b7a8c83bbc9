using UnityEngine;

public class RotateMoveBgMission : MonoBehaviour {

    public GameObject skull;
	// Use this for initialization
	void Start () {
        // scaleIn runs at 0, 0.9, 1.8... and scaleOut at 0.45, 1.35, 2.25..., so the skull
        // shrinks and grows in turn.
        InvokeRepeating("scaleIn", 0, 0.9f);
        InvokeRepeating("scaleOut", 0.45f, 0.9f);
	}
	
	// Update is called once per frame
	void Update () {

        // Spins about the local Z axis at 300 degrees per second.
        transform.Rotate(new Vector3(0, 0, 1), 300f * Time.deltaTime);
	}
    void scaleIn()
    {
        skull.transform.localScale = new Vector3(0.97f, 0.97f, 0.97f);
    }
    void scaleOut()
    {
        skull.transform.localScale = new Vector3(1.025f, 1.025f, 1.025f);
    }
}
