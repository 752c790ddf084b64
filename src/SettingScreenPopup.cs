/*
 * Shows and hides a settings popup that pauses the game, and marks the control mode stored in
 * PlayerMotor.ControlCheck with one of two ticks. Opening and closing both flip Time.timeScale
 * between 0 and 1 and set PauseScore to match.
 */
using UnityEngine;

public class SettingScreenPopup : MonoBehaviour
{
    public bool PauseScore;

    public GameObject Settings_Trans;
    public GameObject SettingScreenPanel;

    public GameObject Tick_MC;
    public GameObject Tick_SC;

    private void Update()
    {
        // Update still runs at timeScale 0, so while paused Score_Increase drops by 0.5 every
        // frame.
        if(PauseScore)
        {
            GameManagerScript.Score_Increase = GameManagerScript.Score_Increase - 0.5f;
            
        }

        TickCheck();
    }

    public void OnSettingClick()
    {
        Settings_Trans.SetActive(true);
        SettingScreenPanel.SetActive(true);
        // Any timeScale other than 1, such as 0.5, takes the else branch and resumes at 1.
        if (Time.timeScale == 1)
        {
            Time.timeScale = 0;
            PauseScore = true;
        }
        else
        {
            Time.timeScale = 1;
            PauseScore = false;
        }

    }
    public void OnOkClick()
    {
        Settings_Trans.SetActive(false);
        SettingScreenPanel.SetActive(false);
        if (Time.timeScale == 1)
        {
            Time.timeScale = 0;
            PauseScore = true;
        }
        else
        {
            Time.timeScale = 1;
            PauseScore = false;
        }
    }

    public void OnMotionControlClick()
    {
        Tick_MC.SetActive(true);
        Tick_SC.SetActive(false);
    }

    public void OnScreenControlClick()
    {
        Tick_MC.SetActive(false);
        Tick_SC.SetActive(true);
    }

    public void TickCheck()
    {
        // Runs every frame, so the ticks follow ControlCheck; any value other than 1 or 2 leaves
        // them as last clicked.
        if(PlayerMotor.ControlCheck == 1)
        {
            OnScreenControlClick();
        }
        else if(PlayerMotor.ControlCheck == 2)
        {
            OnMotionControlClick();
        }
    }
}
