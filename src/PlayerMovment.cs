/*
 * Moves the player with the raw Horizontal and Vertical axes at speed 5 and sets the walk
 * animation flags from the direction. Entering any trigger in one of four world scenes loads that
 * scene's dialogue scene. Album stores the current scene name so the album can return to it. In
 * Avstralija, Start resets both Australian scores.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class PlayerMovment : MonoBehaviour
{
    public Rigidbody2D rgbd2;
    public Animator anim;
    private float moveX;
    private float moveY;
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        speed = 5f;
        if(SceneManager.GetActiveScene().name == "Avstralija")
        {
            PlayerPrefs.SetFloat("TockeAvstralija", 0f);
            PlayerPrefs.SetFloat("TockeAvstralija1", 0f);
        }
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //Gibanje igralca po scenah
        moveX = Input.GetAxisRaw("Horizontal");
        moveY = Input.GetAxisRaw("Vertical");

        //gibanje v desno
        if( moveX == 1)
        {
            anim.SetBool("aliLevo", false);
            anim.SetBool("aliDesno", true);
        }
        //gibanje v levo
        if( moveX == -1)
        {
            anim.SetBool("aliDesno", false);
            anim.SetBool("aliLevo", true);
        }
        // For keyboard input GetAxisRaw gives -1, 0 or 1, so these three checks cover every
        // horizontal case and leave at most one direction flag set.
        if(moveX == 0)
        {
            anim.SetBool("aliDesno", false);
            anim.SetBool("aliLevo", false);
        }

        //spodnji animaciji za gibanje gor in dol
        if(moveY == -1)
        {
            anim.SetBool("aliGor", false);
            anim.SetBool("aliNaprej", true);
            
        }
        // Input is not normalised, so a diagonal moves at 5 × √2 ≈ 7.07 units per second.
        rgbd2.velocity = new Vector2(moveX, moveY) * speed;
        if(moveY == 1)
        {
            anim.SetBool("aliNaprej", false);
            anim.SetBool("aliGor", true);

        }
        if(moveY == 0)
        {
            anim.SetBool("aliGor", false);
            anim.SetBool("aliNaprej", false);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision) 
    {
        // Any trigger counts, whatever its tag; the active scene name alone picks the dialogue to
        // load.
        if(SceneManager.GetActiveScene().name == "Avstralija")
        {
            SceneManager.LoadScene("PogovorZAvstralko");
        }
        if(SceneManager.GetActiveScene().name == "Azija")
        {
            SceneManager.LoadScene("PogovorZAzijko");
        }
        if(SceneManager.GetActiveScene().name == "Amerika")
        {
            SceneManager.LoadScene("PogovorUciteljica");
        }
        if(SceneManager.GetActiveScene().name == "Afrika")
        {
            SceneManager.LoadScene("PogovorBabi");
        }
        
        
    }
    public void Album()
    {
        // Lets Album.NaSceno return to this scene.
        PlayerPrefs.SetString("imescene", SceneManager.GetActiveScene().name);
        SceneManager.LoadScene("Album");
    }
}
