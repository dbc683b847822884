/*
 * Drives the quiz game end to end by sending text commands to Player (clicks, the back key, timed
 * waits) and then reading scene objects, PlayerPrefs and the scores, achievements and event counts
 * recorded on PlayGamesPlatform. The constructor points PlayerPrefs at a fresh temporary path,
 * clears the Play Games records and the signed-out flag, and only then calls Player.Start, so each
 * test begins at the main menu with no stored progress. Dispose deletes the file and clears the
 * variable. Expected values come from Level and Question data wherever the test does not spell out
 * the text. Settings are read from environment variables and prefs, so a test must change them
 * before Player.Start or before reopening the scene that reads them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Assets.AjedrezyMatematicas;
using Assets.Classes;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the console player: each test starts at the main menu with empty
/// PlayerPrefs in a file of its own, signed in to Play Games.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// GetTempFileName creates an empty file at this path; the constructor deletes it so that
    /// PlayerPrefs starts without a file rather than with an empty one.
    /// </summary>
    private readonly string prefsFile = Path.GetTempFileName();
    /// <summary>
    /// The platform instance is shared by every test, so its scores, achievements and event counts
    /// are cleared in the constructor rather than recreated.
    /// </summary>
    private readonly PlayGamesPlatform playGames = PlayGamesPlatform.Instance;

    public GameTests()
    {
        File.Delete(prefsFile);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        // Clearing the flag undoes the signed-out test, which sets it and then calls Player.Start
        // again itself.
        Environment.SetEnvironmentVariable("PLAYGAMES_SIGNED_OUT", null);
        playGames.scores.Clear();
        playGames.achievements.Clear();
        playGames.Events.counts.Clear();
        // Start runs only after the prefs path and sign-in flag are in place; the sign-in test
        // expects the player name to be stored by this call already.
        Player.Start();
    }

    public void Dispose()
    {
        File.Delete(prefsFile);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", null);
    }

    private static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Player.Execute(command);
        }
    }

    private static void Wait(int frames)
    {
        // Converts frames to seconds at 60 frames a second, written with a dot whatever the
        // current culture; for example 90 frames becomes "wait 1.5".
        Run("wait " + (frames / 60.0).ToString("R", CultureInfo.InvariantCulture));
    }

    private static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    private static string PictureOf(string name)
    {
        return GameObject.Find(name).GetComponent<Image>().sprite.name;
    }

    private static bool Shown(string name)
    {
        // Shown is true whenever Find returns an object by that name; the tests use it to tell
        // whether a popup, picture or button is currently on screen.
        return GameObject.Find(name) != null;
    }

    private static void OpenLevel(int level)
    {
        // Goes through the main menu, the level selector and the explanation screen, so the
        // level's button must already be unlocked by "Level Position".
        Run("click levelsButton", "click Button Level " + level, "click startButton");
    }

    /// <summary>
    /// Dismisses the opening dialog and answers every question right through the option buttons,
    /// waiting before the last one; the dialog after it is left open.
    /// </summary>
    private static void AnswerAllRight(int level, int secondsBeforeLast)
    {
        // Answers are taken from a fresh Level, so the clicks follow the level's own data and not
        // numbers written into the test.
        List<Question> questions = new Level(level).questions;
        Run("click PopUp");
        for (int index = 0; index < questions.Count; index++)
        {
            if (index == questions.Count - 1)
            {
                // The wait comes before the last answer so that it counts toward the level's
                // finishing time; for example 100 seconds keeps the finish under 3 minutes.
                Run("wait " + secondsBeforeLast);
            }
            Run("click ButtonOption" + questions[index].answer);
            if (index < questions.Count - 1)
            {
                Run("click PopUp");
            }
        }
    }

    [Fact]
    public void MainMenu_SignIn_StoresThePlayerNameAndEnablesPlayGamesButtons()
    {
        // The signed-in name is expected to be the current OS user name.
        Assert.Equal(Environment.UserName, PlayerPrefs.GetString(AjedrezyMathConsts.PlayerNamePref));
        Assert.True(GameObject.Find("achievmentsButton").GetComponent<Button>().interactable);
        Assert.True(GameObject.Find("rankingButton").GetComponent<Button>().interactable);
    }

    [Fact]
    public void MainMenu_SignedOut_KeepsPlayGamesButtonsDisabledAndReportsNothing()
    {
        Environment.SetEnvironmentVariable("PLAYGAMES_SIGNED_OUT", "1");
        // Start runs again after the flag is set, so the main menu is rebuilt as signed out.
        Player.Start();

        Assert.False(GameObject.Find("achievmentsButton").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("rankingButton").GetComponent<Button>().interactable);
        GooglePlayHelper.AddReportScore(AjedrezyMathConsts.PointsScore, 5, AjedrezyMathConsts.PointsPref);
        GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_1");
        GooglePlayHelper.AddEvent(AjedrezyMathConsts.CompletedLevelEvent);
        // Reporting 5 points while signed out leaves PointsPref at 0 as well as recording nothing.
        Assert.Equal(0, PlayerPrefs.GetInt(AjedrezyMathConsts.PointsPref));
        Assert.Empty(playGames.scores);
        Assert.Empty(playGames.achievements);
        Assert.Empty(playGames.Events.counts);
    }

    [Fact]
    public void MainMenu_OpensEachSceneAndQuitsByButtonOrBackKey()
    {
        Run("click statisticsButton");
        Assert.Equal("statistics", Engine.sceneName);
        Run("click backButton", "click creditsButton");
        Assert.Equal("credits", Engine.sceneName);
        Run("click menuButton", "click levelsButton");
        Assert.Equal("levelSelector", Engine.sceneName);
        // The back key on the level selector returns to the main menu, where quitButton can then
        // be clicked.
        Run("back", "click quitButton");
        Assert.True(Engine.quitting);

        // Restarting puts the player back on the main menu, where the back key alone must quit.
        Player.Start();
        Run("back");
        Assert.True(Engine.quitting);
    }

    [Fact]
    public void LevelSelector_UnlocksStoredLevelsAndOpensTheChosenOnesExplanation()
    {
        Run("click levelsButton");
        Assert.True(GameObject.Find("Button Level 1").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("Button Level 2").GetComponent<Button>().interactable);

        // "Level Position" 3 unlocks levels 1 to 3; the selector reads it only when opened, hence
        // the back and reopen.
        PlayerPrefs.SetInt("Level Position", 3);
        Run("back", "click levelsButton");
        Assert.True(GameObject.Find("Button Level 3").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("Button Level 4").GetComponent<Button>().interactable);

        Run("click Button Level 2");
        // Choosing a level stores its number as "Player Level" before the explanation screen
        // appears.
        Assert.Equal(2, PlayerPrefs.GetInt("Player Level"));
        Assert.Equal("Nivel 2:\nEl poder de las piezas", TextOf("levelText"));
        Assert.Equal(new Level(2).explanation, TextOf("explanationText"));

        Run("click startButton");
        Assert.Equal("¿Estás listo? ¡Empezamos!", TextOf("PopUpText"));
    }

    [Fact]
    public void LevelSelector_LevelEightIsInConstruction()
    {
        PlayerPrefs.SetInt("Level Position", 8);
        // Level 8 can be clicked once unlocked, but the scene stays on the level selector.
        Run("click levelsButton", "click Button Level 8");
        Assert.Equal("levelSelector", Engine.sceneName);
    }

    [Fact]
    public void Quiz_LevelOne_WelcomePagesThenQuestionsWithExplanationsAndPictures()
    {
        OpenLevel(1);
        Assert.Equal("level1", GameObject.Find("QuestionManager").GetComponent<AudioSource>().clip.name);
        // Level 1 opens with six "Bienvenido" pages, each closed by a click on the popup before
        // the first question shows.
        for (int page = 0; page < 6; page++)
        {
            Assert.Equal("Bienvenido", TextOf("PopUpText"));
            Run("click PopUp");
        }
        Assert.False(Shown("PopUp"));
        Assert.Equal("P1: ¿Cuántas casillas tiene un tablero de ajedrez?", TextOf("DescriptionTextVertical"));
        Assert.Equal("64", TextOf("ButtonOption3Text"));
        Assert.Equal("Nivel : 1 El ABC del ajedrez", TextOf("NumberText"));

        Run("click ButtonOption3");
        Assert.Equal("¡Correcto!", TextOf("PopUpText"));
        Assert.Equal("8 columnas por 8 filas da un total de 64", TextOf("PopUpExplanationText"));
        // Each right answer is worth 2 points; the finishing test uses the same rule per question.
        Assert.Equal("Puntuación: 2", TextOf("pointsText"));
        Assert.False(Shown("ImageAnswer"));

        // Answers questions 2 and 3; the third right answer shows picture "1.3" in place of the
        // explanation text.
        Run("click PopUp", "click ButtonOption2", "click PopUp", "click ButtonOption3");
        Assert.Equal("1.3", PictureOf("ImageAnswer"));
        Assert.False(Shown("PopUpExplanationText"));

        Run("click PopUp", "back");
        Assert.Equal("mainMenu", Engine.sceneName);
    }

    [Fact]
    public void Quiz_EmptyOptionHidesItsButton()
    {
        PlayerPrefs.SetInt("Level Position", 4);
        OpenLevel(4);
        // After the first two answers, level 4's third question has no fourth option, so that
        // button is not shown.
        Run("click PopUp", "click ButtonOption1", "click PopUp", "click ButtonOption2", "click PopUp");
        Assert.Equal("Ambos son igual de rápidos", TextOf("ButtonOption3Text"));
        Assert.False(Shown("ButtonOption4"));
    }

    [Fact]
    public void Quiz_PictureSequenceShowsEachPictureInTurnThenTheOptions()
    {
        PlayerPrefs.SetInt("Level Position", 5);
        OpenLevel(5);
        Question question = new Level(5).questions[0];
        Run("click PopUp");
        // Each picture stays for getImageTime(index) frames and one more frame moves on to the
        // next; the option buttons stay hidden throughout.
        for (int index = 0; index < question.getNumberOfImages(); index++)
        {
            Assert.Equal(question.getImageQuestion(index), PictureOf("ImageQuestionVertical"));
            Assert.False(Shown("ButtonOption1"));
            Wait(question.getImageTime(index) + 1);
        }
        Assert.False(Shown("ImageQuestionVertical"));
        Assert.False(Shown("ButtonOption1"));
        Assert.Equal("P1: " + question.textquestion, TextOf("DescriptionTextVertical"));

        // getImageTime at the index equal to the picture count gives the delay between the last
        // picture and the options appearing.
        Wait(question.getImageTime(question.getNumberOfImages()) + 1);
        Assert.Equal(question.option1, TextOf("ButtonOption1Text"));
    }

    [Fact]
    public void Quiz_HiddenPictureQuestionAsksToWatchUntilItsOptionsShow()
    {
        PlayerPrefs.SetInt("Level Position", 6);
        OpenLevel(6);
        Run("click PopUp");
        Assert.Equal("5.14", PictureOf("ImageQuestionVertical"));
        Assert.Equal("P1: Presta atención a la siguiente imagen", TextOf("DescriptionTextVertical"));
        // After 2.1 seconds the picture is replaced by "Transparent", and 4.2 seconds later the
        // real question and four options appear.
        Run("wait 2.1");
        Assert.Equal("Transparent", PictureOf("ImageQuestionVertical"));
        Run("wait 4.2");
        Assert.Equal("P1: ¿Que pieza había en la casilla b2 ?", TextOf("DescriptionTextVertical"));
        Assert.True(Shown("ButtonOption4"));
    }

    [Fact]
    public void Quiz_MistakeAfterHalfTheQuestionsEndsTheLevel()
    {
        PlayerPrefs.SetInt("Level Position", 7);
        OpenLevel(7);
        Run("click PopUp");
        List<Question> questions = new Level(7).questions;
        // answer % 4 + 1 always picks a wrong button, for example 4 gives 1 and 2 gives 3. With 11
        // questions, 5 mistakes are tolerated and the sixth ends the level.
        for (int mistake = 1; mistake <= questions.Count / 2; mistake++)
        {
            Run("click ButtonOption" + (questions[mistake - 1].answer % 4 + 1));
            Assert.Equal("¡Te equivocaste!", TextOf("PopUpText"));
            Run("click PopUp");
        }
        Run("click ButtonOption" + (questions[questions.Count / 2].answer % 4 + 1));
        Assert.Equal("¡Cometiste demasiados fallos! ¡Intentalo de nuevo!", TextOf("PopUpText"));
        // The wrong-answer total includes the mistake that ended the level.
        Assert.Equal(questions.Count / 2 + 1, PlayerPrefs.GetInt(AjedrezyMathConsts.WrongAnsweredPref));
        Assert.Equal(1u, playGames.Events.counts[AjedrezyMathConsts.FailedLevelEvent]);

        Run("click PopUp");
        Assert.Equal("mainMenu", Engine.sceneName);
        // A failed level leaves "Level Position" unchanged.
        Assert.Equal(7, PlayerPrefs.GetInt("Level Position"));
    }

    [Theory]
    [InlineData(100, 15, "Has obtenido ¡15 puntos por bonificación al terminar el test en menos de 3 minutos!\n")]
    [InlineData(250, 10, "Has obtenido ¡10 puntos por bonificación al terminar el test en menos de 5 minutos!\n")]
    [InlineData(450, 5, "Has obtenido ¡5 puntos por bonificación al terminar el test en menos de 10 minutos!\n")]
    [InlineData(700, 0, "")]
    public void Quiz_FinishingALevelGivesTheTimeBonusAndOpensSuccess(int seconds, int bonus, string bonusLine)
    {
        PlayerPrefs.SetInt("Level Position", 7);
        OpenLevel(7);
        AnswerAllRight(7, seconds);
        // Level 7 has 11 questions, so 100 seconds gives 2 × 11 + 15 = 37 points and 700 seconds
        // gives 22.
        int points = 2 * new Level(7).questions.Count + bonus;

        Assert.Equal("¡Enhorabuena!", TextOf("PopUpText"));
        Assert.Equal("Puntuación: " + points, TextOf("pointsText"));
        Assert.Equal("level0", GameObject.Find("QuestionManager").GetComponent<AudioSource>().clip.name);
        // Clearing the highest unlocked level moves "Level Position" on by one.
        Assert.Equal(8, PlayerPrefs.GetInt("Level Position"));
        Assert.Equal(11, PlayerPrefs.GetInt(AjedrezyMathConsts.CorrectAnsweredPref));
        Assert.Equal(points, PlayerPrefs.GetInt(AjedrezyMathConsts.AcomulatedPointsPref));
        // PointsPref equals this level's points only because the prefs started empty.
        Assert.Equal(points, PlayerPrefs.GetInt(AjedrezyMathConsts.PointsPref));
        // The level leaderboard records the number of the level cleared, not the points.
        Assert.Equal(7, playGames.scores["LEADERBOARD_ID_LEVEL"]);
        Assert.Equal(100, playGames.achievements["ACHIEVEMENT_ID_LEVEL_7"]);
        // The quick-finish achievement is unlocked only for finishes under 180 seconds.
        Assert.Equal(seconds < 180, playGames.achievements.ContainsKey("ACHIEVEMENT_ID_QUICK_FINISH"));

        Run("click PopUp");
        Assert.Equal("¡Has superado el nivel!\n" + bonusLine, TextOf("Mensaje"));
        Run("click menuButton");
        Assert.Equal("MainMenu", Engine.sceneName);
    }

    [Fact]
    public void Quiz_ReplayingALowerLevelLeavesLevelPositionAndAddsToTheTotals()
    {
        PlayerPrefs.SetInt("Level Position", 8);
        PlayerPrefs.SetInt(AjedrezyMathConsts.AcomulatedPointsPref, 40);
        OpenLevel(2);
        AnswerAllRight(2, 0);

        // Replaying a level below "Level Position" leaves the position, PointsPref and the level
        // leaderboard untouched.
        Assert.Equal(8, PlayerPrefs.GetInt("Level Position"));
        Assert.Equal(0, PlayerPrefs.GetInt(AjedrezyMathConsts.PointsPref));
        // The accumulated total still grows: 40 stored plus 11 right answers at 2 points plus the
        // 15-point bonus for a finish with no wait.
        Assert.Equal(40 + 2 * 11 + 15, PlayerPrefs.GetInt(AjedrezyMathConsts.AcomulatedPointsPref));
        Assert.False(playGames.scores.ContainsKey("LEADERBOARD_ID_LEVEL"));
    }

    [Fact]
    public void Question_AchievementsUnlockWhenTheirStepsAreReached()
    {
        List<Question> questions = new Level(3).questions;
        Dictionary<string, int> progress = new Dictionary<string, int>();
        // Questions 1 to 5 of level 3 add steps to the shared progress map without unlocking
        // "Paladín real"; question 6 brings it to 6 steps and unlocks it.
        for (int index = 1; index <= 5; index++)
        {
            progress = questions[index].unlockAchievement(progress);
            Assert.False(playGames.achievements.ContainsKey("Paladín real"));
        }
        progress = questions[6].unlockAchievement(progress);
        Assert.Equal(6, progress["Paladín real"]);
        Assert.True(playGames.achievements.ContainsKey("Paladín real"));
        Assert.True(playGames.achievements.ContainsKey("Domador de Caballos"));

        // This question unlocks "Paciencia Infinita" by itself, starting from empty progress.
        new Level(2).questions[1].unlockAchievement(new Dictionary<string, int>());
        Assert.True(playGames.achievements.ContainsKey("Paciencia Infinita"));
    }

    [Theory]
    [InlineData(2, 1, "Porcentaje éxito: 66 %")]
    [InlineData(0, 0, "Porcentaje éxito: 0 %")]
    public void Statistics_ShowTheTotalsAndTheSuccessPercentage(int correct, int wrong, string percentage)
    {
        PlayerPrefs.SetInt(AjedrezyMathConsts.CorrectAnsweredPref, correct);
        PlayerPrefs.SetInt(AjedrezyMathConsts.WrongAnsweredPref, wrong);
        Run("click statisticsButton");
        Assert.Equal(Environment.UserName, TextOf("playerName"));
        Assert.Equal("Respuestas acertadas: " + correct, TextOf("correctAnswers"));
        Assert.Equal("Respuestas falladas:" + wrong, TextOf("wrongAnswers"));
        Assert.Equal(percentage, TextOf("percentage"));
    }

    [Fact]
    public void Credits_RiseAtSpeedUnitsASecond()
    {
        Run("click creditsButton");
        Transform credits = GameObject.Find("Credits").transform;
        float start = credits.position.y;
        Run("wait 2");
        // The credits rise 2 units in 2 seconds, to 3 decimal places, which means a speed of one
        // unit a second.
        Assert.Equal(2, credits.position.y - start, 3);
    }

    [Fact]
    public void Level_HoldsLevelsOneToSevenAndNothingElse()
    {
        for (int number = 1; number <= 7; number++)
        {
            Level level = new Level(number);
            Assert.False(string.IsNullOrEmpty(level.name));
            Assert.False(string.IsNullOrEmpty(level.explanation));
            Assert.NotEmpty(level.questions);
            foreach (Question question in level.questions)
            {
                string[] options = { question.option1, question.option2, question.option3, question.option4 };
                // answer is a 1-based index into the four options, and the right option's text
                // must appear only once among them.
                Assert.Single(options, option => option == options[question.answer - 1]);
            }
        }
        Assert.Equal(18, new Level(1).questions.Count);
        Assert.Equal("Esta vez hemos logrado ocupar el tablero mediante triángulos equiláteros del mismo tamaño, cuya base son 4 casillas. ¿Cuántos triángulos se pueden poner como máximo sin que estos compartan casillas?", new Level(7).questions[9].textquestion);
        // A level number outside 1 to 7 gives a null name and an empty question list instead of
        // throwing.
        Level none = new Level(8);
        Assert.Null(none.name);
        Assert.Empty(none.questions);
    }
}
