/*
 * Runs one quiz level. Start reads the saved level, builds its Level, caches the scene's UI
 * objects, wires the numeric input, plays looping music and opens a first dialog. Dismissing a
 * dialog through HideDialog prepares the current question, and the first dismissal also starts the
 * timer; Update then steps through timed images and redraws the question as each image expires.
 * Answer checks a button choice or the typed number, shows feedback through ShowDialog, and either
 * moves to the next question or ends the level. The flags returnToMenu and goToSuccess make the
 * next HideDialog leave the scene instead of showing another question.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Assets.AjedrezyMatematicas;
using Assets.Classes;

public class QuestionManager : MonoBehaviour
{
    public GameObject popup;
    public GameObject explanationInPopup;

    /// <summary>
    /// Last number typed into the input field; SubmitAnswer sets it, and Answer checks it when it
    /// receives zero or less.
    /// </summary>
    private int numericAnswer;
    /// <summary>
    /// Index of the current question in levelToPlay.questions; Answer steps it back once it passes
    /// the last question, so later reads stay in range.
    /// </summary>
    private int actualQuestion;
    /// <summary>
    /// Points earned in this level; it is changed only through changePoints, so the on-screen score
    /// stays in step.
    /// </summary>
    private int puntuacion;
    private int level;
    /// <summary>
    /// Passed to each question's unlockAchievement on a correct answer and replaced by its result.
    /// </summary>
    private Dictionary<string, int> achievementProgress;

    private Text puntuaciónText;
    private Text timeText;
    private Text descriptionTextHorizontal;
    private Text descriptionTextVertical;
    private Text explanationText;
    private Text numberText;
    private Text option1Text;
    private Text option2Text;
    private Text option3Text;
    private Text option4Text;
    private GameObject imageQuestionHorizontal;
    private GameObject imageQuestionVertical;
    private GameObject descriptionPanelHorizontal;
    private GameObject descriptionPanelVertical;
    private GameObject imageAnswer;
    private GameObject buttonAceptar;
    private GameObject inputField;
    private GameObject explanationTextObject;

    /// <summary>
    /// Large-popup state: ShowDialog shows one line of the description per dismissal,
    /// positionLargePopup counts the lines shown, and the title and full text are kept so
    /// HideDialog can show the next line.
    /// </summary>
    private bool insideLargePopup;
    private int positionLargePopup;
    private string descriptionLargePopup;
    private string titleLargePopup;

    /// <summary>
    /// countTime turns on at the first dialog dismissal and off when the level ends. timeCounter
    /// counts down the images still to show and is below zero once they are done.
    /// timePassedForImages counts frames spent on the current image.
    /// </summary>
    private bool countTime;
    private float timer;
    private int failedAnswers;
    /// <summary>
    /// Set when the level is failed or finished; the next HideDialog then loads the main menu or
    /// the success scene.
    /// </summary>
    private bool returnToMenu;
    private bool goToSuccess;
    private int timeCounter;
    private float timePassedForImages;
    private Level levelToPlay;

    private void Start()
    {
        achievementProgress = new Dictionary<string, int>();
        puntuaciónText = getTextFromObjectName("pointsText");
        timeText = getTextFromObjectName("timeText");

        descriptionTextVertical = getTextFromObjectName("DescriptionTextVertical");
        descriptionTextHorizontal = getTextFromObjectName("DescriptionTextHorizontal");

        descriptionPanelVertical = GameObject.Find("DescriptionPanelVertical");
        descriptionPanelHorizontal = GameObject.Find("DescriptionPanelHorizontal");

        explanationText = getTextFromObjectName("PopUpExplanationText");
        explanationTextObject = GameObject.Find("PopUpExplanationText");

        insideLargePopup = false;
        positionLargePopup = 0;

        numberText = getTextFromObjectName("NumberText");
        option1Text = getTextFromObjectName("ButtonOption1Text");
        option2Text = getTextFromObjectName("ButtonOption2Text");
        option3Text = getTextFromObjectName("ButtonOption3Text");
        option4Text = getTextFromObjectName("ButtonOption4Text");

        buttonAceptar = GameObject.Find("ButtonAceptar");
        inputField = GameObject.Find("InputField");

        imageQuestionHorizontal = GameObject.Find("ImageQuestionHorizontal");
        imageQuestionVertical = GameObject.Find("ImageQuestionVertical");
        
        imageAnswer = GameObject.Find("ImageAnswer");

        // Uses the same preference key and default as the explanation scene, so both scenes show
        // the same level.
        level = PlayerPrefs.GetInt("Player Level", 1);
        levelToPlay = new Level(level);

        
        // Assigning onEndEdit replaces any listeners already set, so SubmitAnswer is the only
        // handler and stores the typed number when editing ends.
        InputField answerInput = GameObject.Find("InputField").GetComponent<InputField>();
        InputField.SubmitEvent mEvent = new InputField.SubmitEvent();
        
        mEvent.AddListener(SubmitAnswer);
        answerInput.onEndEdit = mEvent;            

        // Level 1 gets the welcome text as a large popup, shown one line per tap, while other
        // levels get a short start dialog. In both cases the first question appears only after
        // that dialog is dismissed.
        if (level == 1)
        {
            ShowDialog("Bienvenido", "Funcionamiento de la aplicación: \n" +
                " Con esta aplicación podrás desarrollar la lógica y el pensamiento creativo mediante problemas que mezclan el ajedrez y las matemáticas. ¡No necesitas entender  " +
                "mucho de ajedrez, basta con saber los movimientos básicos! \n" +
                " Esta aplicación incluye: -Un sistema basado en puntos de experiencia y logros " +
                "-Diferentes niveles de dificultad progresiva -Bonificaciones por respuestas acertadas seguidas: ¡Si aciertas 3 respuestas o más seguidas obtendrás bonificaciones extra!" +
                " \n Bonificaciones por tiempo: Si terminas el nivel en poco tiempo recibirás una bonificación extra. \n Logros secretos: La solución de algunos problemas te recompensarán con logros ocultos. " +
                "\n" +
                "Clasificación final: ¡Compite con tus amigos o con otros usuarios para ver quién alcanza la primera posición!", false, true);
        }
        else
        {
            this.ShowDialog("¿Estás listo? ¡Empezamos!", string.Empty);
        }

        AudioSource audioSource = gameObject.AddComponent<AudioSource>();
        // Cycles through seven tracks: level 7 loads Music/level0 and level 8 loads Music/level1.
        int objetiveLevelMusic = level % 7;
        audioSource.clip = Resources.Load("Music/level" + objetiveLevelMusic) as AudioClip;
        audioSource.loop = true; 
        audioSource.Play();
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so the named object must be active when Start
    /// runs.
    /// </summary>
    private Text getTextFromObjectName(string objectName)
    {
        return GameObject.Find(objectName).GetComponent<Text>();
    }

    void Update()
    {
        if (countTime)
        {
            timer += Time.deltaTime;
            timeText.text = "Tiempo: " + Mathf.RoundToInt(timer % 60).ToString();
            // This block runs while timeCounter is zero or more, whatever the question type. Each
            // frame adds one to timePassedForImages, so getImageTime is compared against a frame
            // count. Once the ratio exceeds 1, the question is redrawn with the counter one lower,
            // which shows the next image or the answer controls.
            if (timeCounter> -1)
            {
                timePassedForImages++;
                // With 3 images, a timeCounter of 3 gives index 0 and a timeCounter of 2 gives
                // index 1; single-image questions always use index 0.
                int imageIndex = levelToPlay.questions[actualQuestion].hasMultipleImage() ? levelToPlay.questions[actualQuestion].getNumberOfImages() - timeCounter : 0;

                if ((timePassedForImages / levelToPlay.questions[actualQuestion].getImageTime(imageIndex)) > 1)
                {
                    timeCounter--;
                    timePassedForImages = 0;
                    prepareQuestion(false);
                }
            }                        
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back();
        }
    }

    public void Back()
    {
        SceneManager.LoadScene("mainMenu");
    }

    /// <summary>
    /// A positive answer is a multiple-choice option and is compared with the question's answer;
    /// zero or less compares the typed numericAnswer instead. A wrong answer still moves on to the
    /// next question unless AnswerFailed ends the level.
    /// </summary>
    public void Answer(int answer)
    {
        bool correctAnswer = (answer > 0) ? answer == levelToPlay.questions[actualQuestion].answer : numericAnswer == levelToPlay.questions[actualQuestion].answer;
        
        if (correctAnswer)
        {
            AnswerCorrect();
        }
        else 
        {            
            // Returning here keeps actualQuestion unchanged; the failure dialog is already
            // showing, and dismissing it goes back to the menu.
            if (AnswerFailed())
            {
                return;
            }
        }

        actualQuestion++;

        if (actualQuestion >= levelToPlay.questions.Count)
        {
            // Steps back to the last question so the explanation below and ShowDialog can still
            // index questions[actualQuestion].
            actualQuestion--;
            countTime = false;
            // Bonuses use whole seconds: a timer of 200.4 rounds to 200, which falls in the
            // under-300 band and earns 10 points. From 600 seconds on, no bonus is given.
            int secondsForAchievements = Mathf.RoundToInt(timer);
            UnblockEndLevelAchievements(levelToPlay.number);

            // The final dialog below overwrites the one AnswerCorrect just opened for the last
            // question, so that question's explanation is carried into the final message when the
            // answer was correct.
            bool hasExtraExplanation = correctAnswer && !string.IsNullOrEmpty(levelToPlay.questions[actualQuestion].explanation);
            string explanationMessage = string.Empty;
            if (hasExtraExplanation)
            {
                explanationMessage += levelToPlay.questions[actualQuestion].explanation + "\n";
            }
            explanationMessage += "¡Has terminado el test " + level + "!";
            string extraMensajeExito = string.Empty;

            if (secondsForAchievements < 180)
            {                
                Social.ReportProgress("ACHIEVEMENT_ID_QUICK_FINISH", 100.0f, (bool success) =>
                {
                });
                extraMensajeExito += "Has obtenido ¡15 puntos por bonificación al terminar el test en menos de 3 minutos!\n";
                changePoints(15);
            }
            else if (secondsForAchievements < 300)
            {
                extraMensajeExito += "Has obtenido ¡10 puntos por bonificación al terminar el test en menos de 5 minutos!\n";
                changePoints(10);
            }
            else if (secondsForAchievements < 600)
            {
                extraMensajeExito += "Has obtenido ¡5 puntos por bonificación al terminar el test en menos de 10 minutos!\n";
                changePoints(5);
            }

            // Stored for the success scene, which inserts it into its message. The bonus points
            // are added above, before finishLevel reports the score.
            PlayerPrefs.SetString("SuccessMessage", extraMensajeExito);
            this.finishLevel(explanationMessage, correctAnswer);
        }     
    }

    /// <summary>
    /// Shows the correct-answer dialog with the question's explanation, merges any achievement
    /// progress from the question, adds 2 points, and records the correct-answer event and
    /// cumulative score.
    /// </summary>
    private void AnswerCorrect()
    {
        if (actualQuestion < levelToPlay.questions.Count)
        {
            ShowDialog("¡Correcto!", levelToPlay.questions[actualQuestion].explanation, true);
        }
        achievementProgress = levelToPlay.questions[actualQuestion].unlockAchievement(achievementProgress);
        changePoints(2);
        GooglePlayHelper.AddEvent(AjedrezyMathConsts.CorrectAnsweredEvent);
        GooglePlayHelper.AddReportScore(AjedrezyMathConsts.CorrectAnsweredScore, 1, AjedrezyMathConsts.CorrectAnsweredPref);
    }

    /// <summary>
    /// Counts the failure in this level and in the saved lifetime total. Integer division sets the
    /// limit: with 5 questions, 5/2 is 2, so the third wrong answer fails the level and returns
    /// true. Earlier wrong answers show a plain dialog and return false.
    /// </summary>
    private bool AnswerFailed()
    {
        failedAnswers++;
        int value = PlayerPrefs.GetInt(AjedrezyMathConsts.WrongAnsweredPref, 0);
        PlayerPrefs.SetInt(AjedrezyMathConsts.WrongAnsweredPref, value + 1);
        GooglePlayHelper.AddEvent(AjedrezyMathConsts.WrongAnsweredEvent);
        if (failedAnswers > (levelToPlay.questions.Count / 2))
        {
            GooglePlayHelper.AddEvent(AjedrezyMathConsts.FailedLevelEvent);
            this.ShowDialog("¡Cometiste demasiados fallos! ¡Intentalo de nuevo!", string.Empty);
            returnToMenu = true;
            return true;
        }
        else
        {
            ShowDialog("¡Te equivocaste!");
            return false;
        }
    }

    /// <summary>
    /// Maps levels 1 through 8 to their completion achievements; any other level unlocks nothing.
    /// </summary>
    private void UnblockEndLevelAchievements(int levelToUnlock)
    {
        if (1 == levelToUnlock)
        {
            GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_1");
        }
        else if(2 == levelToUnlock)
        {
            GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_2");
        }
        else if (3 == levelToUnlock)
        {
            GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_3");
        }
        else if (4 == levelToUnlock)
        {
            GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_4");
        }
        else if (5 == levelToUnlock)
        {
            GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_5");
        }
        else if (6 == levelToUnlock)
        {
            GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_6");
        }
        else if (7 == levelToUnlock)
        {
            GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_7");
        }
        else if (8 == levelToUnlock)
        {
            GooglePlayHelper.UnlockAchievement("ACHIEVEMENT_ID_LEVEL_8");
        }
    }

    /// <summary>
    /// Reports cumulative points, then compares with the saved "Level Position", which holds one
    /// more than the highest level finished. For example, with 3 stored, finishing level 2 gives 3
    /// &gt; 3, which is false, so nothing more is done; finishing level 3 stores 4 and reports the
    /// level and the points. Setting goToSuccess makes the dialog's dismissal load the success
    /// scene.
    /// </summary>
    private void finishLevel(string sucessMessage, bool correctMessage)
    {
        GooglePlayHelper.AddReportScore(
            AjedrezyMathConsts.AcomulatedPointsScore,
            puntuacion,
            AjedrezyMathConsts.AcomulatedPointsPref);

        GooglePlayHelper.AddEvent(AjedrezyMathConsts.CompletedLevelEvent);

        int levelPositionInPref = PlayerPrefs.GetInt("Level Position", 0);
        
        if (level + 1 > levelPositionInPref)
        {
            Social.ReportScore(level, "LEADERBOARD_ID_LEVEL", (bool success) => { });
            PlayerPrefs.SetInt("Level Position", level + 1);
            GooglePlayHelper.AddReportScore(
                AjedrezyMathConsts.PointsScore,
                puntuacion,
                AjedrezyMathConsts.PointsPref);
        }
        this.ShowDialog("¡Enhorabuena!", sucessMessage, correctMessage);
        goToSuccess = true;
    }

    /// <summary>
    /// Adds value to the level score and refreshes the score label.
    /// </summary>
    private void changePoints(int value)
    {
        puntuacion += value;
        puntuaciónText.text = "Puntuación: " + puntuacion.ToString();
    }

    /// <summary>
    /// Opens the popup with a title and an optional explanation. In large-popup mode the
    /// explanation is split on newlines and only the line at positionLargePopup is shown; when the
    /// position reaches the line count, the popup closes through HideDialog instead. An answer
    /// image appears only for a correct answer to a question that has one, and the explanation
    /// panel opens when there is text or such an image.
    /// </summary>
    private void ShowDialog(string text, string explanation = "", bool correctAnswer = false, bool largePopup = false)
    {
        insideLargePopup = largePopup;

        if (insideLargePopup)
        {
            descriptionLargePopup = explanation;
            titleLargePopup = text;
            
            string[] substrings = explanation.Split('\n');            
            if (positionLargePopup == substrings.Length)
            {
                insideLargePopup = false;
                HideDialog();
                return;
            }
            else
            {
                explanation = substrings[positionLargePopup];
            }
        }

        bool hasImageAnswer = (actualQuestion < levelToPlay.questions.Count) ? levelToPlay.questions[actualQuestion].hasImageAnswer() && correctAnswer : false;

        popup.SetActive(true);
        GameObject.Find("PopUpText").GetComponent<Text>().text = text;
        explanationInPopup.SetActive((explanation.Length > 0) || hasImageAnswer);
        explanationTextObject.SetActive(explanation.Length > 0);

        if (explanation.Length > 0)
        {
            explanationText.text = explanation;
        }

        if (hasImageAnswer)
        {
            if (levelToPlay.questions[actualQuestion].hasImageAnswer())
            {
                imageAnswer.SetActive(true);
                imageAnswer.GetComponent<Image>().sprite = Resources.Load<Sprite>("Ejercicios/" + levelToPlay.questions[actualQuestion].imageAnswer);
            }
            else
            {
                imageAnswer.SetActive(false);
            }
        }
        else
        {
            imageAnswer.SetActive(false);
        }
    }

    /// <summary>
    /// Handler for dismissing the popup, where leaving the scene takes priority: a failed level
    /// goes to the menu and a finished level goes to the success scene. Otherwise a large popup
    /// moves on to its next line, and a normal popup is hidden and the current question prepared.
    /// </summary>
    public void HideDialog()
    {
        if (returnToMenu)
        {
            SceneManager.LoadScene("mainMenu");
        }
        else if (goToSuccess)
        {
            SceneManager.LoadScene("success");
        }
        else
        {
            if (!insideLargePopup)
            {
                // GameObject.Find sees the popup here only because it is still active; the object
                // found replaces the popup field.
                popup = GameObject.Find("PopUp");
                popup.SetActive(false);
                // Only a dismissal while still at question 0 starts the clock; later dialogs leave
                // it running.
                if (actualQuestion == 0)
                {
                    countTime = true;
                }
                this.prepareQuestion();                
            }
            else
            {
                positionLargePopup++;
                ShowDialog(titleLargePopup, descriptionLargePopup, false, true);
            }
        }
    }

    /// <summary>
    /// Called with the default true when a question is first shown, which restarts a multi-image
    /// question's countdown at its image count. Update passes false so the countdown continues
    /// while the same question is redrawn.
    /// </summary>
    private void prepareQuestion(bool prepareCounter=true)
    {
        if (prepareCounter && levelToPlay.questions[actualQuestion].hasMultipleImage())
        {
            timeCounter = levelToPlay.questions[actualQuestion].getNumberOfImages();
        }
        numberText.text = "Nivel : " + level + " " + levelToPlay.name;
        this.PrepareImage();
        this.PrepareOptions();
    }

    private void PrepareImage()
    {
        if (levelToPlay.questions[actualQuestion].hasImageQuestion())
        {
            this.activateImage(true);
            // Uses the same index rule as Update, so the image shown matches the one being timed.
            int imageIndex = levelToPlay.questions[actualQuestion].hasMultipleImage() ? levelToPlay.questions[actualQuestion].getNumberOfImages() - timeCounter : 0;
            
            string pathQuestionImage = "Ejercicios/" + levelToPlay.questions[actualQuestion].getImageQuestion(imageIndex);

            // Strips the folder prefix to check whether the question names an image; an empty name
            // hides the image area.
            if (!string.IsNullOrEmpty(pathQuestionImage.Replace("Ejercicios/", string.Empty)))
            {
                this.setImage(pathQuestionImage);
            }
            else
            {
                this.activateImage(false);
            }            
        }
        else
        {
            this.activateImage(false);
        }
    }

    /// <summary>
    /// Chooses one of three layouts. Option buttons appear when the question has answers and any
    /// image sequence is finished. Question text with all controls hidden appears while images are
    /// still counting down. Otherwise the input field and accept button appear. Each option button
    /// is shown only if its text is non-empty.
    /// </summary>
    private void PrepareOptions()
    {
        bool hasMultipleImageShowingFinished = levelToPlay.questions[actualQuestion].hasMultipleImage() ? timeCounter < 0 : true;
        if (levelToPlay.questions[actualQuestion].hasAnswers() && hasMultipleImageShowingFinished)
        {
            setText(levelToPlay.questions[actualQuestion].textquestion);
            option1Text.transform.parent.gameObject.SetActive(levelToPlay.questions[actualQuestion].option1.Length > 0);
            option2Text.transform.parent.gameObject.SetActive(levelToPlay.questions[actualQuestion].option2.Length > 0);
            option3Text.transform.parent.gameObject.SetActive(levelToPlay.questions[actualQuestion].option3.Length > 0);
            option4Text.transform.parent.gameObject.SetActive(levelToPlay.questions[actualQuestion].option4.Length > 0);
            buttonAceptar.SetActive(false);
            inputField.SetActive(false);
            option1Text.text = levelToPlay.questions[actualQuestion].option1;
            option2Text.text = levelToPlay.questions[actualQuestion].option2;
            option3Text.text = levelToPlay.questions[actualQuestion].option3;
            option4Text.text = levelToPlay.questions[actualQuestion].option4;
            
        }
        else
        {
            if (timeCounter > -1)
            {
                // When isHidePictureAnswer is true, a generic prompt to watch the image replaces
                // the question text.
                if (!levelToPlay.questions[actualQuestion].isHidePictureAnswer())
                {
                    setText(levelToPlay.questions[actualQuestion].textquestion);
                }
                else
                {
                    setText("Presta atención a la siguiente imagen");
                }
                buttonAceptar.SetActive(false);
                inputField.SetActive(false);                
                option1Text.transform.parent.gameObject.SetActive(false);
                option2Text.transform.parent.gameObject.SetActive(false);
                option3Text.transform.parent.gameObject.SetActive(false);
                option4Text.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                buttonAceptar.SetActive(true);
                inputField.SetActive(true);
                option1Text.transform.parent.gameObject.SetActive(false);
                option2Text.transform.parent.gameObject.SetActive(false);
                option3Text.transform.parent.gameObject.SetActive(false);
                option4Text.transform.parent.gameObject.SetActive(false);
            }
            
        }
    }
    
    void SubmitAnswer(string typedText)
    {
        // int.TryParse sets numericAnswer to 0 when the text is not a number, so such input is
        // compared as 0.
        int.TryParse(typedText, out numericAnswer);
    }
    
    private void setText(string text)
    {
        // Numbers the prompt from 1: an actualQuestion of 0 is shown as "P1: ".
        text = "P" + (actualQuestion + 1).ToString() + ": " + text;        
        if (this.UseHorizontal())
        {
            this.descriptionPanelHorizontal.SetActive(true);
            this.descriptionPanelVertical.SetActive(false);
            this.descriptionTextHorizontal.text = text;
        }
        else
        {
            this.descriptionPanelHorizontal.SetActive(false);
            this.descriptionPanelVertical.SetActive(true);
            this.descriptionTextVertical.text = text;
        }
    }

    private void activateImage(bool active)
    {
        if (this.UseHorizontal())
        {
            this.descriptionPanelHorizontal.SetActive(true);
            this.descriptionPanelVertical.SetActive(false);
            this.imageQuestionHorizontal.SetActive(active);
            imageQuestionVertical.SetActive(false);
        }
        else
        {
            this.descriptionPanelHorizontal.SetActive(false);
            this.descriptionPanelVertical.SetActive(true);
            this.imageQuestionHorizontal.SetActive(false);
            this.imageQuestionVertical.SetActive(active);
        }
    }

    private bool UseHorizontal()
    {
        // Always false, so every layout method uses the vertical panel and image.
        return false;
    }

    /// <summary>
    /// spriteName is a Resources path, such as the "Ejercicios/" path built in PrepareImage.
    /// </summary>
    private void setImage(string spriteName)
    {
        if (this.UseHorizontal())
        {
            descriptionPanelHorizontal.SetActive(true);
            imageQuestionHorizontal.GetComponent<Image>().sprite = Resources.Load<Sprite>(spriteName);
            descriptionPanelVertical.SetActive(false);
        }
        else
        {
            descriptionPanelHorizontal.SetActive(false);
            descriptionPanelVertical.SetActive(true);
            imageQuestionVertical.GetComponent<Image>().sprite = Resources.Load<Sprite>(spriteName);
        }
    }
}
