/*
 * Shows the level-complete scene. Start reads the bonus message that QuestionManager stored under
 * "SuccessMessage" and puts it in place of the {X} placeholder in the Mensaje text. The buttons
 * return to the main menu or open external links.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sucess : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        string extraSuccessMessage = PlayerPrefs.GetString("SuccessMessage");
        Text uiText = getTextFromObjectName("Mensaje");
        uiText.text = uiText.text.Replace("{X}", extraSuccessMessage);
    }

    public void GoToMenu()
    {
        SceneManager.LoadScene("MainMenu");        
    }


    public void OpenFacebook()
    {
        Application.OpenURL("https://www.facebook.com/chessquizpage.example/");

    }

    public void OpenGooglePlay()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.chessquiz");

    }

    private Text getTextFromObjectName(string objectName)
    {
        return GameObject.Find(objectName).GetComponent<Text>();
    }
}
