/*
 * Rates a typed password by which of three character classes it uses: the lowercase list, the
 * uppercase list, and anything else. From those classes and the length it estimates a time in
 * days, shows it with advice, and stores the class count as TockeGeslo.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class geslo : MonoBehaviour
{
    public Button potrdiGeslo;
    public InputField inputText;
    private string Vgeslo;
    /// <summary>
    /// Each class flag is 0 or 1 and is set once any character of that class appears.
    /// </summary>
    private int male;
    private int velike;
    private int ostali;
    public GameObject vse;
    public GameObject oscar;
    public Text pojasnilo;

    string malecrke = "abcčdefghijklmnopqrsštuvwzžxy";
    string velikecrke = "ABCČDEFGHIJKLMNOPQRSŠTUVWZŽXY";
    // Start is called before the first frame update
    void Start()
    {
        male = 0;
        velike = 0;
        ostali = 0;
        oscar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void potrdi()
    {
        // The button is disabled after one press, so the flags, which only Start resets, are read
        // once per scene load.
        potrdiGeslo.interactable = false;
        Vgeslo = inputText.text;
        int dolzinaGesla = Vgeslo.Length;
        foreach(char i in Vgeslo)
        {
            Debug.Log(i);
            if(this.malecrke.Contains(i.ToString()))
            {
                male = 1;
            }else if(this.velikecrke.Contains(i.ToString()))
            {
                velike = 1;
            }
            else
            {
                ostali = 1;
            }
        }
        // The alphabet size is 25 per class present, raised to the length. A 6-character mix of
        // lower and upper case gives 50^6 = 15,625,000,000. An empty password gives 0^0 = 1 and a
        // score of 0.
        double kombinacije = System.Math.Pow(25 * male + 25 * velike + 25 * ostali, dolzinaGesla);
        long cekanje;
        // Results at or above long.MaxValue are capped before dividing. Integer division gives
        // 15,625,000,000 / 864,000,000 = 18.
        cekanje = kombinacije >= long.MaxValue ? long.MaxValue / 864000000L : (long)kombinacije / 864000000L;
        vse.SetActive(false);
        PlayerPrefs.SetInt("TockeGeslo", male + velike + ostali);
        pojasnilo.text = "Da bi ugotovili vaše geslo bi računalnik potreboval: " + cekanje.ToString() + "dni.\n Kadar določamo geslo moramo biti pozorni, da poleg črk uporabimo tudi števila, druge znake, kot so @, !, #, ?... in velike začetnice. Tako je manjša možnost, da kdo ugotovi naše geslo, saj je bolj zapleteno in posledično močnejše.";
        oscar.SetActive(true);
    }

    public void Naprej()
    {
        SceneManager.LoadScene("Avstralija");
    }
}
