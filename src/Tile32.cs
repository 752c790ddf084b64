using UnityEngine;

public class Tile32 : MonoBehaviour
{
    public Animation Pencil1;
    public Animation Pencil2;
    // Start is called before the first frame update
    void Start()
    {
        // Both Inspector fields must be assigned, or this line throws before any trigger runs.
        Pencil1 = Pencil1.GetComponent<Animation>();
        Pencil2 = Pencil2.GetComponent<Animation>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider Other)
    {
        if (Other.name == "Player")
        {
            Debug.Log("Tile-32");
            // Both animations play on every entry by the Player.
            Pencil1.Play();
            Pencil2.Play();
        }
    }
}
