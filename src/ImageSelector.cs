using UnityEngine;

public class ImageSelector : MonoBehaviour {

	// Use this for initialization
	
	public Sprite ConfirmImg;
	public Sprite WarningImg;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The sprite is reassigned every frame from the static flag, so the picture follows
		// MenuButtonsHandler without any event.
		if(MenuButtonsHandler.IsImageState)
		{
			this.GetComponent<UnityEngine.UI.Image>().sprite = ConfirmImg;
		}
		else
		{
			this.GetComponent<UnityEngine.UI.Image>().sprite = WarningImg;
		}
	}
}
