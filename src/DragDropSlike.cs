/*
 * Drag-and-drop for one picture in a sorting game. Releasing over a DropArea scores the picture,
 * parks it at Kljukica and hides it. Releasing anywhere else sends it back. The running total
 * lives in the shared stevilo text, which each instance parses and rewrites, and pojdiNadrugosceno
 * stores it as TockeAvstralija.
 */
using UnityEngine;
using UnityEngine.UI;
public class DragDropSlike : MonoBehaviour
{
    public Collider2D cl2; 
    private Vector2 mouPos;
    private Vector2 startPosition;
    private bool dragging;
    private bool covering;
    public GameObject Kljukica;
    public GameObject uvodScena;
    public GameObject prvaScena;
    public int tocke;
    public Text stevilo;
    public Button objavi;
    // Start is called before the first frame update
    void Start()
    {
        dragging = false;
        startPosition = transform.position;
        stevilo.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        mouPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // int.Parse throws if the text is not an integer, so the label must start with a number
        // such as 0.
        tocke = int.Parse(stevilo.text);
        if(Input.GetMouseButtonDown(0))
        {
            if(Physics2D.OverlapPoint(mouPos) == cl2)
            {
                dragging = true;
            }
        }
        if(Input.GetMouseButtonUp(0))
        {
            dragging = false;
            if(covering)
            {
                if(cl2.gameObject.CompareTag("Pravilni"))
                {
                    // A correct picture adds 4 and any other takes 1, e.g. two correct and one
                    // wrong give 4 + 4 - 1 = 7.
                    tocke += 4;
                }else
                {
                    tocke--;
                }
                transform.position = Kljukica.transform.position;
                // Deactivating the picture stops its Update, so it cannot be scored twice.
                cl2.gameObject.SetActive(false);
                stevilo.text = tocke.ToString();
                
            }else
            {
                transform.position = startPosition;
            }
        }
        if(dragging)
        {
            transform.position = mouPos;
        }
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.CompareTag("DropArea"))
        {
            covering = true;
        }
    }
    public void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.gameObject.CompareTag("DropArea"))
        {
            covering = false;
        }
    }
    public void pojdiNadrugosceno()
    {
        PlayerPrefs.SetFloat("TockeAvstralija", tocke);
        Debug.Log(PlayerPrefs.GetFloat("TockeAvstralija"));
        uvodScena.gameObject.SetActive(false);
        prvaScena.gameObject.SetActive(true);
        objavi.gameObject.SetActive(false);
    }  
}
