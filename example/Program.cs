// The host's part of the game: builds each scene from the real scripts, runs the frames and takes a
// player's input as typed lines (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host for the game's scripts. It registers every scene name with a builder that creates
/// GameObjects and wires script fields and buttons by hand. It then feeds typed commands to Engine
/// and renders the active objects as text.
/// </summary>
public static class Program
{
    /// <summary>
    /// Animator bool names that Zaslon checks on each active object with an Animator. Each one that
    /// is true is appended after the object's name; a bool not in this list never shows on screen.
    /// </summary>
    static string[] animacije = { "aliLevo", "aliDesno", "aliGor", "aliNaprej", "vRdecem", "vModrem", "vRoza", "vRumeni", "vZeleni" };

    /// <summary>
    /// The optional first argument picks the starting scene, with "Zacetek" as the default. After
    /// the first screen, each line from standard input goes through Vrstica until input ends or
    /// Engine.quit is set.
    /// </summary>
    public static void Main(string[] args)
    {
        Zacni(args.Length > 0 ? args[0] : "Zacetek");
        // "Zacetek" is always registered, so this branch is reached only when a name was given,
        // which makes args[0] valid here.
        if(Engine.scene == null)
        {
            Console.WriteLine("Ni scene " + args[0]);
            return;
        }
        Console.WriteLine(Zaslon());
        string vrstica;
        while(!Engine.quit && (vrstica = Console.ReadLine()) != null)
        {
            Console.WriteLine(Vrstica(vrstica));
        }
    }

    /// <summary>
    /// The registry is cleared and rebuilt, so repeated calls (one per test) never duplicate
    /// entries. The order of the Prizor calls sets the build indices that
    /// SceneManager.LoadScene(int) uses: "Zacetek" is 0, "OIgri" is 1, and so on. Engine.frame, the
    /// mouse state and PlayerPrefs are left as they were, so Time.time and saved values carry over
    /// from earlier runs in the same process.
    /// </summary>
    public static void Zacni(string scena)
    {
        Engine.scenes.Clear();
        Engine.builders.Clear();
        Prizor("Zacetek", Zacetek);
        Prizor("OIgri", OIgri);
        // Dialogue scenes share one builder and differ only in the scene name that the lambda
        // hands on.
        Prizor("PogovorOtoBine", () => Pogovor("Profil"));
        Prizor("Profil", Profil);
        Prizor("Album", Album);
        Prizor("letalisceUvod", LetalisceUvod);
        Prizor("OtoPovLeta", OtoPovLeta);
        // All four continent scenes use Zemljevid, which builds identical objects, so any
        // difference between them can come only from the scene name.
        Prizor("Azija", Zemljevid);
        Prizor("PogovorZAzijko", () => Pogovor("Geslo"));
        Prizor("Geslo", Geslo);
        Prizor("Avstralija", Zemljevid);
        Prizor("PogovorZAvstralko", PogovorZAvstralko);
        Prizor("PrimerneSlike", PrimerneSlike);
        Prizor("Amerika", Zemljevid);
        Prizor("PogovorUciteljica", () => Pogovor("VirusiKviz"));
        Prizor("VirusiKviz", VirusiKviz);
        Prizor("VirusniIgrca", VirusniIgrca);
        Prizor("VirusiPovratna", VirusiPovratna);
        Prizor("Afrika", Zemljevid);
        Prizor("PogovorBabi", () => Pogovor("Maili"));
        Prizor("Maili", Maili);
        Prizor("koncna", Koncna);
        Prizor("ZaIxvoza", ZaIxvoza);
        Engine.scene = null;
        Engine.quit = false;
        Engine.axes.Clear();
        // An unknown name loads nothing and leaves Engine.scene null, which Main reports.
        if(Engine.scenes.Contains(scena))
        {
            Engine.Load(scena);
        }
    }

