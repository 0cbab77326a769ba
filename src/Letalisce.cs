using UnityEngine;
using UnityEngine.SceneManagement;
public class Letalisce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The current scene name is stored so that Album.NaSceno can return here.
    /// </summary>
    public void VAlbum()
    {
        PlayerPrefs.SetString("imescene", SceneManager.GetActiveScene().name);
        SceneManager.LoadScene("Album");
    }

    public void Naprej()
    {
        SceneManager.LoadScene("Azija");
    }
}
