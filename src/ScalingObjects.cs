/*
 * Pulses the object's size by switching between a shrink to 0.97 and a grow to 1.05, each applied
 * 0.3 seconds after it is scheduled from Update.
 */
using UnityEngine;

public class ScalingObjects : MonoBehaviour {
    /// <summary>
    /// Exactly one of the two flags is true at a time; scaleIn and scaleOut each clear their own
    /// flag and set the other.
    /// </summary>
    bool isScaleInNext = true;
    bool isScaleOutNext;
	// Use this for initialization
	void Start () {
        isScaleInNext = true;
	}
	
	// Update is called once per frame
	void Update () {
        if (isScaleInNext)
        {
            Invoke("scaleIn", 0.3f);
        }
        if (isScaleOutNext)
        {
            Invoke("scaleOut", 0.3f);
        }
	}
    void scaleIn()
    {
        transform.localScale = new Vector3(0.97f, 0.97f, 0.97f);
        isScaleInNext = false;
        isScaleOutNext = true;
    }
    void scaleOut()
    {
        transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
        isScaleOutNext = false;
        isScaleInNext = true;
    }
}
