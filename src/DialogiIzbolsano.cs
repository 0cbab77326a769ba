/*
 * Steps through dialogue objects, one per Naprej call, showing only the current one. After the
 * last one it loads the scene named imescene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class DialogiIzbolsano : MonoBehaviour
{
    public List<GameObject> Pogovor;
    private int trenutni;
    public string imescene;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void Izpisi()
    {
        for(int i = 0; i < Pogovor.Count; i++)
        {
            if(i == trenutni)
            {
                Pogovor[i].SetActive(true);
            }else
            {
                Pogovor[i].SetActive(false);
            }
        }
    }
    public void Naprej()
    {
        // On the last entry the configured scene loads instead of moving on. Otherwise the index
        // advances and Izpisi shows the new entry.
        if(trenutni == Pogovor.Count - 1)
        {
            SceneManager.LoadScene(imescene);
        }else
        {
            trenutni++;
        }
        Izpisi();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
