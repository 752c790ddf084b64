/*
 * Static control mode and speed shared process-wide; tests set them directly.
 */
using UnityEngine;

public class PlayerMotor : MonoBehaviour
{
    public static int ControlCheck;
    public static float Speed = 10;
}
