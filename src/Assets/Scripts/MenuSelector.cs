/*
 * Level-selection menu that enables level buttons up to the saved progress, saves the picked level
 * and opens the explanation scene, and goes back to the main menu on Escape or Back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Assets.Scripts
{
    public class MenuSelector : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
            LevelVisibility();
        }

        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
                Back();
        }

        public void LevelVisibility()
        {

            int nLevels = GameObject.Find("Level Panel").transform.childCount;
            int actualLevel = PlayerPrefs.GetInt("Level Position", 1);

            // Buttons are found by the names "Button Level 1" up to the child count of "Level
            // Panel". With 5 children and a saved position of 3, buttons 1 to 3 are enabled and 4
            // and 5 are not.
            for (int level = 1; level < nLevels + 1; level++)
            {

                GameObject.Find("Button Level " + level).GetComponent<Button>().interactable = level <= actualLevel;
            }
        }

        public void ChangeScene(int level)
        {
            // The chosen level reaches the next scene through PlayerPrefs.
            PlayerPrefs.SetInt("Player Level", level);
            SceneManager.LoadScene("explanation");
        }

        public void InConstruction()
        {
        }

        public void Back()
        {
            SceneManager.LoadScene("mainMenu");
        }
    }
}
