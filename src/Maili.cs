/*
 * Shows mails one at a time; each answer button moves on to the next mail. Correct answers raise a
 * score that is stored under TockeAfrika and shown out of 6.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Maili : MonoBehaviour
{
    // Start is called before the first frame update
    private int trenutni;
    public List<GameObject> maili;
    public Text ocenjevanje;
    private int tocke;

    private void Izpisi()
    {
        for(int i = 0; i < maili.Count; i++)
        {
            if(i == trenutni)
            {
                maili[i].SetActive(true);
            }else
            {
                maili[i].SetActive(false);
            }
        }
    }
    void Start()
    {
        tocke = 0;
        trenutni = 0;
        Izpisi();
    }

    void Update()
    {
        // On the last mail the score label is hidden.
        if(trenutni == (maili.Count - 1))
        {
            ocenjevanje.gameObject.SetActive(false);
        }
        
    }

    public void pravilno()
    {
        tocke++;
        // Stored on every correct answer, so PlayerPrefs holds the running count before the last
        // mail is reached.
        PlayerPrefs.SetFloat("TockeAfrika", tocke);
        trenutni++;
        ocenjevanje.text = "Maili točke:" + tocke.ToString() + "/6";
        Izpisi();
    }
    public void nepravilni()
    {
        trenutni++;
        Izpisi();
        ocenjevanje.text = "Maili točke:" + tocke.ToString() + "/6";
    }

    public void Naprej()
    {
        // Sets koncna as the scene the album returns to.
        PlayerPrefs.SetString("imescene", "koncna");
        SceneManager.LoadScene("Album");
    
    }
}
