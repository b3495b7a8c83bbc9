using UnityEngine;
using UnityEngine.UI;

public class SplashTimeSet : MonoBehaviour {
	public GameObject menu;
	public GameObject snow;
	public Slider slider;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Time.time counts seconds since startup, not since this object appeared. The slider is
		// full at the 10-second switch only if its maximum is 10.
		slider.value = Time.time;
		if (Time.time > 10) {
			menu.SetActive(true);
			snow.SetActive(true);
			Destroy(this.gameObject);

		}
	}
}
