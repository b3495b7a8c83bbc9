// Stand-in for the mobile joystick asset: position is where the stick is held, (0,0) at rest and
// (1,0) at full right; the example sets it from the player's input.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Vector2 position;
}
