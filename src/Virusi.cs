using UnityEngine;
using UnityEngine.SceneManagement;

public class Virusi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Naprej()
    {
        // The album's back button leads on to "Afrika" instead of returning here.
        PlayerPrefs.SetString("imescene", "Afrika");
        SceneManager.LoadScene("Album");
    }
}
