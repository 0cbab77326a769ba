using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Final scene, with quit and restart options.
/// </summary>
public class koncna : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Izhod()
    {
        Application.Quit();
    }
    public void restart()
    {
        // Build index 0 is the first scene in the build settings.
        SceneManager.LoadScene(0);
    }
}
