/*
 * Keeps one music object alive across scene loads. Start keeps the first instance and destroys
 * later copies, and Update keeps it alive only while the loaded scene index is below 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MusicManager : MonoBehaviour
{
    //singleton to keep it in other scenes
    public static MusicManager instance;


	// Use this for initialization
	public void Start ()
    {
        if (!instance)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
	}

    private void Update()
    {
        // Checked every frame, so the object is destroyed once a scene with index 4 or higher is
        // loaded.
        if (Application.loadedLevel <   4 )
        {
            DontDestroyOnLoad(transform.gameObject);
        }
        else
        {
            Destroy(transform.gameObject);
        }
    }
}
