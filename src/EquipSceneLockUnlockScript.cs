/*
 * Each physics step reads purchase flags from PlayerPrefs and, for each item whose flag is 1,
 * hides its lock overlay and shows its saved count; the scope has a lock but no count.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipSceneLockUnlockScript : MonoBehaviour {
	public GameObject medikitLock;
	public GameObject scopeLock;
	public GameObject dummyLock;
	public GameObject TimeSlowLock;
	public Text medikitQTY;
	public Text timeSlowQTY;
	public Text dummyQTy;

	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate ()
    {
		// A key that was never saved reads as 0, so that item's lock stays shown.
		if (PlayerPrefs.GetInt("MedikitPurchase") == 1) {
			medikitLock.SetActive (false);
			medikitQTY.text = "" + PlayerPrefs.GetInt ("MedikitCounter");
		}
		if (PlayerPrefs.GetInt ("TimeSlowPurchase") == 1) {
			TimeSlowLock.SetActive (false);
			timeSlowQTY.text = "" + PlayerPrefs.GetInt ("TimeSlowCounter");
		}
		if (PlayerPrefs.GetInt ("DummyPurchase") == 1) {
			dummyLock.SetActive (false);
			dummyQTy.text =""+ PlayerPrefs.GetInt ("DummyCounter");
		}
		if (PlayerPrefs.GetInt ("ScopePurchase") == 1) {
			scopeLock.SetActive (false);
		}
	}
}
