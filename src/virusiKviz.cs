/*
 * Runs a typed-answer quiz whose score is kept in PlayerPrefs under "VirusiIgrca". Start loads the
 * stored score; each check method lowercases the input, adds and saves a point on an accepted
 * answer, then swaps the current panel for the next one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class virusiKviz : MonoBehaviour
{
    public GameObject zdajsna;
    public GameObject nasledna;
    public InputField vpisi;
    /// <summary>
    /// Cached score; it must be loaded in Start before any check, or saving would overwrite the
    /// stored total.
    /// </summary>
    int tocke;
    string tekst;

    void Start()
    {
        tocke = PlayerPrefs.GetInt("VirusiIgrca");
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void preveriKonj()
    {
        // Lowercasing makes the match case-insensitive, but surrounding spaces still fail it.
        tekst = vpisi.text.ToLower();

        if(tekst == "trojanski konj" || tekst == "konj")
        {
            tocke++;
            PlayerPrefs.SetInt("VirusiIgrca", tocke);
        }

        // The panels switch whether or not the answer was right.
        zdajsna.SetActive(false);
        nasledna.SetActive(true);
    }

    public void preveriCrvi()
    {
        tekst = vpisi.text.ToLower();

        if(tekst == "crv" || tekst == "črv")
        {
            tocke++;
            PlayerPrefs.SetInt("VirusiIgrca", tocke);
        }

        zdajsna.SetActive(false);
        nasledna.SetActive(true);
    }

    public void preveriSpy()
    {
        tekst = vpisi.text.ToLower();

        if(tekst == "spyware" || tekst == "vohunski program" || tekst == "vohunjene")
        {
            tocke++;
            PlayerPrefs.SetInt("VirusiIgrca", tocke);
        }

        zdajsna.SetActive(false);
        nasledna.SetActive(true);
    }


    public void naslednja()
    {
        SceneManager.LoadScene("VirusniIgrca");
    }
}
