using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Button that returns to the "Zacetek" scene.
/// </summary>
public class nazajNaZačetek : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void igra()
    {
        SceneManager.LoadScene("Zacetek");
    }
}
