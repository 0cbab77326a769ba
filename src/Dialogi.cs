using UnityEngine;
using UnityEngine.SceneManagement;

public class Dialogi : MonoBehaviour
{
    public GameObject zdajsni;
    public GameObject naslednji;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only an active object tagged "ZadnaScena" leaves for the "PrimerneSlike" scene. Any other
    /// object just hands over to naslednji.
    /// </summary>
    public void Naprej()
    {
        if(zdajsni.gameObject.CompareTag("ZadnaScena") && zdajsni.gameObject.activeSelf)
        {
            SceneManager.LoadScene("PrimerneSlike");

        }
        else{

            zdajsni.gameObject.SetActive(false);
            naslednji.gameObject.SetActive(true);
        }
    }
}
