/*
 * Fills the statistics screen once, when the scene starts, with the stored player name, the
 * correct and wrong answer counts, and a success percentage, all read from PlayerPrefs. Back
 * returns to the main menu. Each Text field is optional, and any field that is not assigned is
 * skipped.
 */
using Assets.AjedrezyMatematicas;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Scripts
{
    public class StatisticsViewer : MonoBehaviour
    {
        public Text playerName;
        public Text correctAnswers;
        public Text wrongAnswers;
        public Text percentage;

        // Start is called before the first frame update
        void Start()
        {
            if (playerName != null)
            {
                // Shows "User" when no name has been stored.
                playerName.text = PlayerPrefs.GetString(
                    AjedrezyMathConsts.PlayerNamePref, "User");
            }

            int correct = PlayerPrefs.GetInt(AjedrezyMathConsts.CorrectAnsweredPref, 0);
            int wrong = PlayerPrefs.GetInt(AjedrezyMathConsts.WrongAnsweredPref, 0);

            if (correctAnswers != null)
            {
                correctAnswers.text = "Respuestas acertadas: " + correct;
            }
            if (wrongAnswers != null)
            {
                wrongAnswers.text = "Respuestas falladas:" + wrong;
            }
            if (percentage != null)
            {
                // This check avoids dividing by zero when no answers have been recorded yet.
                if (correct + wrong > 0)
                {
                    // Integer division truncates the result. For example, 2 correct and 1 wrong
                    // gives 200 / 3 = 66 %.
                    percentage.text = "Porcentaje éxito: " + (correct * 100 / (correct + wrong))
                        + " %";
                }
                else
                {
                    percentage.text = "Porcentaje éxito: 0 %";
                }
            }
        }

        public void Back()
        {
            SceneManager.LoadScene("mainMenu");
        }
    }
}
