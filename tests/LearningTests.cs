/*
 * Plays the learning scenes through GameTest: each test opens a scene from the main menu with
 * Open, then taps letters, pager buttons and tabs. It checks the "play: " lines that clips print,
 * the caption Text, which pages are active or drawn, and the GUI labels. Caption and Active see
 * the scene through GameObject.Find, which returns only objects active in the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LearningTests : GameTest
{
    /// <summary>
    /// The Text that shows the tapped letter's name and carries the font size chosen for it.
    /// </summary>
    static Text Caption()
    {
        return GameObject.Find("hijaiyahText").GetComponent<Text>();
    }

    /// <summary>
    /// This goes by being active in the hierarchy, unlike Visible, which asks Engine.Visible
    /// whether the object is drawn.
    /// </summary>
    static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }

    [Fact]
    public void TappedLetterPlaysBouncesAndShowsItsName()
    {
        Open("sub menu", "hijaiyah");
        Tap("1_alif");
        // Only 0.05 seconds after the tap, the scale must already exceed 1, so the check falls
        // early in the bounce.
        Wait(0.05f);
        Assert.Contains("play: 1_alif", Output);
        Assert.True(GameObject.Find("1_alif").transform.localScale.x > 1);
        Assert.Equal("Alif", Caption().text);
        // A short name such as Alif gets 40, against 30 for Lamalif in the next test.
        Assert.Equal(40, Caption().fontSize);
    }

    [Fact]
    public void LetterTapsWaitForTheClipAndLongNamesGetTheSmallerFont()
    {
        // The language is chosen only once the click's half second has passed, as MenuTests shows,
        // so each language tap is followed by a wait.
        Tap("lang_eng");
        Wait(0.5f);
        Open("sub menu", "hijaiyah");
        Tap("1_alif");
        // This tap comes while alif's clip still plays, so it must neither play nor change the
        // caption.
        Tap("28_lamalif");
        Assert.DoesNotContain("play: 28_lamalif", Output);
        Assert.Equal("Aleef", Caption().text);
        Wait(0.5f);
        Tap("28_lamalif");
        Assert.Contains("play: 28_lamalif", Output);
        Assert.Equal("Lamalif", Caption().text);
        Assert.Equal(30, Caption().fontSize);
    }

    [Fact]
    public void FatkhaModeShowsItsTableAndLeavesButtonsToThePager()
    {
        Open("menu harokat", "fatkha");
        Tap("2_ba");
        Assert.Contains("play: ba", Output);
        Assert.Equal("Ba", Caption().text);
        Wait(0.5f);
        // This renames the first clip of the list after the pager button, so a tap on buttonNext
        // has a clip of its own name.
        Script<ButtonHijaiyah>().audioList[0].name = "buttonNext";
        Tap("buttonNext");
        Wait(0.5f);
        // The newline makes only a clip named exactly a match, not one such as alif.
        Assert.DoesNotContain("play: a\n", Output);
        Assert.Equal("Ba", Caption().text);
        Assert.True(Active("page_2"));
    }

    [Fact]
    public void LetterPlaysTheClipOfTheSameName()
    {
        Open("sub menu", "mengenal hijaiyah");
        Tap("ba");
        Assert.Contains("play: ba", Output);
    }

    [Fact]
    public void PagerMovesOnePageHidesTheEndButtonsAndJumpsByShortcut()
    {
        Open("sub menu", "tajwid");
        Assert.True(Visible("tajwid_1") && !Visible("tajwid_2"));
        Assert.False(Visible("buttonPrev"));
        // The prev button is active but not drawn on page 1; had this tap moved a page, next would
        // not land on tajwid_2.
        Tap("buttonPrev");
        Tap("buttonNext");
        Wait(0.5f);
        Assert.True(Visible("tajwid_2") && !Visible("tajwid_1"));
        // The page that is left slides out to x = -200.
        Assert.Equal(-200, GameObject.Find("tajwid_1").transform.position.x);
        Tap("buttonPrev");
        Wait(0.5f);
        Assert.True(Visible("tajwid_1"));
        // This shortcut jumps straight to page 3.
        Tap("mode_idgham");
        Wait(0.5f);
        Assert.True(Visible("tajwid_3"));
        Tap("buttonNext");
        Wait(0.5f);
        Assert.True(Visible("tajwid_4") && !Visible("buttonNext") && Visible("buttonPrev"));
        // On the last page the hidden next button must leave tajwid_4 in place.
        Tap("buttonNext");
        Wait(0.5f);
        Assert.True(Visible("tajwid_4"));
    }

    [Fact]
    public void CaptionedPagerSwitchesTheActivePageInTheChosenLanguage()
    {
        Tap("lang_eng");
        Wait(0.5f);
        Open("sub menu", "bahasa arab");
        Assert.True(Active("kata_1") && !Active("kata_2"));
        // In English, each page shows its meaning and its transliteration as two labels.
        Assert.Contains("Book", Labels());
        Assert.Contains("Kitaabun", Labels());
        Tap("buttonNext");
        Wait(0.5f);
        Assert.True(Active("kata_2") && !Active("kata_1"));
        Assert.Contains("Pen", Labels());
        Assert.Contains("Qalamun", Labels());
        Tap("shortcut_baabun");
        Wait(0.5f);
        Assert.True(Active("kata_3") && !Active("kata_2"));
        Assert.Contains("Door", Labels());
        Assert.Contains("Baabun", Labels());
    }

    [Fact]
    public void HarokatCaptionsStayIndonesianAndEndButtonsHide()
    {
        Tap("lang_eng");
        Wait(0.5f);
        Open("menu harokat", "fatkha");
        // Even with English chosen, this caption is Fathah (n).
        Assert.Contains("Fathah (1)", Labels());
        Assert.False(Visible("buttonPrev"));
        Tap("buttonPrev");
        Wait(0.5f);
        Assert.True(Active("page_1"));
        Tap("buttonNext");
        Wait(0.5f);
        Tap("buttonNext");
        Wait(0.5f);
        Assert.True(Active("page_3") && !Active("page_2"));
        Assert.False(Visible("buttonNext"));
        Assert.Contains("Fathah (3)", Labels());
    }

    [Fact]
    public void PlayButtonPlaysTheCurrentPagesClip()
    {
        Open("sub menu", "bahasa arab");
        Tap("buttonNext");
        Wait(0.5f);
        // On page 2 the play button plays that page's word, qalamun.
        Tap("buttonSoundPlay");
        Assert.Contains("play: qalamun", Output);
    }

    [Fact]
    public void HarokatMenuShowsTheFirstPageAndTabsChooseTheirPage()
    {
        Open("menu harokat");
        Assert.True(Active("page_fatkha") && !Active("page_kasroh"));
        // No wait follows these tab taps, so the switch must take effect at once.
        Tap("button_kasroh");
        Assert.True(Active("page_kasroh") && !Active("page_fatkha"));
        Tap("button_fatkha");
        Assert.True(Active("page_fatkha") && !Active("page_kasroh"));
    }
}
