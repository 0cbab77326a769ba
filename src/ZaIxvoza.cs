/*
 * Drags cl2 with the mouse. On release it snaps to the last trigger it entered, or returns to its
 * start position if it is not covering one. Preveri adds a point under Tocke when that
 * last-entered object is dropArea, and Start resets Tocke to 0.
 */
using UnityEngine;
public class ZaIxvoza : MonoBehaviour
{
    public Collider2D cl2;
    private Vector2 mousPos;
    private Vector2 startPosition;
    private bool draging;
    private bool covering;
    public GameObject dropArea;
    /// <summary>
    /// The object of the most recent trigger entry. Exits do not clear it, so Preveri compares
    /// against the last area entered.
    /// </summary>
    private GameObject trenutni;
    private int tocke;
    // Start is called before the first frame update
    void Start()
    {
        draging = false;
        covering = false;
        startPosition = transform.position;
        PlayerPrefs.SetInt("Tocke", 0);
    }

    // Update is called once per frame
    void Update()
    {
        mousPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if(Input.GetMouseButtonDown(0))
        {
            if(Physics2D.OverlapPoint(mousPos) == cl2)
            {
                draging = true;
            }
        }
        if(Input.GetMouseButtonUp(0))
        {
            draging = false;
            // A release over any trigger snaps cl2 onto that trigger's position, e.g. releasing
            // over dropArea puts cl2 exactly on it.
            if(covering)
            {
                cl2.transform.position = trenutni.transform.position;
            }else
            {
                cl2.transform.position = startPosition;
            }
        }
        if(draging)
        {
            cl2.transform.position = mousPos;
        }
    }
   
    public void OnTriggerEnter2D(Collider2D collision)
    {
        trenutni = collision.gameObject;
        covering = true;
    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        covering = false;
    }


    /// <summary>
    /// Before any trigger has been entered, trenutni is null and nothing is counted.
    /// </summary>
    public void Preveri()
    {
        if(dropArea == trenutni)
        {
            tocke = PlayerPrefs.GetInt("Tocke");
            tocke++;
            PlayerPrefs.SetInt("Tocke", tocke);
            Debug.Log("tuki sem");
        }
    }

}
