// Stand-in for the first-person controller asset that the scenes use: the fields and methods that the
// scripts call, and nothing of its own movement, look or shooting.
using UnityEngine;

public class FPSRigidBodyWalker : MonoBehaviour
{
    public static int inputY;
    public int inputX;
    public bool jumpButton;
}

public class SmoothMouseLook : MonoBehaviour
{
    public static float rotationX;
    public static float rotationY;
    public static bool newValue;
}

public class WeaponBehavior : MonoBehaviour
{
    public static GUISkin guiSkin;
    public static int zombieIndex;
    public static int ZombiesLeftCounter;
    public static int HeadShots;
    public static int lv3layerzombieIndex;
    public static int p2ZombieL4Index;
    public static int p3ZombieL4Index;
    public bool haveWeapon;
    public int bulletsLeft;
}

public class PlayerWeapons : MonoBehaviour
{
    public bool switchGun;
    public GameObject[] weaponOrder;
    public int childNum;
}

public class FPSPlayer : MonoBehaviour
{
    public bool zoomButton;
    public float hitPoints = 100f;

    // The asset shakes the view when hit; here the hit is printed.
    public void ApplyDamage(float damage)
    {
        hitPoints -= damage;
        System.Console.WriteLine("player jerk: damage " + damage + ", hit points " + hitPoints);
    }
}
