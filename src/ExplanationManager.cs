/*
 * Reads the saved player level (default 1), builds that Level and shows its number, name and
 * explanation; ChangeScene then loads the question scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Classes;
using UnityEngine.SceneManagement;

public class ExplanationManager : MonoBehaviour
{
    public Text explanationText;
    public Text levelText;

    void Start()
    {
        int level = PlayerPrefs.GetInt("Player Level",1);
        Level levelToPlay = new Level(level);
        levelText.text = "Nivel " + levelToPlay.number + ":\n" + levelToPlay.name;
        explanationText.text = levelToPlay.explanation;
        
    }

    public void ChangeScene()
    {
        SceneManager.LoadScene("basicQuestions");
    }
}
