using UnityEngine;

public class zacetek : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        // Runs at startup so every game begins with zero saved points.
        PlayerPrefs.SetInt("TockeGeslo", 0);
        PlayerPrefs.SetInt("TockeAvstralija1", 0);
        PlayerPrefs.SetInt("TockeAvstralija", 0);
        PlayerPrefs.SetInt("TockeGeslo", 0);
        PlayerPrefs.SetInt("TockeLetalisce", 0);
        // This score is stored as a float, so it is reset with SetFloat.
        PlayerPrefs.SetFloat("TockeAfrika", 0);
        PlayerPrefs.SetInt("VirusiIgrca", 0);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
