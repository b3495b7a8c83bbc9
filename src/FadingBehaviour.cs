using UnityEngine;

public class FadingBehaviour : MonoBehaviour {
    /// <summary>
    /// By default the fade goes from opaque black to fully transparent.
    /// </summary>
    public Color startColor = new Color(0, 0, 0, 1);
    public Color endColor = new Color(0, 0, 0, 0);
    public float duration = 3.0f;

     float t;

    internal Color currentColor;

	void Start () {
        // The fade is timed from this component's Start, not from game start.
        t = Time.time;
        currentColor = startColor;
    }
		
	/// <summary>
	/// A GUI.depth of 10 draws the quad behind GUI elements with a lower depth.
	/// </summary>
	void OnGUI() {
        // Draw a quad over the whole screen. Set it's depth to 
        // that is under any other GUI elements that will be put on
        // screen so the quad will be drawn behind all the GUI elements.
        GUI.depth = 10;
        // Set the color of the quad to the current color
        // So the alpha can be changed over time
        GUI.color = currentColor;
        // Draw a texture so the screen color isnt exactly the same as the fading
        // color but is "tinted"
        Texture2D texture = new Texture2D(1, 1);
        texture.SetPixel(0, 0, currentColor);
        texture.Apply();
        // Draw the texture stretched over the whole screen
         GUI.DrawTexture(
           new Rect(0, 0, Screen.width, Screen.height),
           texture);
        Destroy(texture);
    }

    /// <summary>
    /// Color.Lerp clamps its factor to 0..1, so the colour holds at endColor after the duration.
    /// With 3 s, at 1.5 s the alpha is 0.5.
    /// </summary>
    void FixedUpdate() {
        // Lerp over colors
        currentColor = Color.Lerp(startColor, endColor, (Time.time - t) / duration);
    }
}
