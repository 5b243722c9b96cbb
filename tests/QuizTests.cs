/*
 * These tests drive the quiz scenes end to end through the test harness. Each test opens a quiz,
 * answers through its script, and checks the played sounds, visible labels and objects, and the
 * scene that loads. The static Scoreboard fields and Application.loadedLevelName are read only
 * after the last answer, because they change once a quiz ends. The helpers at the top count stars,
 * load the scoreboard with preset scores, and collect the asked prompts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class QuizTests : GameTest
{
    /// <summary>
    /// Counts visible objects whose names start with "star_". This gives the number of stars the
    /// scoreboard is showing.
    /// </summary>
    static int Stars()
    {
        return Engine.Visible().Count(item => item.name.StartsWith("star_"));
    }

    /// <summary>
    /// Skips playing a quiz: it sets the static scores and then loads the scene, so the scene
    /// starts with these numbers. It then waits 0.1 seconds before the caller looks at the scene.
    /// </summary>
    static void ShowScoreboard(int wrong)
    {
        Scoreboard.scoreBenar = 20;
        Scoreboard.scoreSalah = wrong;
        Scoreboard.totalSoal = 20;
        Application.LoadLevel("Scoreboard");
        Wait(0.1f);
    }

    /// <summary>
    /// Answers every question right and gives the prompts asked.
    /// </summary>
    static List<string> AskAll(MonoBehaviour quiz, int count)
    {
        List<string> asked = new List<string>();
        for (int i = 0; i < count; i++)
        {
            // The prompt is read before answering, because a right answer moves on to the next
            // question.
            asked.Add(Question().text);
            AnswerRight(quiz);
        }
        return asked;
    }

    [Fact]
    public void LetterQuizAsksTwentyLettersOnceEachThenScores()
    {
        Open("sub menu", "tebak hijaiyah");
        TebakHijaiyah quiz = Script<TebakHijaiyah>();
        // One wrong answer comes before the twenty right ones, so the scoreboard should end with
        // 20 right and 1 wrong.
        AnswerWrong(quiz);
        Assert.Contains("play: salah", Output);
        Assert.Contains("1", Labels());
        List<string> asked = AskAll(quiz, 20);
        Assert.Matches("play: (bagus|pintar)", Output);
        // Twenty distinct prompts across twenty questions means no letter was asked twice.
        Assert.Equal(20, asked.Distinct().Count());
        Assert.Contains("Syin", asked);
        Assert.Contains("Jim", asked);
        Assert.Equal("Scoreboard", Application.loadedLevelName);
        Assert.Equal(20, Scoreboard.scoreBenar);
        Assert.Equal(1, Scoreboard.scoreSalah);
        Assert.Equal("tebak hijaiyah", Scoreboard.previousScene);
    }

    [Fact]
    public void HarokatQuizGoesInOrderWithThePromptBesideTheSpeakingChild()
    {
        Open("sub menu", "tebak harokat");
        TebakHarokat quiz = Script<TebakHarokat>();
        Assert.Equal("Ta", Question().text);
        for (int number = 1; number <= 20; number++)
        {
            // Only questions 11 to 15 belong to the girl. For example, number 12 expects x 700 and
            // bubble_cewek, while number 16 goes back to 370 and bubble_cowok.
            bool girl = number >= 11 && number <= 15;
            Assert.Equal(girl ? 700 : 370, Question().rect.x);
            Assert.Equal(girl, Visible("bubble_cewek"));
            Assert.Equal(!girl, Visible("bubble_cowok"));
            AnswerRight(quiz);
        }
        Assert.Equal("Scoreboard", Application.loadedLevelName);
        Assert.Equal(20, Scoreboard.scoreBenar);
    }

    [Fact]
    public void WrongAnswerCountsAfterTheBuzzerAndOtherTapsAreNoAnswer()
    {
        Open("sub menu", "tebak harokat");
        Tap("b");
        Assert.Contains("play: salah", Output);
        // The wrong count lags the sound: it shows "1" only after the 0.6 second wait. The prompt
        // is still "Ta", so a wrong answer does not advance the quiz.
        Assert.DoesNotContain("1", Labels());
        Wait(0.6f);
        Assert.Contains("1", Labels());
        Assert.Equal("Ta", Question().text);
        Wait(0.1f);
        // Only output after this point is checked, so the back tap must play neither answer sound.
        int played = Output.Length;
        Tap("button_corner_back");
        Assert.DoesNotContain("salah", Output.Substring(played));
        Assert.DoesNotContain("bagus", Output.Substring(played));
    }

    [Fact]
    public void EnglishTablesReplaceTheIndonesianOnes()
    {
        // The language is switched before the quiz opens. After one right answer, the next harokat
        // prompt is expected to be "Shee".
        Tap("lang_eng");
        Wait(0.5f);
        Open("sub menu", "tebak harokat");
        TebakHarokat quiz = Script<TebakHarokat>();
        AnswerRight(quiz);
        Assert.Equal("Shee", Question().text);
        Assert.Matches("play: (good|great)", Output);
        Tap("button_corner_back");
        Wait(0.5f);
        Open("tebak hijaiyah");
        List<string> asked = AskAll(Script<TebakHijaiyah>(), 20);
        Assert.Contains("Sheen", asked);
        Assert.DoesNotContain("Syin", asked);
    }

    [Fact]
    public void SuratQuizShowsThreePicturesWithTheRightNameOnItsSlot()
    {
        Open("sub menu", "tebak surat");
        TebakSurat quiz = Script<TebakSurat>();
        List<string> pictures = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            pictures.Add(GameObject.Find("pic_soal").GetComponent<SpriteRenderer>().sprite.name);
            // Maps the answer letter to a slot from 0 to 3 in a two by two grid. For example, 'b'
            // gives 1, so x is 748 and y is 350, while 'c' gives 2, so x is 330 and y is 490.
            int slot = "abcd".IndexOf(quiz.jawabanBenar);
            Rect right = Engine.Labels.Single(label => label.text.Contains("ayat")).rect;
            Assert.Equal(slot % 2 == 0 ? 330 : 748, right.x);
            Assert.Equal(slot < 2 ? 350 : 490, right.y);
            // The right option is the one label containing "ayat". The three other labels starting
            // with "QS" are the other options.
            Assert.Equal(3, Engine.Labels.Count(label => label.text.StartsWith("QS") && !label.text.Contains("ayat")));
            AnswerRight(quiz);
        }
        Assert.Equal(3, pictures.Distinct().Count());
        Assert.Equal("Scoreboard", Application.loadedLevelName);
        Assert.Equal(3, Scoreboard.scoreBenar);
    }

    [Fact]
    public void TajwidQuizAsksEighteenPicturesOnceEach()
    {
        Open("sub menu", "tebak tajwid");
        TebakTajwid quiz = Script<TebakTajwid>();
        List<string> asked = new List<string>();
        for (int i = 0; i < 18; i++)
        {
            // Exactly one "soal_" object is visible for each question.
            asked.Add(Engine.Visible().Single(item => item.name.StartsWith("soal_")).name);
            AnswerRight(quiz);
        }
        Assert.Equal(18, asked.Distinct().Count());
        Assert.Equal("Scoreboard", Application.loadedLevelName);
        Assert.Equal(18, Scoreboard.scoreBenar);
        Assert.Equal(18, Scoreboard.totalSoal);
    }

    [Fact]
    public void ScoreboardCountsStarsAndCheersThenReplaysTheQuiz()
    {
        Tap("lang_eng");
        Wait(0.5f);
        Open("sub menu", "tebak surat");
        TebakSurat quiz = Script<TebakSurat>();
        // One wrong answer and three right ones give the English labels "3" and "1", with three
        // stars and a cheer.
        AnswerWrong(quiz);
        for (int i = 0; i < 3; i++)
            AnswerRight(quiz);
        Assert.Contains("Correct Answer: 3", Labels());
        Assert.Contains("Wrong Answer  : 1", Labels());
        Assert.Equal(3, Stars());
        Assert.Contains("play: cheers", Output);
        Tap("buttonReload");
        // After seven seconds, the reload button should have brought back the quiz that led to the
        // scoreboard.
        Wait(7);
        Assert.Equal("tebak surat", Application.loadedLevelName);
    }

    [Fact]
    public void StarsFallAsWrongAnswersGrow()
    {
        // No language was chosen, so the labels are the Indonesian ones. Out of 20, ten wrong
        // answers still give 3 stars, eleven give 2, and twenty give 1.
        ShowScoreboard(10);
        Assert.Equal(3, Stars());
        Assert.Contains("Jawaban Benar: 20", Labels());
        Assert.Contains("Jawaban Salah: 10", Labels());
        ShowScoreboard(11);
        Assert.Equal(2, Stars());
        ShowScoreboard(20);
        Assert.Equal(1, Stars());
    }
}
