/*
 * Static score shared by every instance; Program prints it after each input line.
 */
using UnityEngine;

public class GameManagerScript : MonoBehaviour
{
    public static float Score_Increase;
}