    // One input line: it changes the input, runs its frames and gives the screen.
    public static string Vrstica(string vrstica)
    {
        // A split count of 3 keeps everything after the second space in d[2]. For example, "type
        // Naslov Ulica 1" gives {"type", "Naslov", "Ulica 1"}, so typed text keeps its inner
        // spaces. A doubled inner space yields an empty part that no command accepts.
        string[] d = vrstica.Trim().Split(' ', 3);
        // Every accepted command except wait runs exactly one frame. That frame lets the command
        // take effect; for example, a scene load requested by a click happens at the end of that
        // frame.
        int slike = 1;
        float x;
        float y;
        // Only an active object with a Button matches, so a hidden panel's button gives "Ne
        // razumem". A button that is not interactable still counts as a valid command and runs a
        // frame, but its handler is not called.
        if(d[0] == "click" && d.Length == 2 && Najdi<Button>(d[1]) != null)
        {
            Button gumb = Najdi<Button>(d[1]);
            if(gumb.interactable)
            {
                try
                {
                    // An exception from the handler is written to standard error and the frame
                    // still runs. This includes the NullReferenceException raised when no handler
                    // was ever set.
                    gumb.onClick();
                }
                catch(Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }
        }else if(d[0] == "type" && d.Length > 1 && Najdi<InputField>(d[1]) != null)
        {
            // "type Name" with no text clears the field.
            Najdi<InputField>(d[1]).text = d.Length > 2 ? d[2] : "";
        }else if(d[0] == "key" && d.Length == 3 && (d[1] == "Horizontal" || d[1] == "Vertical") && (d[2] == "-1" || d[2] == "0" || d[2] == "1"))
        {
            // The axis value stays set until another key command changes it, so it acts as a key
            // held down over every later frame.
            Engine.axes[d[1]] = int.Parse(d[2]);
        }else if(d[0] == "mouse" && d.Length == 3 && Stevilo(d[1], out x) && Stevilo(d[2], out y))
        {
            // Both coordinates go through Stevilo, so "-4.5" parses the same under any locale.
            Engine.mouse = new Vector3(x, y, 0);
        }else if(vrstica.Trim() == "down")
        {
            // down and up are one-frame flags: Engine.Step clears them after its frame, so each
            // press or release is seen by exactly one frame's scripts.
            Engine.down = true;
        }else if(vrstica.Trim() == "up")
        {
            Engine.up = true;
        }else if(d[0] == "wait" && d.Length == 2 && Stevilo(d[1], out x) && x >= 0)
        {
            // Seconds are turned into 0.02 s frames and rounded, so "wait 0.2" runs 10 frames and
            // "wait 0" runs none but still returns the screen.
            slike = (int)Math.Round(x / 0.02f);
        }else
        {
            // Unrecognised or malformed commands return at once, without running a frame.
            return "Ne razumem: " + vrstica;
        }
        // The loop stops early once a script sets quit, so no frames run after Application.Quit.
        for(int i = 0; i < slike && !Engine.quit; i++)
        {
            Engine.Step();
        }
        return Zaslon();
    }

    public static string Zaslon()
    {
        // The header shows the scene name and the time, derived from the frame count and printed
        // with two decimals in invariant culture. Tests match on its "== name" prefix.
        StringBuilder zaslon = new StringBuilder("== " + Engine.scene + " " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s\n");
        // Objects appear one per line, in creation order.
        foreach(GameObject o in Engine.objects)
        {
            // Inactive objects are left out entirely, which is how a hidden panel or a removed
            // picture disappears from the screen.
            if(!o.activeSelf)
            {
                continue;
            }
            zaslon.Append(o.name);
            // Positions are printed only for objects with a collider, rigidbody or camera, that
            // is, the ones that move or are dragged.
            if(o.GetComponent<Collider2D>() != null || o.GetComponent<Rigidbody2D>() != null || o.GetComponent<Camera>() != null)
            {
                // The "0.##" format drops trailing zeros, so a position of (-1.10, 0.00) prints as
                // (-1.1, 0).
                zaslon.Append(string.Format(CultureInfo.InvariantCulture, " ({0:0.##}, {1:0.##})", o.transform.position.x, o.transform.position.y));
            }
            if(o.GetComponent<Text>() != null)
            {
                zaslon.Append(": " + o.GetComponent<Text>().text);
            }
            if(o.GetComponent<InputField>() != null)
            {
                zaslon.Append(": " + o.GetComponent<InputField>().text);
            }
            // The marker is added only for a button whose interactable is false.
            if(o.GetComponent<Button>() != null && !o.GetComponent<Button>().interactable)
            {
                zaslon.Append(" (disabled)");
            }
            foreach(string animacija in animacije)
            {
                if(o.GetComponent<Animator>() != null && o.GetComponent<Animator>().GetBool(animacija))
                {
                    zaslon.Append(" " + animacija);
                }
            }
            zaslon.Append('\n');
        }
        return zaslon.ToString();
    }

    static bool Stevilo(string besedilo, out float stevilo)
    {
        return float.TryParse(besedilo, NumberStyles.Float, CultureInfo.InvariantCulture, out stevilo);
    }

    static T Najdi<T>(string ime) where T : Component
    {
        foreach(GameObject o in Engine.objects)
        {
            if(o.activeSelf && o.name == ime && o.GetComponent<T>() != null)
            {
                return o.GetComponent<T>();
            }
        }
        return null;
    }

    /// <summary>
    /// scenes and builders are parallel lists: Engine.Load runs the builder at the index of the
    /// scene's name. If a name were registered twice, IndexOf would always pick the first.
    /// </summary>
    static void Prizor(string ime, Action gradi)
    {
        Engine.scenes.Add(ime);
        Engine.builders.Add(gradi);
    }

    static GameObject Objekt(string ime, bool viden)
    {
        // The GameObject constructor adds the object to Engine.objects, so it is part of the
        // current scene and of the screen.
        GameObject o = new GameObject(ime);
        o.SetActive(viden);
        return o;
    }

    static T Skript<T>(string ime) where T : Component, new()
    {
        // Each call makes a new GameObject named ime, holding its Transform and one new T, and
        // returns that component.
        return new GameObject(ime).AddComponent<T>();
    }

    static Button Gumb(string ime, Action klik)
    {
        Button gumb = Skript<Button>(ime);
        // += on the new, null delegate gives just klik. Passing null leaves onClick null for a
        // later plain assignment.
        gumb.onClick += klik;
        return gumb;
    }

    static Collider2D Telo(string ime, float x, float y)
    {
        // The collider keeps the default 1 by 1 size, centred on (x, y).
        Collider2D telo = Skript<Collider2D>(ime);
        telo.transform.position = new Vector3(x, y, 0);
        return telo;
    }

    // The first panel is shown, the others hidden.
    static List<GameObject> Panele(string ime, int stevilo)
    {
        List<GameObject> panele = new List<GameObject>();
        // Names run from ime + 1 up to ime + stevilo. For example, Panele("Stran", 3) gives Stran1
        // (shown), Stran2 and Stran3 (hidden), and list index i holds the panel numbered i + 1.
        for(int i = 1; i <= stevilo; i++)
        {
            panele.Add(Objekt(ime + i, i == 1));
        }
        return panele;
    }

    static Camera Kamera()
    {
        Camera kamera = Skript<Camera>("Kamera");
        // Camera.main finds the camera by this tag, and only while its object is active.
        kamera.gameObject.tag = "MainCamera";
        kamera.transform.position = new Vector3(0, 0, -10);
        return kamera;
    }

    static void Zacetek()
    {
        ZacniIgro meni = Skript<ZacniIgro>("Meni");
        // Both scripts sit on the same "Meni" object, so a GetComponent on one finds the other.
        meni.gameObject.AddComponent<zacetek>();
        Gumb("Zacni", meni.Zacni);
        Gumb("Oigri", meni.Oigri);
        Gumb("Izhod", meni.Izhod);
    }

    static void OIgri()
    {
        Gumb("igra", Skript<nazajNaZačetek>("OIgri").igra);
    }

    static void Pogovor(string naslednja)
    {
        DialogiIzbolsano pogovor = Skript<DialogiIzbolsano>("Pogovor");
        pogovor.imescene = naslednja;
        // Three panels, Pogovor1 to Pogovor3, of which only the first starts shown.
        pogovor.Pogovor = Panele("Pogovor", 3);
        Gumb("Naprej", pogovor.Naprej);
    }

    static void Profil()
    {
        profil p = Skript<profil>("Profil");
        p.Ime = Skript<InputField>("Ime");
        p.Priimek = Skript<InputField>("Priimek");
        p.Naslov = Skript<InputField>("Naslov");
        p.Datum = Skript<InputField>("Datum");
        p.Telefonska = Skript<InputField>("Telefonska");
        p.Eposta = Skript<InputField>("Eposta");
        p.Hobi = Skript<InputField>("Hobi");
        Gumb("Done", p.Done);
        Gumb("NaprejVAlbum", p.NaprejVAlbum);
    }

    static void Album()
    {
        Album album = Skript<Album>("Album");
        album.seznam = Panele("Stran", 3);
        album.slike = new List<GameObject>();
        string[] slike = { "Profil1", "Profil2", "Profil3", "Virusi1", "Virusi2", "Virusi3", "Afrika1", "Afrika2", "Afrika3", "Letalisce", "Geslo1", "Geslo2", "RdeciKenguru", "Kenguru1", "Kenguru2" };
        foreach(string slika in slike)
        {
            album.slike.Add(Objekt(slika, false));
        }
        Gumb("Naprej", album.Naprej);
        Gumb("Nazaj", album.Nazaj);
        Gumb("NaSceno", album.NaSceno);
    }

    /// <summary>
    /// The airport scene: all five keys share one Animator and one hidden Naprej button.
    /// </summary>
    static void LetalisceUvod()
    {
        Kamera();
        Animator rdec = Skript<Animator>("Kovcki");
        Button naprej = Gumb("Naprej", null);
        // The button starts hidden, so "click Naprej" is refused until a script activates it.
        naprej.gameObject.SetActive(false);
        string[] barve = { "Rdeca", "Modra", "Roza", "Rumena", "Zelena" };
        for(int i = 0; i < barve.Length; i++)
        {
            // For i = 0 to 4, the keys sit at x = -8, -4, 0, 4, 8 on y = 2, with each drop area
            // straight below at y = -2. Each key is tagged with its colour and each area with
            // "DropArea" plus that colour.
            Collider2D kljuc = Telo(barve[i], 4 * i - 8, 2);
            kljuc.gameObject.tag = barve[i];
            DragDropLetalisce d = kljuc.gameObject.AddComponent<DragDropLetalisce>();
            d.cl2 = kljuc;
            d.dropKvadra = Telo("DropArea" + barve[i], 4 * i - 8, -2).gameObject;
            d.dropKvadra.tag = "DropArea" + barve[i];
            d.kljucRdeca = Objekt("Oznaka" + barve[i], true);
            d.rdec = rdec;
            d.naprej = naprej;
            // Plain assignment replaces the handler on each pass, so after the loop the button
            // calls only the last key's (Zelena) Naprej.
            naprej.onClick = d.Naprej;
        }
    }

    static void OtoPovLeta()
    {
        Letalisce letalisce = Skript<Letalisce>("Letalisce");
        Gumb("VAlbum", letalisce.VAlbum);
        Gumb("Naprej", letalisce.Naprej);
    }

    static void Zemljevid()
    {
        PlayerMovment igralec = Skript<PlayerMovment>("Igralec");
        igralec.rgbd2 = igralec.gameObject.AddComponent<Rigidbody2D>();
        // A gravity scale of 0 means Engine.Physics adds no fall, so the player moves only by the
        // velocity that scripts set.
        igralec.rgbd2.gravityScale = 0;
        igralec.anim = igralec.gameObject.AddComponent<Animator>();
        igralec.gameObject.AddComponent<Collider2D>();
        Kamera().gameObject.AddComponent<KameraPremikanje>().igralec = igralec.gameObject;
        // A body at (4, 0) that the player can walk into.
        Telo("Oseba", 4, 0);
        Gumb("Album", igralec.Album);
    }

    static void Geslo()
    {
        geslo g = Skript<geslo>("Geslo");
        g.inputText = Skript<InputField>("Vpis");
        g.vse = g.inputText.gameObject;
        g.potrdiGeslo = Gumb("potrdi", g.potrdi);
        g.oscar = Objekt("Oscar", true);
        g.pojasnilo = Skript<Text>("pojasnilo");
        Gumb("Naprej", g.Naprej);
    }

    static void PogovorZAvstralko()
    {
        List<GameObject> panele = Panele("Avstralka", 3);
        // The last panel is told apart by this tag.
        panele[2].tag = "ZadnaScena";
        for(int i = 0; i < panele.Count; i++)
        {
            Dialogi dialog = panele[i].AddComponent<Dialogi>();
            dialog.zdajsni = panele[i];
            // The last panel's naslednji is null.
            dialog.naslednji = i + 1 < panele.Count ? panele[i + 1] : null;
            // Each panel is its own button, so the command is "click Avstralka1", "click
            // Avstralka2" and so on.
            panele[i].AddComponent<Button>().onClick += dialog.Naprej;
        }
    }

    static void PrimerneSlike()
    {
        Kamera();
        GameObject uvod = Objekt("Uvod", true);
        GameObject kviz = Objekt("Kviz", false);
        GameObject kljukica = Objekt("Kljukica", true);
        // Kljukica sits to the right at (6, -3), apart from the drop area at (0, -3).
        kljukica.transform.position = new Vector3(6, -3, 0);
        Text stevilo = Skript<Text>("stevilo");
        stevilo.text = "0";
        Telo("DropArea", 0, -3).gameObject.tag = "DropArea";
        List<GameObject> slike = new List<GameObject> { Telo("Slika1", -4, 3).gameObject, Telo("Slika2", 0, 3).gameObject, Telo("Slika3", 4, 3).gameObject };
        // Slika1 and Slika2 carry the "Pravilni" tag; Slika3 stays "Untagged".
        slike[0].tag = "Pravilni";
        slike[1].tag = "Pravilni";
        // objavi's own script stays while the photos are dropped, and reads the score after them.
        Button objavi = Gumb("objavi", null);
        slike.Add(objavi.gameObject);
        foreach(GameObject o in slike)
        {
            DragDropSlike d = o.AddComponent<DragDropSlike>();
            d.cl2 = o.GetComponent<Collider2D>();
            d.Kljukica = kljukica;
            d.uvodScena = uvod;
            d.prvaScena = kviz;
            d.stevilo = stevilo;
            d.objavi = objavi;
            objavi.onClick = d.pojdiNadrugosceno;
        }
        MenjavaVprasanj vprasanja = Skript<MenjavaVprasanj>("Vprasanja");
        vprasanja.vprasanja = Panele("Vprasanje", 4);
        vprasanja.ocenjevanje = Skript<Text>("ocenjevanje");
        Gumb("pravilno", vprasanja.pravilno);
        Gumb("nepravilni", vprasanja.nepravilni);
        Gumb("Naprej", vprasanja.Naprej);
    }

    static void VirusiKviz()
    {
        InputField vpisi = Skript<InputField>("vpisi");
        // Four panels and three quizzes, so panele[i + 1] stays in range for i up to 2.
        List<GameObject> panele = new List<GameObject> { Objekt("Konj", true), Objekt("Crvi", false), Objekt("Spy", false), Objekt("Konec", false) };
        virusiKviz[] kvizi = new virusiKviz[3];
        for(int i = 0; i < kvizi.Length; i++)
        {
            kvizi[i] = panele[i].AddComponent<virusiKviz>();
            kvizi[i].zdajsna = panele[i];
            kvizi[i].nasledna = panele[i + 1];
            kvizi[i].vpisi = vpisi;
        }
        panele[0].AddComponent<Button>().onClick += kvizi[0].preveriKonj;
        panele[1].AddComponent<Button>().onClick += kvizi[1].preveriCrvi;
        panele[2].AddComponent<Button>().onClick += kvizi[2].preveriSpy;
        // Konec has no quiz of its own; its button calls the third quiz's naslednja.
        panele[3].AddComponent<Button>().onClick += kvizi[2].naslednja;
    }

    static void VirusniIgrca()
    {
        Disk disk = Skript<Disk>("Disk");
        disk.disk = disk.gameObject.AddComponent<Rigidbody2D>();
        disk.disk.gravityScale = 0;
        disk.gameObject.AddComponent<Collider2D>();
        disk.transform.position = new Vector3(0, -4, 0);
        // The two templates start hidden; only the first is tagged "Pravilni".
        disk.virusi = new List<GameObject> { Objekt("Antivirus", false), Objekt("Virus", false) };
        disk.virusi[0].tag = "Pravilni";
        foreach(GameObject o in disk.virusi)
        {
            // These bodies keep the default gravity scale of 1, so any active one falls under
            // Engine.Physics.
            o.AddComponent<Rigidbody2D>();
            o.AddComponent<Collider2D>();
        }
        disk.zid = Panele("Zid", 5);
        // Panele shows only the first panel, so hiding Zid1 leaves all five hidden.
        disk.zid[0].SetActive(false);
        disk.ura = Skript<Text>("ura");
        disk.stevilo_tock = Skript<Text>("stevilo_tock");
        Collider2D dno = Telo("Bottom", 0, -6);
        // At 40 by 1, centred at (0, -6), the floor spans x from -20 to 20 and y from -6.5 to
        // -5.5.
        dno.size = new Vector2(40, 1);
        dno.gameObject.AddComponent<Bottom>().stevilo_tock = disk.stevilo_tock;
    }

    static void VirusiPovratna()
    {
        Gumb("Naprej", Skript<Virusi>("Virusi").Naprej);
    }

    static void Maili()
    {
        Maili maili = Skript<Maili>("Maili");
        maili.maili = Panele("Mail", 7);
        // After the rename, the screen shows the seventh panel as "Konec" rather than "Mail7".
        maili.maili[6].name = "Konec";
        maili.ocenjevanje = Skript<Text>("ocenjevanje");
        Gumb("pravilno", maili.pravilno);
        Gumb("nepravilni", maili.nepravilni);
        Gumb("Naprej", maili.Naprej);
    }

    static void Koncna()
    {
        koncna konec = Skript<koncna>("koncna");
        Gumb("Izhod", konec.Izhod);
        Gumb("restart", konec.restart);
    }

    static void ZaIxvoza()
    {
        Kamera();
        // The right place is at (4, -2), the wrong one at (-4, -2) and the item starts at (-4, 2).
        // Only the right place is given to the script.
        GameObject pravoMesto = Telo("PravoMesto", 4, -2).gameObject;
        Telo("NapacnoMesto", -4, -2);
        Collider2D stvar = Telo("Stvar", -4, 2);
        ZaIxvoza z = stvar.gameObject.AddComponent<ZaIxvoza>();
        z.cl2 = stvar;
        z.dropArea = pravoMesto;
        Gumb("Preveri", z.Preveri);
    }
}
