/*
 * Shows the on or off icons for sound effects and for music once at start, from MyAudioSettings: a
 * value of 1 shows the on object and hides the off one, and any other value does the reverse.
 */
using UnityEngine;

public class soundManageScript : MonoBehaviour
{

    public GameObject soundOn;
    public GameObject soundOff;
    public GameObject musicOn;
    public GameObject musicOff;

    // Use this for initialization
    void Start()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }
        else
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }
        if (MyAudioSettings.background == 1)
        {
            musicOn.SetActive(true);
            musicOff.SetActive(false);
        }
        else
        {
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }
    }

}
