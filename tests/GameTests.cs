/*
 * These xUnit tests play the game through Program. Igraj starts a scene with Program.Zacni,
 * Nadaljuj feeds more command lines through Program.Vrstica without reloading, and each test
 * checks the returned screen text, Engine state or PlayerPrefs. Engine and PlayerPrefs are static
 * and shared by every test, so parallel runs are turned off. Saved values also carry from one test
 * to the next, which is why tests set the keys they depend on before loading a scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// With no lines given, the screen right after loading is returned.
    /// </summary>
    static string Igraj(string scena, params string[] vrstice)
    {
        Program.Zacni(scena);
        string zaslon = Program.Zaslon();
        foreach(string vrstica in vrstice)
        {
            zaslon = Program.Vrstica(vrstica);
        }
        return zaslon;
    }

    static string Nadaljuj(params string[] vrstice)
    {
        // With no lines given, this returns null.
        string zaslon = null;
        foreach(string vrstica in vrstice)
        {
            zaslon = Program.Vrstica(vrstica);
        }
        return zaslon;
    }

    static string[] Povleci(float x, float y, float doX, float doY)
    {
        // Four commands that each run one frame: move to the start, press, move to the target,
        // release. For example, Povleci(-8, 2, -4, -2) gives "mouse -8 2", "down", "mouse -4 -2",
        // "up". Every caller passes whole numbers.
        return new string[] { "mouse " + x + " " + y, "down", "mouse " + doX + " " + doY, "up" };
    }

    [Fact]
    public void MainMenuStartsZeroedAndLeadsOn()
    {
        // Non-zero values are stored first so the test can show that one frame of the menu scene
        // leaves them at zero.
        PlayerPrefs.SetInt("TockeGeslo", 3);
        PlayerPrefs.SetInt("TockeLetalisce", 1);
        PlayerPrefs.SetFloat("TockeAfrika", 5);
        PlayerPrefs.SetInt("VirusiIgrca", 3);
        Igraj("Zacetek", "wait 0.02");
        Assert.Equal(0, PlayerPrefs.GetInt("TockeGeslo") + PlayerPrefs.GetInt("TockeLetalisce") + PlayerPrefs.GetInt("VirusiIgrca"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("TockeAfrika"));
        Assert.StartsWith("== OIgri", Nadaljuj("click Oigri"));
        Assert.StartsWith("== Zacetek", Nadaljuj("click igra"));
        Assert.StartsWith("== PogovorOtoBine", Nadaljuj("click Zacni"));
        // No active object is named Nikjer, so the command is refused.
        Assert.StartsWith("Ne razumem", Nadaljuj("click Nikjer"));
        Igraj("Zacetek", "click Izhod");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void DialogueLoadsItsSceneAfterTheLastPanel()
    {
        // Two clicks are expected to leave the last panel shown, and the third to load the next
        // scene.
        string zaslon = Igraj("PogovorUciteljica", "click Naprej", "click Naprej");
        Assert.StartsWith("== PogovorUciteljica", zaslon);
        Assert.Contains("\nPogovor3\n", zaslon);
        Assert.DoesNotContain("\nPogovor1\n", zaslon);
        Assert.StartsWith("== VirusiKviz", Nadaljuj("click Naprej"));
    }

    [Fact]
    public void AustralianPanelsLeadToThePhotos()
    {
        string zaslon = Igraj("PogovorZAvstralko", "click Avstralka1", "click Avstralka2");
        Assert.StartsWith("== PogovorZAvstralko", zaslon);
        Assert.Contains("\nAvstralka3\n", zaslon);
        Assert.StartsWith("== PrimerneSlike", Nadaljuj("click Avstralka3"));
    }

    [Fact]
    public void ProfileScoresTheFormAsItStands()
    {
        // Done is clicked twice with three fields filled and expects 6. Adding Naslov and Eposta
        // is then expected to give 5, so the score follows the fields as they are at each click.
        Igraj("Profil", "type Ime Ana", "type Priimek Novak", "type Hobi risanje", "click Done", "click Done");
        Assert.Equal(6, PlayerPrefs.GetInt("TockeProfil"));
        Nadaljuj("type Naslov Ulica 1", "type Eposta a@b.si", "click Done");
        Assert.Equal(5, PlayerPrefs.GetInt("TockeProfil"));
        // "type Naslov" with no text clears that field. The extra frame after the album loads lets
        // its scripts run Update before the screen is read.
        string album = Nadaljuj("type Naslov", "click Done", "click NaprejVAlbum", "wait 0.02");
        Assert.Contains("\nProfil3\n", album);
        Assert.StartsWith("== letalisceUvod", Nadaljuj("click NaSceno"));
    }

    [Fact]
    public void AlbumShowsSavedScoresAndPages()
    {
        // These saved scores and the stored scene name are what the album is expected to turn into
        // visible pictures and a NaSceno target.
        PlayerPrefs.SetInt("TockeProfil", 6);
        PlayerPrefs.SetInt("VirusiIgrca", 2);
        PlayerPrefs.SetFloat("TockeAfrika", 3);
        PlayerPrefs.SetInt("TockeLetalisce", 1);
        PlayerPrefs.SetInt("TockeGeslo", 2);
        PlayerPrefs.SetFloat("TockeAvstralija", 8);
        PlayerPrefs.SetFloat("TockeAvstralija1", 1);
        PlayerPrefs.SetString("imescene", "Afrika");
        string zaslon = Igraj("Album", "click Nazaj");
        foreach(string slika in new string[] { "Profil1", "Profil2", "Virusi1", "Virusi2", "Afrika1", "Afrika2", "Letalisce", "Geslo1", "RdeciKenguru", "Kenguru1", "Stran1" })
        {
            Assert.Contains("\n" + slika + "\n", zaslon);
        }
        foreach(string slika in new string[] { "Profil3", "Virusi3", "Afrika3", "Geslo2", "Kenguru2", "Stran2" })
        {
            Assert.DoesNotContain("\n" + slika + "\n", zaslon);
        }
        // Three Naprej clicks then one Nazaj are expected to land on Stran2, so paging is expected
        // to stop at Stran3.
        zaslon = Nadaljuj("click Naprej", "click Naprej", "click Naprej", "click Nazaj");
        Assert.Contains("\nStran2\n", zaslon);
        Assert.DoesNotContain("\nStran3\n", zaslon);
        Assert.StartsWith("== Afrika", Nadaljuj("click NaSceno"));
    }

    [Fact]
    public void AirportKeysStayOnTheirOwnColour()
    {
        // The red key is dropped on the blue area, and the test expects it back at its start (-8,
        // 2).
        string zaslon = Igraj("letalisceUvod", Povleci(-8, 2, -4, -2));
        Assert.Contains("\nRdeca (-8, 2)\n", zaslon);
        // Dropped on its own area, the key is expected to stay there, set the shared Animator's
        // vRdecem and hide its label.
        zaslon = Nadaljuj(Povleci(-8, 2, -8, -2));
        Assert.Contains("\nRdeca (-8, -2)\n", zaslon);
        Assert.Contains("Kovcki vRdecem\n", zaslon);
        Assert.DoesNotContain("OznakaRdeca", zaslon);
        // x = -4, 0, 4, 8 drags the other four keys straight down onto their own areas.
        for(int x = -4; x <= 8; x += 4)
        {
            zaslon = Nadaljuj(Povleci(x, 2, x, -2));
        }
        Assert.Contains("\nRumena (4, -2)\n", zaslon);
        Assert.Equal(1, PlayerPrefs.GetInt("TockeLetalisce"));
        // Naprej is expected to load OtoPovLeta, that scene's Naprej to load Azija.
        Assert.StartsWith("== OtoPovLeta", Nadaljuj("click Naprej"));
        Assert.StartsWith("== Azija", Nadaljuj("click Naprej"));
    }

    [Fact]
    public void MapWalksAndMeetsThePerson()
    {
        PlayerPrefs.SetFloat("TockeAvstralija", 8);
        // The key command runs one frame and the wait ten more, after which the player and the
        // camera are expected at x = -1.1.
        string zaslon = Igraj("Avstralija", "key Horizontal -1", "wait 0.2");
        // A stored 8 is expected to be reset to 0 once the map loads.
        Assert.Equal(0f, PlayerPrefs.GetFloat("TockeAvstralija"));
        Assert.Contains("\nIgralec (-1.1, 0) aliLevo\nKamera (-1.1, 0)\n", zaslon);
        zaslon = Nadaljuj("key Horizontal 0", "key Vertical 1", "wait 0.02");
        Assert.Contains(" aliGor\n", zaslon);
        Assert.DoesNotContain("aliLevo", zaslon);
        Assert.Contains(" aliNaprej\n", Nadaljuj("key Vertical -1"));
        Assert.StartsWith("== Album", Nadaljuj("key Vertical 0", "click Album"));
        Assert.StartsWith("== Avstralija", Nadaljuj("click NaSceno"));
        // Walking right toward the body at (4, 0) for about a second is expected to load the
        // conversation.
        Assert.StartsWith("== PogovorZAvstralko", Nadaljuj("key Horizontal 1", "wait 1"));
    }

    [Fact]
    public void PasswordScoresClassesAndDays()
    {
        // The test expects a score of 3 and the given day count. It also expects the confirm
        // button disabled and the input field hidden.
        string zaslon = Igraj("Geslo", "type Vpis abcDEF12", "click potrdi");
        Assert.Equal(3, PlayerPrefs.GetInt("TockeGeslo"));
        Assert.Contains("potreboval: 1158714dni", zaslon);
        Assert.Contains("\npotrdi (disabled)\nOscar\n", zaslon);
        Assert.DoesNotContain("Vpis", zaslon);
        Assert.StartsWith("== Avstralija", Nadaljuj("click Naprej"));
        // An empty password and "qwerty" are each expected to give 0 days, and "qwerty" a score of
        // 1.
        Assert.Contains("potreboval: 0dni", Igraj("Geslo", "click potrdi"));
        Assert.Equal(0, PlayerPrefs.GetInt("TockeGeslo"));
        Assert.Contains("potreboval: 10675199116dni", Igraj("Geslo", "type Vpis abcdefghijABCDEFGHIJ1234", "click potrdi"));
        Assert.Contains("potreboval: 0dni", Igraj("Geslo", "type Vpis qwerty", "click potrdi"));
        Assert.Equal(1, PlayerPrefs.GetInt("TockeGeslo"));
    }

    [Fact]
    public void PhotosArePublishedAndQuizzed()
    {
        // (6, 0) is on no drop area, so Slika2 is expected back at (0, 3).
        string zaslon = Igraj("PrimerneSlike", Povleci(0, 3, 6, 0));
        Assert.Contains("\nSlika2 (0, 3)\n", zaslon);
        // Slika1 and Slika3 are dropped on the area at (0, -3) and then expected to disappear from
        // the screen.
        Nadaljuj(Povleci(-4, 3, 0, -3));
        zaslon = Nadaljuj(Povleci(4, 3, 0, -3));
        Assert.DoesNotContain("Slika1", zaslon);
        Assert.DoesNotContain("Slika3", zaslon);
        // Publishing is expected to store 3, show Kviz and hide both the intro and the button.
        zaslon = Nadaljuj("click objavi");
        Assert.Equal(3f, PlayerPrefs.GetFloat("TockeAvstralija"));
        Assert.Contains("\nKviz\n", zaslon);
        Assert.DoesNotContain("Uvod", zaslon);
        Assert.DoesNotContain("objavi", zaslon);
        // Three answers are expected to show the fourth question, a score of 2/4 and a saved 2.
        zaslon = Nadaljuj("click pravilno", "click nepravilni", "click pravilno");
        Assert.Contains("\nVprasanje4\nocenjevanje: Točke na kvizu:2/4\n", zaslon);
        Assert.Equal(2f, PlayerPrefs.GetFloat("TockeAvstralija1"));
        Assert.StartsWith("== Amerika", Nadaljuj("click Naprej"));
    }

    [Fact]
    public void VirusQuizCarriesItsScore()
    {
        PlayerPrefs.SetInt("VirusiIgrca", 0);
        // Three typed answers, one in mixed case, are expected to save 2.
        Igraj("VirusiKviz", "type vpisi Trojanski KONJ", "click Konj", "type vpisi virus", "click Crvi", "type vpisi Spyware", "click Spy");
        Assert.Equal(2, PlayerPrefs.GetInt("VirusiIgrca"));
        Assert.StartsWith("== VirusniIgrca", Nadaljuj("click Konec"));
    }

    [Fact]
    public void VirusGameScoresCatchesAndFalls()
    {
        PlayerPrefs.SetInt("VirusiIgrca", 0);
        // The key command and 25 waiting frames are expected to move the disk from x = 0 to 5.2.
        Assert.Contains("\nDisk (5.2, -4)\n", Igraj("VirusniIgrca", "key Horizontal 1", "wait 0.5", "key Horizontal 0"));
        Nadaljuj("wait 1.6");
        GameObject padajoci = null;
        GameObject pravilni = null;
        // padajoci ends as the last active body that is not the disk; pravilni ends as the hidden
        // "Pravilni" template.
        foreach(GameObject o in Engine.objects)
        {
            if(o.activeSelf && o.GetComponent<Rigidbody2D>() != null && o.name != "Disk")
            {
                padajoci = o;
            }
            if(o.CompareTag("Pravilni") && !o.activeSelf)
            {
                pravilni = o;
            }
        }
        // Placed at (5, -3.5), the object overlaps the disk at (5.2, -4), since 0.2 * 2 < 2 and
        // 0.5 * 2 < 2. The next frame is expected to score +1 for the tagged kind and -1 for the
        // other, and to hide it.
        padajoci.transform.position = new Vector3(5, -3.5f, 0);
        Nadaljuj("wait 0.02");
        int tocke = padajoci.CompareTag("Pravilni") ? 1 : -1;
        Assert.Equal(tocke, PlayerPrefs.GetInt("VirusiIgrca"));
        Assert.False(padajoci.activeSelf);
        // At (-10, -5.5) the copy overlaps the floor centred at (0, -6), 40 wide. The next frame
        // is expected to take a point off and hide the copy.
        GameObject mimo = Component.Instantiate(pravilni, new Vector3(-10, -5.5f, 0), Quaternion.identity);
        Assert.Contains("stevilo_tock: Število točk: " + (tocke - 1), Nadaljuj("wait 0.02"));
        Assert.False(mimo.activeSelf);
        // Waiting out the rest of the game time is expected to load the return scene.
        Assert.StartsWith("== VirusiPovratna", Nadaljuj("wait 38"));
        Assert.StartsWith("== Album", Nadaljuj("click Naprej"));
        Assert.StartsWith("== Afrika", Nadaljuj("click NaSceno"));
    }

    [Fact]
    public void MailQuizLeadsToTheEnd()
    {
        string zaslon = Igraj("Maili", "click pravilno", "click nepravilni", "click pravilno");
        Assert.Contains("\nMail4\nocenjevanje: Maili točke:2/6\n", zaslon);
        Assert.Equal(2f, PlayerPrefs.GetFloat("TockeAfrika"));
        // Three more answers are expected to end on Konec with the score text hidden.
        zaslon = Nadaljuj("click nepravilni", "click nepravilni", "click nepravilni", "wait 0.02");
        Assert.Contains("\nKonec\n", zaslon);
        Assert.DoesNotContain("ocenjevanje", zaslon);
        Assert.StartsWith("== Album", Nadaljuj("click Naprej"));
        Assert.StartsWith("== koncna", Nadaljuj("click NaSceno"));
    }

    [Fact]
    public void EndRestartsOrQuits()
    {
        Assert.StartsWith("== Zacetek", Igraj("koncna", "click restart"));
        Igraj("koncna", "click Izhod");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void DragBackAndCheckTheArea()
    {
        // Standard error is captured, so the last assertion checks that no handler or script wrote
        // an exception.
        StringWriter napake = new StringWriter();
        Console.SetError(napake);
        // Checking before anything is dropped must also pass without an exception.
        string zaslon = Igraj("ZaIxvoza", "click Preveri");
        // (0, 5) is on no area, so the item is expected back at (-4, 2).
        zaslon = Nadaljuj(Povleci(-4, 2, 0, 5));
        Assert.Contains("\nStvar (-4, 2)\n", zaslon);
        // Dropped on the wrong place, the item stays there but is expected to score 0.
        Nadaljuj(Povleci(-4, 2, -4, -2));
        zaslon = Nadaljuj("click Preveri");
        Assert.Contains("\nStvar (-4, -2)\n", zaslon);
        Assert.Equal(0, PlayerPrefs.GetInt("Tocke"));
        // Dropped on the right place at (4, -2), the next check is expected to save 1.
        zaslon = Nadaljuj(Povleci(-4, -2, 4, -2));
        Assert.Contains("\nStvar (4, -2)\n", zaslon);
        Nadaljuj("click Preveri");
        Assert.Equal(1, PlayerPrefs.GetInt("Tocke"));
        Assert.Equal("", napake.ToString());
    }
}
