using UnityEngine;

public class sharpenerScript : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider Other)
    {
        // Matches on the exact GameObject name, so renaming the player object stops this trigger
        // from firing.
        if (Other.name == "Player")
        {
            Debug.Log("Sharpener Collision");
            // Speed is set through the PlayerMotor type rather than the colliding object.
            PlayerMotor.Speed = 0;
        }
    }
}
