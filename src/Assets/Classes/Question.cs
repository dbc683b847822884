using System.Collections.Generic;

namespace Assets.Classes
{
    /// <summary>
    /// One question of a level: its text, up to four options, the correct one, an explanation and
    /// the pictures shown with the question and with the answer.
    /// </summary>
    public class Question
    {
        /// <summary>
        /// Frames that each picture of the question stays on screen.
        /// </summary>
        private const int ImageTime = 120;

        /// <summary>
        /// The blank picture that ends a sequence whose board must be hidden before answering.
        /// </summary>
        private const string HidePicture = "Transparent";

        public string textquestion;
        public string option1;
        public string option2;
        public string option3;
        public string option4;
        /// <summary>
        /// The correct option counted from 1.
        /// </summary>
        public int answer;
        public string explanation;
        public string imageAnswer;

        /// <summary>
        /// The picture names of the question, in the order they are shown. Empty when the
        /// question has no picture.
        /// </summary>
        private string[] imagesQuestion;
        /// <summary>
        /// Achievement names with the number of right answers that unlock them; 0 unlocks at once.
        /// </summary>
        private Dictionary<string, int> achievements = new Dictionary<string, int>();

        /// <summary>
        /// imageQuestion holds one picture name or a ';'-separated sequence, such as
        /// "BP;BP;WP;BKN". Empty strings mark unused slots.
        /// </summary>
        public Question(string text, string option1, string option2, string option3, string option4, int answer, string explanation, string imageQuestion, string imageAnswer)
        {
            textquestion = text;
            this.option1 = option1;
            this.option2 = option2;
            this.option3 = option3;
            this.option4 = option4;
            this.answer = answer;
            this.explanation = explanation;
            this.imageAnswer = imageAnswer;
            imagesQuestion = imageQuestion.Length > 0 ? imageQuestion.Split(';') : new string[0];
        }

        public bool hasImageQuestion()
        {
            return imagesQuestion.Length > 0;
        }

        public bool hasImageAnswer()
        {
            return imageAnswer.Length > 0;
        }

        public bool hasMultipleImage()
        {
            return imagesQuestion.Length > 1;
        }

        public int getNumberOfImages()
        {
            return imagesQuestion.Length;
        }

        /// <summary>
        /// Past the end of the sequence the name is empty, and the picture is hidden.
        /// </summary>
        public string getImageQuestion(int index)
        {
            return index < imagesQuestion.Length ? imagesQuestion[index] : string.Empty;
        }

        /// <summary>
        /// Every picture, and the empty step past the end, stays the same number of frames.
        /// </summary>
        public int getImageTime(int index)
        {
            return ImageTime;
        }

        /// <summary>
        /// A sequence that ends on the blank picture hides the board before the options appear.
        /// </summary>
        public bool isHidePictureAnswer()
        {
            return hasMultipleImage() && imagesQuestion[imagesQuestion.Length - 1] == HidePicture;
        }

        /// <summary>
        /// False when no option is filled, so the answer is typed as a number.
        /// </summary>
        public bool hasAnswers()
        {
            return option1.Length > 0 || option2.Length > 0 || option3.Length > 0 || option4.Length > 0;
        }

        public void addAchievement(string name, int steps)
        {
            achievements[name] = steps;
        }

        /// <summary>
        /// Counts one more right answer for each achievement of this question in the level's
        /// progress, and unlocks those whose steps are reached.
        /// </summary>
        public Dictionary<string, int> unlockAchievement(Dictionary<string, int> progress)
        {
            foreach (KeyValuePair<string, int> achievement in achievements)
            {
                int count;
                progress.TryGetValue(achievement.Key, out count);
                progress[achievement.Key] = ++count;
                if (achievement.Value == 0 || count >= achievement.Value)
                {
                    GooglePlayHelper.UnlockAchievement(achievement.Key);
                }
            }
            return progress;
        }
    }
}
