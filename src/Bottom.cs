/*
 * Changes the VirusiIgrca score when an object enters this trigger. A Pravilni-tagged object takes
 * a point away, any other object adds one, and the object is then deactivated so it cannot trigger
 * again.
 */
using UnityEngine;
using UnityEngine.UI;
public class Bottom : MonoBehaviour
{
    // Start is called before the first frame update
    private int tocke;
    public Text stevilo_tock;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Pravilni"))
            {
                // The score is read, changed and written back, so Disk shows the new value on its
                // next FixedUpdate.
                tocke = PlayerPrefs.GetInt("VirusiIgrca");
                tocke--;
                PlayerPrefs.SetInt("VirusiIgrca", tocke);
                stevilo_tock.text = "Število točk: " + tocke.ToString();
            }else
            {
                tocke = PlayerPrefs.GetInt("VirusiIgrca");
                tocke++;
                PlayerPrefs.SetInt("VirusiIgrca", tocke);
                stevilo_tock.text = "Število točk: " + tocke.ToString();
            }
        collision.gameObject.SetActive(false);
    }
}
