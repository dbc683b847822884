using UnityEngine;
using UnityEngine.SceneManagement;
public class CreditsManager : MonoBehaviour
{
    public float speed = 1;
    bool crawling = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (crawling)
        {
            // Multiplying by deltaTime makes the credits rise at speed units per second, whatever
            // the frame rate.
            transform.Translate(Vector3.up * Time.deltaTime * speed);
        }
    }

    public void GoToMenu()
    {        
        SceneManager.LoadScene("MainMenu");
    }
}
