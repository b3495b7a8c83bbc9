using UnityEngine;

public class ScalingObjects1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Same timing as RotateMoveBgMission: shrinks every 0.9 seconds from 0 and grows every
        // 0.9 seconds from 0.45, so the size pulses evenly.
        InvokeRepeating("scaleIn", 0, 0.9f);
        InvokeRepeating("scaleOut", 0.45f, 0.9f);
	}
	
	// Update is called once per frame
	void Update () {
	}
    void scaleIn()
    {
        transform.localScale = new Vector3(0.97f, 0.97f, 0.97f);
    }
    void scaleOut()
    {
        transform.localScale = new Vector3(1.025f, 1.025f, 1.025f);
    }
}
