using UnityEngine;
using UnityEngine.UI;
using System;    

public class Store_ButtonManager : MonoBehaviour
{

    public Button MainMenuBtn;
    public Sprite MMSprite;
    public Button SettingsBtn;
    public Sprite Settings;
    public Text dateText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This rewrites the label every frame, so the date stays current. The "/" follows the
        // current culture's date separator.
        dateText.text = DateTime.Today.ToString("dd/MM/yy");
    }

    public void MM()
    {
        MainMenuBtn.image.sprite = MMSprite;
    }

    public void SettingClick()
    {
        SettingsBtn.image.sprite = Settings;
    }
}
