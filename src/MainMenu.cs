/*
 * Drives the main menu: Start signs in to Google Play Games, and the button handlers switch
 * scenes, open the achievements or leaderboard screens, open external links or quit. Pressing
 * Escape also quits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using Assets.Classes;
using Assets.AjedrezyMatematicas;

using GooglePlayGames;
using GooglePlayGames.BasicApi;


public class MainMenu : MonoBehaviour
{ 
    private void Start()
    {
        LoginInGooglePlayServices();
    }
    // Update is called once per frame
    void Update()
    {                
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Quit();
        }
    }

    /// <summary>
    /// The configuration must be initialized before Activate makes Play Games the Social platform,
    /// and Authenticate then runs its callback with the outcome. On success the user name is saved
    /// for other scenes, and the achievements and ranking buttons, found by name, become
    /// interactable. On failure the buttons are left as they are.
    /// </summary>
    public void LoginInGooglePlayServices()
    {
        PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();

        Social.localUser.Authenticate((bool success) => 
        {
            if (success)
            {
                Debug.Log("You've successfully logged in");
                PlayerPrefs.SetString(AjedrezyMathConsts.PlayerNamePref, Social.localUser.userName);
                GameObject.Find("achievmentsButton").GetComponent<Button>().interactable = true;
                GameObject.Find("rankingButton").GetComponent<Button>().interactable = true;
            }
            else
            {
                Debug.Log("Login failed for some reason");
            }
        });
    }

    public void GoToLevels()
    {
        SceneManager.LoadScene("levelSelector");
    }
    public void GoToStatistics()
    {
        SceneManager.LoadScene("statistics");
    }
    public void GoToCredits()
    {
        SceneManager.LoadScene("credits");
    }
    public void ShowAchievements()
    {        
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderBoard()
    {
        Social.ShowLeaderboardUI();
    }

    public void OpenFacebook()
    {
       Application.OpenURL("https://www.facebook.com/chessquizpage.example/");
    }

    public void OpenGooglePlay()
    {
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.chessquiz");
    }

    public void Quit()
    {
        Application.Quit();
    }
}
