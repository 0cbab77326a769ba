/*
 * Shows an album of pages and badge images that reflect scores other scenes keep in PlayerPrefs.
 * Every frame Update reads the score keys and turns the matching entries of slike on or off, so
 * the album follows the stored results. Naprej and Nazaj move a page index through seznam, and
 * Izpis shows only that page. NaSceno returns to the scene whose name was stored under imescene
 * before the album opened.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Album : MonoBehaviour
{
    public List<GameObject> seznam;

    /// <summary>
    /// Badge images at fixed positions; Update uses indices 0 to 14, so the list needs at least 15
    /// entries.
    /// </summary>
    public List<GameObject> slike;

    // Start is called before the first frame update
    private int trenutni;
    void Start()
    {
        trenutni = 0;
    }
    private void Izpis()
    {
        for(int i = 0; i < seznam.Count; i++)
        {
            if(i == trenutni)
            {
                seznam[i].SetActive(true);
            }
            else
            {
                seznam[i].SetActive(false);
            }
        }
    }


    // Update is called once per frame
    void Update()
    {
        //Kenguru
        if(PlayerPrefs.GetFloat("TockeAvstralija1") < 3 && PlayerPrefs.GetFloat("TockeAvstralija1") != 0)
        {
            //rumen kenguru
            slike[13].SetActive(true);
            slike[14].SetActive(false);
            
        }else if(PlayerPrefs.GetFloat("TockeAvstralija1") > 2)
        {
            // A quiz score above 2 shows both kangaroo images. A score of 1 or 2 takes the branch
            // above and shows image 13 alone. A score of 0 falls to the else and hides both.
            slike[13].SetActive(true);
            slike[14].SetActive(true);
        }else
        {
            slike[13].SetActive(false);
            slike[14].SetActive(false);
        }
        //rdeči kenguru
        if(PlayerPrefs.GetFloat("TockeAvstralija") ==  8)
        {
            // Shown only for a picture score of exactly 8 under TockeAvstralija, e.g. two correct
            // pictures at 4 points each and no wrong ones.
            slike[12].SetActive(true);
        }else
        {
            slike[12].SetActive(false);
        }
             
        // Merilne točke
        if(PlayerPrefs.GetInt("TockeProfil") < 6)
        {
            // Image 0 is on for every profile score. A score of 6 or 7 adds image 1, and 8 or more
            // adds image 2 as well.
            slike[0].SetActive(true);
            slike[1].SetActive(false);
            slike[2].SetActive(false);
          
        }else if(PlayerPrefs.GetInt("TockeProfil") < 8 && PlayerPrefs.GetInt("TockeProfil") >= 6)
        {
            slike[0].SetActive(true);
            slike[1].SetActive(true);
            slike[2].SetActive(false);
        }else
        {
            slike[0].SetActive(true);
            slike[1].SetActive(true);
            slike[2].SetActive(true);
        }
        
        //Letališce
        if(PlayerPrefs.GetInt("TockeLetalisce") == 1)
        {
            slike[9].SetActive(true);
        }else
        {
            slike[9].SetActive(false);
        }
        //Geslo
        if(PlayerPrefs.GetInt("TockeGeslo") == 3)
        {
            // The password score counts the character classes used, from 0 to 3. Three classes
            // show images 10 and 11, two show image 10 only, and fewer show neither.
            slike[10].SetActive(true);
            slike[11].SetActive(true);
        }else if(PlayerPrefs.GetInt("TockeGeslo") == 2)
        {
            slike[10].SetActive(true);
            slike[11].SetActive(false);
        }else
        {
            slike[10].SetActive(false);
            slike[11].SetActive(false);
        }

        //Afrika
        if(PlayerPrefs.GetFloat("TockeAfrika") == 0)
        {
            // Mail score bands: 0 hides images 6 to 8, 1 or 2 shows image 6, 3 or 4 adds image 7,
            // and 5 or more shows all three.
            slike[6].SetActive(false);
            slike[7].SetActive(false);
            slike[8].SetActive(false);
        }else if(PlayerPrefs.GetFloat("TockeAfrika") <3)
        {
            slike[6].SetActive(true);
            slike[7].SetActive(false);
            slike[8].SetActive(false);
        }else if(PlayerPrefs.GetFloat("TockeAfrika") > 2 && PlayerPrefs.GetFloat("TockeAfrika") < 5)
        {
            slike[6].SetActive(true);
            slike[7].SetActive(true);
            slike[8].SetActive(false);
        }else
        {
            slike[6].SetActive(true);
            slike[7].SetActive(true);
            slike[8].SetActive(true);
        }
        
        //Virusi
        if (PlayerPrefs.GetInt("VirusiIgrca") > 2)
        {
            // A virus score above 2 shows images 3 to 5, exactly 2 shows images 3 and 4, and
            // exactly 1 shows image 3 alone.
            slike[3].SetActive(true);
            slike[4].SetActive(true);
            slike[5].SetActive(true);

        }else if(PlayerPrefs.GetInt("VirusiIgrca") == 2)
        {
            slike[3].SetActive(true);
            slike[4].SetActive(true);
            slike[5].SetActive(false);
        }else if(PlayerPrefs.GetInt("VirusiIgrca") == 1)
        {
            slike[3].SetActive(true);
            slike[4].SetActive(false);
            slike[5].SetActive(false);
        }
    }
  
    public void Naprej()
    {
        // Stops at the last page, so extra presses leave it shown.
        if(trenutni < seznam.Count - 1)
        {
            trenutni++;
            Izpis();
            Debug.Log("Sem tukaj");
        }
    }

    public void Nazaj()
    {
        if(trenutni > 0)
        {
            trenutni--;
            Izpis();
        }
    }

    public void NaSceno()
    {
        // Loads the scene name that the script opening the album stored under imescene.
        SceneManager.LoadScene(PlayerPrefs.GetString("imescene"));
    }
}
