/*
 * Each frame, writes today's date into a text label and, when T is pressed, sets the play button's
 * image; three public methods each set one button's image to its assigned sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class MainMenuButtonManager : MonoBehaviour
{

    public Button TapToPlayBtn;
    public Sprite TapToPlay;
    public Sprite TapToPlayUntap;
    public Button StoreBtn;
    public Sprite Store;
    public Sprite StoreUntap;
    public Button SettingsBtn;
    public Sprite Settings;
    public Sprite SettingsUntap;
    public Text dateText;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.T))
        {
            TapToPlayBtn.image.sprite = TapToPlay;
        }
        // Runs every frame; the "dd/MM/yy" format gives a two-digit day, month and year, such as
        // "07/11/25".
        dateText.text = DateTime.Today.ToString("dd/MM/yy");
    }

    public void TTP()
    {
        TapToPlayBtn.image.sprite = TapToPlay;
    }

    public void Stngs()
    {
        SettingsBtn.image.sprite = Settings;
    }

    public void Str()
    {
        StoreBtn.image.sprite = Store;
    }

}
