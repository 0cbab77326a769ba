using UnityEngine;
using UnityEngine.SceneManagement;
public class ZacniIgro : MonoBehaviour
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
    /// This is where a new game starts.
    /// </summary>
    public void Zacni()
    {
        SceneManager.LoadScene("PogovorOtoBine");
    }

    public void Izhod()
    {
        Application.Quit();
    }

    public void Oigri()
    {
        SceneManager.LoadScene("OIgri");
    }
}
