/*
 * Pages through quiz questions: each answer shows the next question. Correct answers add a point
 * that is stored as TockeAvstralija1 and shown out of 4.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenjavaVprasanj : MonoBehaviour
{
    // Start is called before the first frame update
    public List<GameObject> vprasanja;
    private int trenutni;
    private float tocke;
    public Text ocenjevanje;
    void Start()
    {
        trenutni = 0;
        tocke = 0;
    }
    private void Izpisi()
    {
        for(int i = 0; i < vprasanja.Count; i++)
        {
            if(i == trenutni)
            {
                vprasanja[i].SetActive(true);
            }else
            {
                vprasanja[i].SetActive(false);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
    }

    public void pravilno()
    {
        tocke++;
        // Written only on correct answers. PlayerMovment resets this key to 0 when Avstralija
        // starts, so a run with no correct answers leaves it at 0.
        PlayerPrefs.SetFloat("TockeAvstralija1", tocke);
        trenutni++;
        ocenjevanje.text = "Točke na kvizu:" + tocke.ToString() + "/4";
        Izpisi();

    }
    public void nepravilni()
    {
        trenutni++;
        Izpisi();
        ocenjevanje.text = "Točke na kvizu:" + tocke.ToString() + "/4";
    }

    public void Naprej()
    {
        SceneManager.LoadScene("Amerika"); 
    }
}
