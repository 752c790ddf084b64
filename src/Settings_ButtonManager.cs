using UnityEngine;
using UnityEngine.UI;
using System;

public class Settings_ButtonManager : MonoBehaviour
{
    public Button StoreBtn;
    public Sprite Store;
    public Button MainMenuBtn;
    public Sprite MMSprite;
    public Text dateText;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This rewrites the label every frame. The "/" separator depends on the current culture.
        dateText.text = DateTime.Today.ToString("dd/MM/yy");
    }

    public void MM()
    {
        // This only sets the sprite. Nothing in this class changes it back.
        MainMenuBtn.image.sprite = MMSprite;
    }

    public void Str()
    {
        StoreBtn.image.sprite = Store;
    }
}
