/*
 * Draws switch, zoom, jump and pick buttons with IMGUI and reads raw touches against their
 * rectangles to set input flags on the weapon, player and walker scripts. A touch that begins in a
 * rectangle sets its flag and records the finger; a later non-stationary phase from that same
 * finger inside the rectangle clears it. The pick button appears only after enablePickUp has been
 * received, and tapping it broadcasts PickItem. While GamePlayButtonsHandler.MF_MC is true,
 * touches are ignored and the three flags are held false.
 */
using UnityEngine;
using System;

/// <summary>
/// Draws user input buttons for mobiles
/// </summary>
public class PlayerGUIControls : MonoBehaviour {

    //MAIN BUTTONS
    public Rect switchRect = new Rect(0.7f * Screen.width, 0.817f * Screen.height, 0.088f * Screen.width, 0.15f * Screen.height);
    public Rect zoomRect = new Rect(0.74f * Screen.width, 0.85f * Screen.height, 0.1f * Screen.width, 0.15f * Screen.height);
    /// <summary>
    /// jumpRect is used as set, in pixels, while pickRect is entered as screen fractions and scaled
    /// in Start.
    /// </summary>
    public Rect jumpRect;
    public Rect pickRect;
    public GUISkin guiSkin;
    public PlayerWeapons playerWeaponsScript;
    public FPSPlayer fpsPlayerScript;
    public FPSRigidBodyWalker fpsRigidBodyWalker;

    //Touch Input manager
    private int switchFingerId = -1;
    private int zoomFingerId = -1;
    private int jumpFingerId = -1;
    private int pickFingerId = -1;
    
    //Bools
    private bool isPickable;

    //Crossharir Texture
    public Texture rectsnipper;

    void Start() {
        // OnGUI reads the skin back through this static, so this must run before the first OnGUI;
        // the skin needs custom styles at indexes 1, 2, 4 and 5.
        WeaponBehavior.guiSkin = guiSkin;

        //Place switch button relative to screen size
        switchRect = new Rect(0.77f * Screen.width, 0.65f * Screen.height, 0.088f * Screen.width, 0.15f * Screen.height);

        // Scales fractions to pixels once, e.g. an x of 0.5 on a 1280-wide screen becomes 640.
        pickRect = new Rect(pickRect.x * Screen.width, pickRect.y * Screen.height, pickRect.width * Screen.width, pickRect.height * Screen.height);

        //Pick references
        if (!playerWeaponsScript) {
            // Lookups by tag run only when no reference was assigned beforehand.
            playerWeaponsScript = GameObject.FindWithTag("gun").GetComponent<PlayerWeapons>();
        }

        if (!fpsPlayerScript) {
            fpsPlayerScript = GameObject.FindWithTag("Player").GetComponent<FPSPlayer>();
        }

        if (!fpsRigidBodyWalker) {
            fpsRigidBodyWalker = GameObject.FindWithTag("Player").GetComponent<FPSRigidBodyWalker>();
        }
    }

    void OnGUI() {
        // Button return values are ignored; the buttons only draw, and input comes from the touch
        // loop below.
        GUI.skin = WeaponBehavior.guiSkin;

        //Main buttons
        GUI.Button(switchRect, string.Empty, WeaponBehavior.guiSkin.customStyles[2]);
        GUI.Button(zoomRect, string.Empty, WeaponBehavior.guiSkin.customStyles[1]);
        GUI.Button(jumpRect, string.Empty, WeaponBehavior.guiSkin.customStyles[4]);

        //Dynamic buttons
        if (isPickable) {
            GUI.Button(pickRect, String.Empty, WeaponBehavior.guiSkin.customStyles[5]);
        }
        //HANDLE INPUT
        if (GamePlayButtonsHandler.MF_MC == false) {

            // OnGUI runs once per GUI event, so this loop can run more than once per frame.
            foreach (Touch touch in Input.touches) {
                
                Vector2 p = touch.position;
                // Touch y counts from the bottom, GUI y from the top; on a 720-high screen a touch
                // at y 100 becomes 620.
                p.y = Screen.height - p.y;

                //Detect normal switch touches
                if (switchRect.Contains(p)) {
                    // Switching works only while at least one of these five weapons is marked
                    // equipped.
                    if (PlayerPrefs.GetInt("equippedAK47") == 1 || PlayerPrefs.GetInt("equippedSnipperGun") == 1 || PlayerPrefs.GetInt("equippedShotGun") == 1 || PlayerPrefs.GetInt("equippedKatanaSword") == 1 || PlayerPrefs.GetInt("equippedMP5") == 1) {
                        if (touch.phase == TouchPhase.Began) {
                            switchFingerId = touch.fingerId;
                            playerWeaponsScript.switchGun = true;
                        }
                        else if (touch.phase != TouchPhase.Stationary && touch.fingerId == switchFingerId) {
                            playerWeaponsScript.switchGun = false;
                        }
                    }
                }

                ///Detect jump touches
                if (jumpRect.Contains(p)) {
                    if (touch.phase == TouchPhase.Began) {
                        jumpFingerId = touch.fingerId;
                        fpsRigidBodyWalker.jumpButton = true;
                    }
                    else if (touch.phase != TouchPhase.Stationary && touch.fingerId == jumpFingerId) {
                        fpsRigidBodyWalker.jumpButton = false;
                    }
                }               

                ///Detect zoom touches
                if (zoomRect.Contains(p)) {
                    if (touch.phase == TouchPhase.Began) {
                        zoomFingerId = touch.fingerId;
                        fpsPlayerScript.zoomButton = true;
                    }
                    else if (touch.phase != TouchPhase.Stationary && touch.fingerId == zoomFingerId) {
                        fpsPlayerScript.zoomButton = false;
                    }
                }

                //Detect pick touches
                if (isPickable) {
                    if (pickRect.Contains(p)) {
                        // Stationary also counts, so a held finger broadcasts PickItem again on
                        // every pass.
                        if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary) {
                            gameObject.BroadcastMessage("PickItem", SendMessageOptions.DontRequireReceiver);
                        }

                    }
                }
            }

        }
        else {
            //if mobile control is true then false all other following control.
            playerWeaponsScript.switchGun = false;
            // Clearing these each pass keeps no button held while MF_MC is true.
            fpsRigidBodyWalker.jumpButton = false;
            fpsPlayerScript.zoomButton = false;
        }
    }

    /// <summary>
    /// Receivers for the enablePickUp and disablePickUp messages broadcast by PickUpButtonStatic.
    /// </summary>
    void disablePickUp() {
        isPickable = false;
    }

    void enablePickUp() {
        isPickable = true;
    }
}
