/*
 * Lets the player drag one key (cl2) with the mouse and drop it on the area of its own colour. The
 * trigger callbacks set a covering flag and a PlayerPrefs mark when the area tag and the key tag
 * belong to the same colour. On release the key snaps to dropKvadra and sets that colour's
 * animator flag, or it returns to its start position. The five marks are summed every frame. Once
 * all are 1, TockeLetalisce becomes 1 and the continue button appears.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class DragDropLetalisce : MonoBehaviour
{
   /// <summary>
   /// The key's collider: a press starts a drag only when this collider is found at the mouse
   /// point, and its tag decides which area accepts the key.
   /// </summary>
   public Collider2D cl2; 
    private Vector2 mousPos;
    private Vector2 startPosition;
    private bool dragging;
    /// <summary>
    /// Area tag and key tag pairs: covering goes with DropAreaRdeca/Rdeca, coveringM with Modra,
    /// coveringRo with Roza, coveringR with Rumena, and coveringZ with Zelena. Each flag is true
    /// while the key overlaps its matching area.
    /// </summary>
    private bool covering;
    private bool coveringM;
    private bool coveringZ;
    private bool coveringR;
    private bool coveringRo;
    public GameObject dropKvadra;
    public GameObject kljucRdeca;
    public Animator rdec;
    public Button naprej;
   // Start is called before the first frame update
    void Start()
    {
        dragging = false;
        startPosition = transform.position;
        // Clears the five animator flags that a successful drop sets.
        rdec.SetBool("vRdecem", false);
        rdec.SetBool("vModrem", false);
        rdec.SetBool("vRoza", false);
        rdec.SetBool("vRumeni", false);
        rdec.SetBool("vZeleni", false);
        // Clears the score and the five marks. Every instance does this in Start, so progress
        // starts from zero each time the scene loads.
        PlayerPrefs.SetInt("TockeLetalisce", 0);
        PlayerPrefs.SetInt("Letalisce", 0);
        PlayerPrefs.SetInt("Letalisce1", 0);
        PlayerPrefs.SetInt("Letalisce2", 0);
        PlayerPrefs.SetInt("Letalisce3", 0);
        PlayerPrefs.SetInt("Letalisce4", 0);
    }

    // Update is called once per frame
    void Update()
    {
       mousPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if(Input.GetMouseButtonDown(0))
        {
            // Only a press whose point hits this key's collider starts a drag.
            if(Physics2D.OverlapPoint(mousPos) == cl2)
            {
                dragging = true;
            }
        }
        if(Input.GetMouseButtonUp(0))
        {
            dragging = false;
            // The first colour that covers places the key at dropKvadra; with none, it goes back
            // to its start position.
            if(covering)
            {
                transform.position = dropKvadra.transform.position;
                kljucRdeca.SetActive(false);
                rdec.SetBool("vRdecem", true);
            }else if(coveringM)
            {
                transform.position = dropKvadra.transform.position;
                kljucRdeca.SetActive(false);
                rdec.SetBool("vModrem", true);
            }else if(coveringRo)
            {
                transform.position = dropKvadra.transform.position;
                kljucRdeca.SetActive(false);
                rdec.SetBool("vRoza", true);
            }else if(coveringR)
            {
                transform.position = dropKvadra.transform.position;
                kljucRdeca.SetActive(false);
                rdec.SetBool("vRumeni", true);
            }else if(coveringZ)
            {
                transform.position = dropKvadra.transform.position;
                kljucRdeca.SetActive(false);
                rdec.SetBool("vZeleni", true);
                Debug.Log("Pride do sm");
            }else
            {
                transform.position = startPosition;
            }
        }
        // Each mark is 0 or 1, so the sum reaches 5 only when all five colours are marked. With
        // four marked the sum is 4 and nothing changes.
        if(PlayerPrefs.GetInt("Letalisce") + PlayerPrefs.GetInt("Letalisce1") + PlayerPrefs.GetInt("Letalisce2") + PlayerPrefs.GetInt("Letalisce3") + PlayerPrefs.GetInt("Letalisce4") == 5)
        {
            // Written again every frame while the condition holds; the album reads this key as the
            // airport score.
            PlayerPrefs.SetInt("TockeLetalisce", 1);
            naprej.gameObject.SetActive(true); 
        }

        if(dragging)
        {
            // Runs after the release check, so the key follows the mouse only between press and
            // release.
            transform.position = mousPos;
        }
    }
     /// <summary>
     /// A mark set here stays 1 for the rest of the scene, because only Start resets it. The
     /// covering flags, by contrast, follow every enter and exit.
     /// </summary>
     public void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.CompareTag("DropAreaRdeca"))
        {
            if(cl2.CompareTag("Rdeca"))
            {
                covering = true;
                PlayerPrefs.SetInt("Letalisce", 1);
            }
        }
        if(collision.gameObject.CompareTag("DropAreaModra"))
        {
            if(cl2.CompareTag("Modra"))
            {
                coveringM = true;
                PlayerPrefs.SetInt("Letalisce1", 1);
            }
        }
        if(collision.gameObject.CompareTag("DropAreaRoza"))
        {
            if(cl2.CompareTag("Roza"))
            {
                coveringRo = true;
                PlayerPrefs.SetInt("Letalisce2", 1);
            }
        }
        if(collision.gameObject.CompareTag("DropAreaRumena"))
        {
            if(cl2.CompareTag("Rumena"))
            {
                coveringR = true;
                PlayerPrefs.SetInt("Letalisce3", 1);
            }
        }
        if(collision.gameObject.CompareTag("DropAreaZelena"))
        {
            if(cl2.CompareTag("Zelena"))
            {
                coveringZ = true;
                PlayerPrefs.SetInt("Letalisce4", 1);
            }
        }
    }
    /// <summary>
    /// Clears only the matching colour's flag, so leaving an area of another colour does not change
    /// the drop.
    /// </summary>
    public void OnTriggerExit2D(Collider2D collision)
    {
      if(collision.gameObject.CompareTag("DropAreaRdeca"))
        {
            if(cl2.CompareTag("Rdeca"))
            {
                covering = false;
            }
        }  
        if(collision.gameObject.CompareTag("DropAreaModra"))
        {
            if(cl2.CompareTag("Modra"))
            {
                coveringM = false;
            }
        }
        if(collision.gameObject.CompareTag("DropAreaRoza"))
        {
            if(cl2.CompareTag("Roza"))
            {
                coveringRo = false;
            }
        }
        if(collision.gameObject.CompareTag("DropAreaRumena"))
        {
            if(cl2.CompareTag("Rumena"))
            {
                coveringR = false;
            }
        }
        if(collision.gameObject.CompareTag("DropAreaZelena"))
        {
            if(cl2.CompareTag("Zelena"))
            {
                coveringZ = false;
            }
        }
    }

    public void Naprej()
    {
        SceneManager.LoadScene("OtoPovLeta");
    }
}
