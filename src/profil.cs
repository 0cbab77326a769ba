using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Profile form game. Filling in private fields such as address, date and phone takes points away,
/// and harmless fields add points.
/// </summary>
public class profil : MonoBehaviour
{
    public InputField Ime;
    public InputField Priimek;
    public InputField Naslov;
    public InputField Datum;
    public InputField Telefonska;
    public InputField Eposta;
    public InputField Hobi;
    private int sestevekTock;
    // Start is called before the first frame update
    void Start()
    {
        sestevekTock = 0;
        PlayerPrefs.SetInt("TockeProfil", 0);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Each press scores the form as it stands. A form with every field filled scores 0 (−8 + 8).
    /// </summary>
    public void Done()
    {
        sestevekTock = 0;
        if(Naslov.text.Length > 0)
        {
            sestevekTock -= 3;
        }
        if(Datum.text.Length > 0)
        {
            sestevekTock -= 2;
        }
        if(Telefonska.text.Length > 0)
        {
            sestevekTock -= 3;
        }
        if(Hobi.text.Length > 0)
        {
            sestevekTock += 2;
        }
        // A name needs at least 2 characters to count, and the e-mail field needs at least 6.
        if(Ime.text.Length > 1)
        {
            sestevekTock += 2;
        }
         if(Priimek.text.Length > 1)
        {
            sestevekTock += 2;
        }
         if(Eposta.text.Length > 5)
        {
            sestevekTock += 2;
        }
        Debug.Log(sestevekTock);
        PlayerPrefs.SetInt("TockeProfil", sestevekTock);
    }
    public void NaprejVAlbum()
    {
        PlayerPrefs.SetString("imescene", "letalisceUvod");
        SceneManager.LoadScene("Album");
    }
}
