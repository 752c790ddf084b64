/*
 * xUnit tests that drive Program through the same command lines as standard input. Play reloads
 * the scene for every call, so scripts start fresh, but static state such as Time.timeScale, the
 * score and PlayerMotor fields survives between calls and tests. That is why tests set those
 * statics before playing. CaptureLog swaps the console writer so Debug.Log output can be compared.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Runs each command in order on a fresh scene and returns the named script cast to T.
    /// </summary>
    static T Play<T>(string name, params string[] lines)
    {
        Program.Load();
        Array.ForEach(lines, Program.Run);
        return (T)(object)Program.Scene[name];
    }

    static StringWriter CaptureLog()
    {
        var log = new StringWriter();
        // Everything written to the console afterwards, including Debug.Log and Main-style output,
        // collects in the returned writer.
        Console.SetOut(log);
        return log;
    }

    [Fact]
    public void MainMenuClicksAndKeyTShowTappedSprites()
    {
        var menu = Play<MainMenuButtonManager>("MainMenu", "frame 1");
        // One frame without a key leaves the sprite Load assigned.
        Assert.Equal("TapToPlayUntap", menu.TapToPlayBtn.image.sprite.name);
        // Holding T for one frame swaps in the TapToPlay sprite.
        Array.ForEach(new[] { "key T", "frame 1" }, Program.Run);
        Assert.Equal(menu.TapToPlay, menu.TapToPlayBtn.image.sprite);
        // A second Play starts a new scene, so the click results are not mixed with the key press
        // above.
        menu = Play<MainMenuButtonManager>("MainMenu", "click MainMenu TTP", "click MainMenu Stngs", "click MainMenu Str");
        Assert.Equal((menu.TapToPlay, menu.Settings, menu.Store), (menu.TapToPlayBtn.image.sprite, menu.SettingsBtn.image.sprite, menu.StoreBtn.image.sprite));
    }

    [Fact]
    public void SettingsScreenClicksShowTappedSprites()
    {
        var screen = Play<Settings_ButtonManager>("SettingsScreen", "click SettingsScreen MM", "click SettingsScreen Str");
        Assert.Equal((screen.MMSprite, screen.Store), (screen.MainMenuBtn.image.sprite, screen.StoreBtn.image.sprite));
    }

    [Fact]
    public void StoreScreenClicksShowTappedSprites()
    {
        var screen = Play<Store_ButtonManager>("StoreScreen", "click StoreScreen MM", "click StoreScreen SettingClick");
        Assert.Equal((screen.MMSprite, screen.Settings), (screen.MainMenuBtn.image.sprite, screen.SettingsBtn.image.sprite));
    }

    [Fact]
    public void EachScreenShowsTodayWithTheCulturesSeparator()
    {
        var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        // A custom separator proves the date follows the current culture rather than a fixed "/".
        culture.DateTimeFormat.DateSeparator = "-";
        CultureInfo.CurrentCulture = culture;
        // Start and one Update have run on all scripts, so each screen's dateText is filled.
        Play<MonoBehaviour>("MainMenu", "frame 1");
        var today = DateTime.Today;
        foreach (var name in new[] { "MainMenu", "SettingsScreen", "StoreScreen" })
        {
            // Expects two-digit day and month and the year's last two digits; dynamic reaches
            // dateText on three unrelated types.
            Assert.Equal($"{today.Day:00}-{today.Month:00}-{today.Year % 100:00}", (string)((dynamic)Program.Scene[name]).dateText.text);
        }
    }

    [Fact]
    public void SettingsClickPausesAndOkResumesAnyOtherTimeScale()
    {
        Time.timeScale = 1;
        var popup = Play<SettingScreenPopup>("SettingScreenPopup", "click SettingScreenPopup OnSettingClick");
        // Opening settings shows both objects and stops time.
        Assert.Equal((true, true, 0f), (popup.Settings_Trans.activeSelf, popup.SettingScreenPanel.activeSelf, Time.timeScale));
        Program.Run("click SettingScreenPopup OnOkClick");
        Assert.Equal((false, false, 1f), (popup.Settings_Trans.activeSelf, popup.SettingScreenPanel.activeSelf, Time.timeScale));
        Time.timeScale = 0.5f;
        Program.Run("click SettingScreenPopup OnSettingClick");
        // With timeScale at 0.5, the settings click sets it to 1 and leaves PauseScore false.
        Assert.Equal((1f, false), (Time.timeScale, popup.PauseScore));
    }

    [Fact]
    public void ScoreFallsOnlyWhilePaused()
    {
        Time.timeScale = 1;
        GameManagerScript.Score_Increase = 0;
        Play<SettingScreenPopup>("SettingScreenPopup", "click SettingScreenPopup OnSettingClick", "frame 60");
        // Sixty paused frames take the score from 0 to -30, half a point per frame.
        Assert.Equal(-30, GameManagerScript.Score_Increase);
        Array.ForEach(new[] { "click SettingScreenPopup OnOkClick", "frame 10" }, Program.Run);
        // After OK, ten more frames leave the score unchanged.
        Assert.Equal(-30, GameManagerScript.Score_Increase);
    }

    [Fact]
    public void TicksFollowClicksThenControlCheck()
    {
        PlayerMotor.ControlCheck = 3;
        var popup = Play<SettingScreenPopup>("SettingScreenPopup", "click SettingScreenPopup OnMotionControlClick", "frame 1");
        // ControlCheck 3 after the motion-control click shows only the motion tick.
        Assert.Equal((true, false), (popup.Tick_MC.activeSelf, popup.Tick_SC.activeSelf));
        PlayerMotor.ControlCheck = 1;
        Program.Run("frame 1");
        // Switching ControlCheck to 1 moves the tick to the other option on the next frame, and 2
        // moves it back.
        Assert.Equal((false, true), (popup.Tick_MC.activeSelf, popup.Tick_SC.activeSelf));
        PlayerMotor.ControlCheck = 2;
        Program.Run("frame 1");
        Assert.Equal((true, false), (popup.Tick_MC.activeSelf, popup.Tick_SC.activeSelf));
    }

    [Fact]
    public void OnlyThePlayerOnTile32PlaysBothPencils()
    {
        var log = CaptureLog();
        var tile = Play<Tile32>("Tile32", "enter Tile32 Enemy");
        // A collider named Enemy starts neither pencil.
        Assert.False(tile.Pencil1.isPlaying || tile.Pencil2.isPlaying);
        Program.Run("enter Tile32 Player");
        Assert.True(tile.Pencil1.isPlaying && tile.Pencil2.isPlaying);
        // Only the Player entry wrote to the log, once.
        Assert.Equal("Tile-32", log.ToString().Trim());
    }

    [Fact]
    public void OnlyThePlayerOnTheSharpenerStops()
    {
        var log = CaptureLog();
        PlayerMotor.Speed = 5;
        Play<sharpenerScript>("Sharpener", "enter Sharpener Enemy");
        // Speed is preset to 5 so a change to 0 can be told apart from the start value.
        Assert.Equal(5, PlayerMotor.Speed);
        Program.Run("enter Sharpener Player");
        Assert.Equal(0, PlayerMotor.Speed);
        Assert.Equal("Sharpener Collision", log.ToString().Trim());
    }
}
