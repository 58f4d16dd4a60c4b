/*
 * Builds the whole game scene in memory and takes Unity's part in running it. The constructor
 * first clears the engine's static state and puts every game script on one object. It then makes
 * the windows, buttons and texts, wires them into the scripts' fields, and only then wakes the
 * scripts. Every window, text and button also registers a row in redovi, so Ekran prints, in
 * creation order, the rows whose object is active at that moment. Komanda turns a typed line into
 * a button click, a name or closing the ad, and Igraj advances game time in fixed frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// The host's part, done by Unity in the game: loads the scene that holds the scripts, runs its
/// frames, delivers the clicks and prints what is on screen.
/// </summary>
public class Scena
{
    public Pitanja pitanja;
    /// <summary>
    /// Every button in creation order; Komanda looks buttons up here by name, so two buttons may
    /// share a name (both are called izlaz).
    /// </summary>
    List<Button> dugmad = new List<Button>();
    /// <summary>
    /// Screen rows in creation order: the object whose activeInHierarchy decides whether the row
    /// prints, and a function that builds its text only when Ekran runs, so it always shows current
    /// values.
    /// </summary>
    List<(GameObject objekat, Func<string> red)> redovi = new List<(GameObject, Func<string>)>();
    GameObject ime;
    Text polje;
    Pogled pogled;
    Sprite pogresno = new Sprite { name = "netacno" };

    public Scena()
    {
        // Static state outlives a scene, as when each test builds a new one, so the previous
        // scene's scripts, coroutines, quit flag and ad are dropped first.
        MonoBehaviour.Ocisti();
        Application.zavrsen = false;
        Advertisement.isShowing = false;

        // This object has no parent and stays active, so each script on it is updated every frame;
        // the order of AddComponent is the order of Awake and of each frame's updates.
        GameObject skripte = new GameObject("skripte");
        skripte.AddComponent<score>();
        skripte.AddComponent<Reklame>();
        Isshowing isshowing = skripte.AddComponent<Isshowing>();
        pitanja = skripte.AddComponent<Pitanja>();
        skripte.AddComponent<PravljenjePitanja>();
        Blinkovanjesuma blinkovanje = skripte.AddComponent<Blinkovanjesuma>();
        Ukljucinovuigru ukljuci = skripte.AddComponent<Ukljucinovuigru>();
        pogled = skripte.AddComponent<Pogled>();
        Nova nova = skripte.AddComponent<Nova>();
        Napusti napusti = skripte.AddComponent<Napusti>();
        Odgovaranje odgovaranje = skripte.AddComponent<Odgovaranje>();
        Potvrda potvrda = skripte.AddComponent<Potvrda>();
        Izadji izadji = skripte.AddComponent<Izadji>();
        Ponovo ponovo = skripte.AddComponent<Ponovo>();
        PolaPola polapola = skripte.AddComponent<PolaPola>();
        Publika publika = skripte.AddComponent<Publika>();
        Poziv poziv = skripte.AddComponent<Poziv>();
        Zagarantovanasuma zagarantovana = skripte.AddComponent<Zagarantovanasuma>();
        ZatvoriSumu zatvorisumu = skripte.AddComponent<ZatvoriSumu>();
        IMena imena = skripte.AddComponent<IMena>();

        GameObject meni = Prozor("meni", true);
        Button naslov = Dugme(meni, "naslov", null);
        Button novaigra = Dugme(meni, "nova igra", nova.pojavise);
        // naslov's click becomes enableme of a DugmeEnable added on nova igra, which starts
        // hidden, so nova igra can be clicked only after naslov.
        naslov.onClick = novaigra.gameObject.AddComponent<DugmeEnable>().enableme;
        novaigra.gameObject.SetActive(false);
        Dugme(meni, "izlaz", napusti.napusti);

        ime = Prozor("ime", false);
        polje = Tekst(ime);
        Button ok = Dugme(ime, "ok", ukljuci.povedime);
        ok.gameObject.SetActive(false);

        GameObject igra = Prozor("igra", false);
        // Index 0 is the question printed in the igra window; 1 to 4 have no row of their own and
        // show only as labels after the answer buttons. Index 3 labels d and index 4 labels c, and
        // PolaPola gets the same pairing below.
        Text[] natpisi = { Tekst(igra), new Text(), new Text(), new Text(), new Text() };
        Button a = Dugme(igra, "a", odgovaranje.kliknuoA, natpisi[1]);
        Button b = Dugme(igra, "b", odgovaranje.kliknuoB, natpisi[2]);
        Button c = Dugme(igra, "c", odgovaranje.kliknuoC, natpisi[4]);
        Button d = Dugme(igra, "d", odgovaranje.kliknuoD, natpisi[3]);
        Button pola = Dugme(igra, "pola", polapola.ukloni);
        Button publik = Dugme(igra, "publika", publika.otvoripubliku);
        Button pozovi = Dugme(igra, "poziv", poziv.otvoripomocprijatelja);
        Dugme(igra, "odustajem", izadji.odustani);
        GameObject dijalog = new GameObject("potvrda", igra);
        dijalog.SetActive(false);
        Dugme(dijalog, "da", potvrda.klickDA);
        Dugme(dijalog, "ne", potvrda.klickNE);

        GameObject lestvica = Prozor("lestvica", true);
        ScoreAnimacija[] paneli = new ScoreAnimacija[15];
        for (int i = 0; i < 15; i++)
        {
            paneli[i] = new GameObject("panel", lestvica).AddComponent<ScoreAnimacija>();
            Text suma = new Text();
            Image bar = new Image();
            Postavi(paneli[i], "vrednostText", suma);
            Postavi(paneli[i], "bar", bar);
            Postavi(paneli[i], "value", izadji.vrednosti[i + 1]);
            Postavi(paneli[i], "blink", blinkovanje);
            // The row belongs to lestvica, not to the panel, and marks a panel with * while its
            // bar's alpha is above zero, e.g. " * 500rsd".
            redovi.Add((lestvica, () => (bar.alpha > 0f ? " * " : "   ") + suma.text));
        }

        GameObject glasovi = Prozor("glasovi", false);
        Slider[] klizaci = new Slider[4];
        for (int i = 0; i < 4; i++)
        {
            // klizac and slovo are declared inside the loop so each lambda keeps its own slider
            // and letter; capturing i instead would leave every row with i at 4 after the loop.
            Slider klizac = klizaci[i] = new Slider();
            string slovo = "ABCD".Substring(i, 1);
            redovi.Add((glasovi, () => "  " + slovo + ": " + klizac.value));
        }
        // This button has no parent, so it prints only while its own flag is on; Publika gets its
        // object as field d below.
        Button zatvoriglasove = Dugme(null, "zatvori glasove", publika.zatvori);
        zatvoriglasove.gameObject.SetActive(false);
        GameObject razgovor = Prozor("razgovor", false);
        Text dijalogpoziva = Tekst(razgovor);
        Button zatvorirazgovor = Dugme(null, "zatvori razgovor", poziv.zatvorip);
        zatvorirazgovor.gameObject.SetActive(false);

        GameObject pobeda = Prozor("pobeda", false);
        Text osvojeno = Tekst(pobeda);
        Dugme(pobeda, "igraj ponovo", ponovo.igrajponovo);
        Dugme(pobeda, "izlaz", napusti.napusti);

        GameObject zagarantovanasuma = Prozor("zagarantovana", false);
        Text t1 = new Text { text = "Stigli ste do zagarantovane sume" };
        Text t2 = Tekst(zagarantovanasuma), t3 = Tekst(zagarantovanasuma), t4 = Tekst(zagarantovanasuma), t5 = Tekst(zagarantovanasuma);
        Dugme(zagarantovanasuma, "nastavi", zatvorisumu.zatvori);

        isshowing.panel = Prozor("reklama", false);

        pitanja.tekst = natpisi;
        // Read from the program's own folder, not the current directory; File.ReadAllText throws
        // if the file is missing there.
        pitanja.citac = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "baza.txt")));
        Postavi(ukljuci, "cas", meni);
        Postavi(ukljuci, "cas1", igra);
        Postavi(ukljuci, "cas2", ime);
        Postavi(ukljuci, "dugmezaime", ok);
        Postavi(ukljuci, "blinkovobject", blinkovanje);
        Postavi(blinkovanje, "paneli", paneli);
        Postavi(pogled, "a", ok);
        Postavi(nova, "canv", ime);
        odgovaranje.a = dijalog;
        (odgovaranje.aod, odgovaranje.bod, odgovaranje.cod, odgovaranje.dod) = (a, b, c, d);
        potvrda.a = dijalog;
        potvrda.spr1 = pogresno;
        potvrda.spr2 = new Sprite { name = "obicno" };
        (potvrda.zag, potvrda.pita, potvrda.iz, potvrda.odgov) = (zagarantovana, pitanja, izadji, odgovaranje);
        (potvrda.aod, potvrda.bod, potvrda.cod, potvrda.dod) = (a, b, c, d);
        (izadji.pobeda, izadji.gla, izadji.pane, izadji.pob) = (osvojeno, igra, lestvica, pobeda);
        (ponovo.pita, ponovo.gla, ponovo.pane, ponovo.pob) = (pitanja, igra, lestvica, pobeda);
        Postavi(ponovo, "blinkovanje", blinkovanje);
        (ponovo.aod, ponovo.bod, ponovo.cod, ponovo.dod) = (a, b, c, d);
        (ponovo.publik, ponovo.poziv, ponovo.pola) = (publik, pozovi, pola);
        (polapola.ab, polapola.bb, polapola.cb, polapola.db, polapola.po) = (a, b, c, d, pola);
        (polapola.a, polapola.b, polapola.c, polapola.d) = (natpisi[1], natpisi[2], natpisi[4], natpisi[3]);
        (publika.sa, publika.sb, publika.sc, publika.sd) = (klizaci[0], klizaci[1], klizaci[2], klizaci[3]);
        (publika.b, publika.c, publika.d, publika.publik) = (glasovi, lestvica, zatvoriglasove.gameObject, publik);
        (poziv.b, poziv.c, poziv.d, poziv.tac, poziv.poziv) = (lestvica, razgovor, zatvorirazgovor.gameObject, dijalogpoziva, pozovi);
        (zagarantovana.zat, zagarantovana.glavni) = (zagarantovanasuma, igra);
        Postavi(zagarantovana, "kon", imena);
        zatvorisumu.zs = zagarantovana;
        Postavi(zatvorisumu, "glavni", igra);
        foreach (var (naziv, vrednost) in new (string, object)[] { ("t1", t1), ("t2", t2), ("t3", t3), ("t4", t4), ("t5", t5), ("g1", new RawImage()) })
            Postavi(imena, naziv, vrednost);

        // Called last, so every field is wired before any Awake runs; Start and Update come only
        // with the first frame of Igraj.
        MonoBehaviour.Probudi();
    }

    public bool Kraj { get { return Application.zavrsen; } }

    /// <summary>
    /// Carries out one typed line; returns what the example says of it, or null when it went through.
    /// </summary>
    public string Komanda(string red)
    {
        // Only clears the ad flag; no time passes until the next Igraj.
        if (red == "zatvori reklamu")
        {
            if (!Advertisement.isShowing)
                return "Nema reklame na ekranu.";
            Advertisement.isShowing = false;
            return null;
        }
        // Everything after the first four characters is the name, so "ime Marko" writes "Marko",
        // then pokazise is called directly.
        if (red.StartsWith("ime "))
        {
            if (!ime.activeInHierarchy)
                return "Polje za ime nije na ekranu.";
            polje.text = red.Substring(4);
            pogled.pokazise();
            return null;
        }
        // An unknown name and a known but unclickable button get different messages; among buttons
        // with the same name, the first in creation order that is active in the hierarchy and
        // interactable is clicked.
        List<Button> ista = dugmad.FindAll(d => d.gameObject.name == red);
        if (ista.Count == 0)
            return "Nepoznata komanda: " + red;
        Button dugme = ista.Find(d => d.gameObject.activeInHierarchy && d.interactable);
        if (dugme == null)
            return "Dugme " + red + " ne moze da se klikne.";
        dugme.onClick();
        return null;
    }

    public void Igraj(float sekunde)
    {
        // Frame count is sekunde over the 0.02 s step, rounded: 12 s gives 600 frames and 0.02 s
        // gives one; 0.01 s rounds 0.5 to even and plays none.
        for (int i = 0; i < Math.Round(sekunde / MonoBehaviour.korak); i++)
            MonoBehaviour.Kadar();
    }

    public string Ekran()
    {
        StringBuilder ekran = new StringBuilder();
        foreach (var (objekat, red) in redovi)
        {
            // Every row's text is built even when its object is hidden. A Tekst row with a null or
            // empty text gives just two spaces and is skipped as blank.
            string tekst = red();
            if (objekat.activeInHierarchy && !string.IsNullOrWhiteSpace(tekst))
                ekran.AppendLine(tekst);
        }
        return ekran.ToString();
    }

    GameObject Prozor(string naziv, bool prikazan)
    {
        GameObject prozor = new GameObject(naziv);
        prozor.SetActive(prikazan);
        redovi.Add((prozor, () => "[" + naziv + "]"));
        return prozor;
    }

    Text Tekst(GameObject prozor)
    {
        Text tekst = new Text();
        redovi.Add((prozor, () => "  " + tekst.text));
        return tekst;
    }

    Button Dugme(GameObject roditelj, string naziv, Action klik, Text natpis = null)
    {
        Button dugme = new GameObject(naziv, roditelj).AddComponent<Button>();
        dugme.onClick = klik;
        dugmad.Add(dugme);
        // The name in parentheses, then the label if any, then -ne moze when the button is not
        // interactable, then -netacno when its image shows pogresno. For example, a locked button
        // b labelled Nis prints "  (b) Nis -ne moze".
        redovi.Add((dugme.gameObject, () => "  (" + naziv + ")" + (natpis == null ? "" : " " + natpis.text)
            + (dugme.interactable ? "" : " -ne moze") + (dugme.image.overrideSprite == pogresno ? " -" + pogresno.name : "")));
        return dugme;
    }

    static void Postavi(object skripta, string polje, object vrednost)
    {
        // Only non-public instance fields are searched, so a misspelled or public field name gives
        // null and SetValue then throws NullReferenceException.
        skripta.GetType().GetField(polje, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(skripta, vrednost);
    }
}
