/*
 * Drives the main menu, loading screen, ads, links, language choice, settings panel and screen
 * layout as a user would. The tests read ads through AdClientStandIn.Ads, which the GameTest
 * constructor clears, and read the printed output, the loaded level's name and object positions.
 * Menu taps act only after a short wait, and a scene opened from the menu arrives after a loading
 * screen of about six seconds.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Ads keeps every ad made during the test, so Last gives the newest of a size. An ad with no
    /// Size counts as an interstitial; the rest compare by Size.ToString(), for example 320x50. If
    /// there is no match, Last throws.
    /// </summary>
    static AdClientStandIn Ad(string size)
    {
        return AdClientStandIn.Ads.Last(ad => (ad.Size == null ? "interstitial" : ad.Size.ToString()) == size);
    }

    [Fact]
    public void AdsFollowTheSceneAndBackShowsTheInterstitial()
    {
        AdClientStandIn small = Ad("320x50");
        AdClientStandIn large = Ad("300x250");
        Assert.True(small.Loaded && large.Loaded && Ad("interstitial").Loaded);
        Assert.False(small.Shown || large.Shown);
        Tap("open_sub_menu");
        // After one second the loading scene shows the 300x250 banner, and the 320x50 is hidden.
        Wait(1);
        Assert.Equal("loading", Application.loadedLevelName);
        Assert.True(large.Shown && !small.Shown);
        Wait(6);
        Assert.True(small.Shown && !large.Shown);
        Open("tajwid");
        // The interstitial is taken before going back, because the newest one may afterwards be a
        // fresh object, which must be loaded.
        AdClientStandIn interstitial = Ad("interstitial");
        Tap("button_corner_back");
        Wait(0.5f);
        Assert.Equal("sub menu", Application.loadedLevelName);
        Assert.True(interstitial.Shown);
        Assert.True(Ad("interstitial").Loaded);
        Tap("button_corner_back");
        Wait(0.5f);
        Assert.Equal("main menu", Application.loadedLevelName);
        // The main menu's 320x50 is the same object as at start, so no new one was made.
        Assert.Same(small, Ad("320x50"));
        Assert.DoesNotContain(AdClientStandIn.Ads, ad => ad.Size != null && ad.Shown);
    }

    [Fact]
    public void MenuButtonsBackEscapeExitAndPromoNavigate()
    {
        Tap("open_sub_menu");
        Wait(0.1f);
        Assert.Contains("play: click", Output);
        // 0.1 seconds after the tap, the click has sounded and the button has swollen; the level
        // changes only by 0.4 seconds.
        Assert.True(GameObject.Find("open_sub_menu").transform.localScale.x > 1);
        Wait(0.3f);
        Assert.Equal("loading", Application.loadedLevelName);
        Wait(6.5f);
        Assert.Equal("sub menu", Application.loadedLevelName);
        Tap("button_corner_back");
        Wait(0.5f);
        Assert.Equal("main menu", Application.loadedLevelName);
        Open("cross-promo");
        // Escape returns from the promo at once, with no wait.
        Engine.PressKey(KeyCode.Escape);
        Assert.Equal("main menu", Application.loadedLevelName);
        Open("cross-promo");
        Tap("button_close_promo");
        // The close button is given 7 seconds, the same as Open allows for the loading screen.
        Wait(7);
        Assert.Equal("main menu", Application.loadedLevelName);
        Tap("button_corner_exit");
        Wait(0.5f);
        Assert.True(Engine.Stopped);
        // Exit must print quit exactly once.
        Assert.Single(Printed("quit"));
    }

    [Fact]
    public void EscapeOverAButtonAndBackToMainMenuShowNoInterstitial()
    {
        Open("sub menu");
        AdClientStandIn interstitial = Ad("interstitial");
        // The pointer rests on a link while Escape is pressed; the scene must stay, and the later
        // back to the main menu must show no interstitial, unlike the back from tajwid in the
        // first test.
        Engine.Point(GameObject.Find("ic_twitter"));
        Engine.PressKey(KeyCode.Escape);
        Wait(0.1f);
        Assert.Equal("sub menu", Application.loadedLevelName);
        Tap("button_corner_back");
        Wait(0.5f);
        Assert.Equal("main menu", Application.loadedLevelName);
        Assert.False(interstitial.Shown);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        // The three corner taps come with no wait between them, yet each of their addresses must
        // be printed, in tap order.
        Tap("button_corner_facebook");
        Tap("button_corner_playstore");
        Tap("button_corner_rate");
        Wait(0.5f);
        Open("cross-promo");
        Tap("belajar-berhitung");
        Wait(0.5f);
        Tap("button_corner_back");
        Wait(0.5f);
        Open("sub menu");
        Tap("ic_twitter");
        Tap("ic_mail");
        Wait(0.5f);
        Assert.Equal(new[]
        {
            "open url: https://www.facebook.com/sample.studio",
            "open url: https://play.google.com/store/apps/developer?id=Sample%20Studio",
            "open url: https://play.google.com/store/apps/details?id=com.example.belajaralquran",
            "open url: https://play.google.com/store/apps/details?id=com.example.belajarbersamasikembar",
            "open url: https://twitter.com/SampleStudio",
            "open url: mailto:contact@studio.example?subject=Review Aplikasi Belajar Berhitung",
        }, Printed("open url: "));
    }

    [Fact]
    public void LoadingCountsDownThenOpensTheLevel()
    {
        Tap("open_sub_menu");
        List<string> shown = new List<string>();
        int frame = 0;
        // At most 600 frames (10 seconds at 60 frames a second) are run; each label text is kept
        // once, in the order it first appears.
        for (; frame < 600 && Application.loadedLevelName != "sub menu"; frame++)
        {
            Engine.Frame();
            shown.AddRange(Labels().Where(label => !shown.Contains(label)));
        }
        Assert.Equal(new[] { "Loading... 2", "Loading... 1", "Loading... 0" }, shown);
        Assert.Equal("sub menu", Application.loadedLevelName);
        // The level must open within frames 360 to 390; for example, 372 frames give 6.2 seconds.
        Assert.InRange(frame / 60f, 6, 6.5f);
    }

    [Fact]
    public void LanguageButtonSetsAndSavesTheLanguageAfterTheClick()
    {
        Tap("lang_eng");
        // Right after the tap the language is unchanged; it changes and is saved under the key
        // "language" only after the wait.
        Assert.Equal("Indonesia", LanguageSetting.language);
        Wait(0.5f);
        Assert.Equal("English", LanguageSetting.language);
        Assert.Equal("English", PlayerPrefs.GetString("language"));
        Assert.True(Visible("title_eng"));
        Assert.False(Visible("title_indo"));
        Tap("lang_indo");
        Wait(0.5f);
        Assert.Equal("Indonesia", PlayerPrefs.GetString("language"));
        Assert.True(Visible("title_indo"));
        Assert.False(Visible("title_eng"));
    }

    [Fact]
    public void DeviceLanguageCountsOnlyWithNothingSaved()
    {
        // With the id-ID culture that GameTest sets, the codes are "in" and "ind".
        Assert.Equal("in", LanguageSetting.GetLanguage());
        Assert.Equal("ind", LanguageSetting.GetISO3Language());
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        Wait(0.1f);
        Assert.Equal("English", LanguageSetting.language);
        Assert.Equal("eng", LanguageSetting.GetISO3Language());
        CultureInfo.CurrentCulture = new CultureInfo("id-ID");
        Wait(0.1f);
        Assert.Equal("Indonesia", LanguageSetting.language);
        // With nothing saved, a culture that is neither English nor Indonesian leaves Indonesia.
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        Wait(0.1f);
        Assert.Equal("Indonesia", LanguageSetting.language);
        Tap("lang_eng");
        Wait(0.5f);
        // Once a choice is saved, the device culture no longer changes the language.
        CultureInfo.CurrentCulture = new CultureInfo("id-ID");
        Wait(0.1f);
        Assert.Equal("English", LanguageSetting.language);
    }

    [Fact]
    public void SettingsPanelSlidesDownAndCloseBringsTheButtonsBack()
    {
        Tap("button_corner_setting");
        Wait(1);
        Assert.True(Visible("panel"));
        Assert.True(GameObject.Find("panel").transform.position.y < 0.5f);
        // While the panel is down, the menu buttons are inactive, so Find returns null.
        Assert.Null(GameObject.Find("open_sub_menu"));
        Tap("close");
        Wait(1);
        Assert.False(Visible("panel"));
        Assert.True(GameObject.Find("panel").transform.position.y > 10.7f);
        Assert.True(Visible("open_sub_menu"));
    }

    [Fact]
    public void CornerButtonsSitInsetAndTheGuiScalesToTheScreen()
    {
        // At 1920x1200 with the camera's orthographicSize of 5, the view spans y from -5 to 5 and
        // x from -8 to 8, since 5 * 1920 / 1200 = 8. The corner buttons then sit 0.83 in from the
        // sides and 0.7 from the top or bottom, and rate sits 2.5 in.
        Screen.width = 1920;
        Screen.height = 1200;
        Wait(0.1f);
        Vector3 exit = GameObject.Find("button_corner_exit").transform.position;
        Vector3 playstore = GameObject.Find("button_corner_playstore").transform.position;
        Vector3 rate = GameObject.Find("button_corner_rate").transform.position;
        Assert.Equal(-8 + 0.83f, exit.x, 3);
        Assert.Equal(5 - 0.7f, exit.y, 3);
        Assert.Equal(8 - 0.83f, playstore.x, 3);
        Assert.Equal(-5 + 0.7f, playstore.y, 3);
        Assert.Equal(8 - 2.5f, rate.x, 3);
        Assert.Equal(5 - 0.7f, rate.y, 3);
        Assert.Equal(-8 + 0.83f, GameObject.Find("button_corner_facebook").transform.position.x, 3);
        Assert.Equal(5 - 0.7f, GameObject.Find("button_corner_setting").transform.position.y, 3);
        Tap("open_sub_menu");
        Wait(1);
        // The 1280x800 GUI is scaled by 1.5 to fill 1920x1200, so screen 900 and 600 are 600 and
        // 400 in GUI units.
        Rect loading = Engine.Labels.Single().rect;
        Assert.Equal(900, loading.x, 3);
        Assert.Equal(600, loading.y, 3);
    }
}
