using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashManager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Invoke finds the method by name, so renaming startGame silently stops the scene change.
        Invoke("startGame", 4f);
    }

    void startGame()
    {
        SceneManager.LoadScene("startMenu");
    }
    // Update is called once per frame
    void Update()
    {
    }
}
