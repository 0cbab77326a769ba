/*
 * Runs a 40-second catching game. The player slides a body left and right, a random virus drops
 * from a random x position every two seconds, and catches change the VirusiIgrca score.
 * FixedUpdate also redraws the score and the remaining time, shows one wall piece per point, and
 * loads VirusiPovratna once 40 seconds have passed since Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random; 
public class Disk : MonoBehaviour
{
    private float moveX;
    private float speed;
    public Rigidbody2D disk;
    public List<GameObject> virusi;
    public List<GameObject> zid;
    private int tocke;
    private int indeks;
    /// <summary>
    /// Time of the last spawn; the two-second spawn interval is measured from it.
    /// </summary>
    private float cas;
    private float zacetniCas;
    public Text ura;
    public Text stevilo_tock;

    // Start is called before the first frame update
    void Start()
    {
        speed = 10f;
        cas = Time.time;
        zacetniCas = Time.time;
        ura.text = (40f - Time.time + zacetniCas).ToString();
    }
    void FixedUpdate()
    {
        tocke = PlayerPrefs.GetInt("VirusiIgrca");
        stevilo_tock.text = "Število točk: " + tocke.ToString();
        if(Time.time - zacetniCas >= 40)
        {
            SceneManager.LoadScene("VirusiPovratna");
        }
        ura.text= "Preostanek časa: " + Mathf.Round(40f - Time.time + zacetniCas).ToString();
        moveX = Input.GetAxisRaw("Horizontal");
        disk.velocity = new Vector2(moveX, 0) * speed;
        // A spawn happens when more than 2 seconds have passed, e.g. a spawn at 10.0 s makes the
        // next one come just after 12.0 s. The integer Random.Range excludes its upper bound, so x
        // runs from -8 to 8.
        if(Time.time - cas > 2)
        {
            cas = Time.time;
            indeks = Random.Range(0, virusi.Count);
            Vector3 spawnerPosition = new Vector3(Random.Range(-8, 9), 8f, 0f);
            Instantiate(virusi[indeks],spawnerPosition, Quaternion.identity);
        }
        for(int i = 0; i < zid.Count; i++)
        {
            // With a score of 3, zid[0] to zid[2] are shown and the rest hidden. A score of 0 or
            // below hides them all.
            if(i < PlayerPrefs.GetInt("VirusiIgrca"))
            {
                zid[i].SetActive(true);
            }else
            {
                zid[i].SetActive(false);
            }
        }

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A Pravilni-tagged catch adds a point and any other catch takes one away.
        if(collision.CompareTag("Pravilni"))
            {
                tocke = PlayerPrefs.GetInt("VirusiIgrca");
                tocke++;
                PlayerPrefs.SetInt("VirusiIgrca", tocke);
                stevilo_tock.text = "Število točk: " + tocke.ToString();
            }else
            {
                tocke = PlayerPrefs.GetInt("VirusiIgrca");
                tocke--;
                PlayerPrefs.SetInt("VirusiIgrca", tocke);
                stevilo_tock.text = "Število točk: " + tocke.ToString();
            }
        collision.gameObject.SetActive(false);
    }
}
