/*
 * Drives the game with the same commands a player types, on a fresh scene per test, and checks the
 * printed screen text, the score counter and the log. Klik plays 12 s after each command, and
 * Tacan and Pogresan pick a right or a wrong letter for the current question. Several tests set
 * score.nabroju by hand after entering the game, to start from a given number of right answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text.Json.Nodes;
using UnityEngine.Advertisements;
using Xunit;

// The scripts keep static state, as in Unity: one test at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class IgraTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own scene, and that
    /// scene's constructor clears the engine's static lists.
    /// </summary>
    Scena scena = new Scena();

    /// <summary>
    /// These statics are left alone by Scena; Ponovo.flag true keeps score.Update from zeroing a
    /// count that a test sets.
    /// </summary>
    public IgraTests()
    {
        score.nabroju = 0;
        Potvrda.bezGreske = true;
        Ponovo.flag = true;
    }

    /// <summary>
    /// Plays 12 s after every command, even a refused one, and returns only the last command's
    /// message.
    /// </summary>
    string Klik(params string[] komande)
    {
        string poruka = null;
        foreach (string komanda in komande)
        {
            poruka = scena.Komanda(komanda);
            scena.Igraj(12f);
        }
        return poruka;
    }

    string Tacan { get { return Pitanja.Pitanje.tacan_odgovor.ToString(); } }
    string Pogresan { get { return Tacan == "a" ? "b" : "a"; } }

    void UdjiUIgru()
    {
        // naslov reveals nova igra, the ad on screen is closed, the name is typed, and ok opens
        // the game window.
        Klik("naslov", "nova igra", "zatvori reklamu", "ime Marko", "ok");
    }

    [Fact]
    public void PitanjeIzBazeSeVidiNaDugmadima()
    {
        UdjiUIgru();
        // Reads baza.txt relative to the current directory, at the index of the question the game
        // picked.
        JsonNode pitanje = JsonNode.Parse(File.ReadAllText("baza.txt"))["pitanja"][scena.pitanja.pil];
        string ekran = scena.Ekran();
        Assert.Contains("  " + pitanje["Text"] + "\n", ekran);
        foreach (string slovo in new[] { "A", "B", "C", "D" })
            Assert.Contains("(" + slovo.ToLower() + ") " + pitanje["Odgovor" + slovo] + "\n", ekran);
        Assert.Equal((string)pitanje["Tacan"], Tacan);
    }

    [Fact]
    public void IzborOdgovoraPaNeVracaSvaDugmad()
    {
        UdjiUIgru();
        Klik("b");
        // Picking an answer shows the da/ne dialog and locks answer a too; ne hides the dialog and
        // unlocks every button.
        Assert.Contains("(da)", scena.Ekran());
        Assert.Equal("Dugme a ne moze da se klikne.", Klik("a"));
        Klik("ne");
        Assert.DoesNotContain("(da)", scena.Ekran());
        Assert.DoesNotContain("-ne moze", scena.Ekran());
    }

    [Fact]
    public void TacanOdgovorPaliPrvuSumuIDajeSledecePitanje()
    {
        UdjiUIgru();
        int prvo = scena.pitanja.pil;
        Klik(Tacan, "da");
        // One confirmed right answer gives a count of 1, marks only the 500rsd row, and brings a
        // new question with all buttons clickable.
        Assert.Equal(1, score.nabroju);
        Assert.Contains(" * 500rsd", scena.Ekran());
        Assert.Single(scena.Ekran().Split('\n'), red => red.StartsWith(" * "));
        Assert.NotEqual(prvo, scena.pitanja.pil);
        Assert.Contains("  " + scena.pitanja.tekst[0].text + "\n", scena.Ekran());
        Assert.DoesNotContain("-ne moze", scena.Ekran());
    }

    [Theory]
    [InlineData(0, "Niste nista osvojili.")]
    [InlineData(7, "Cestitamo! Osvojili ste: 5000rsd.")]
    [InlineData(12, "Cestitamo! Osvojili ste: 150000rsd")]
    public void PogresanOdgovorPlacaZagarantovanuSumu(int tacnih, string poruka)
    {
        UdjiUIgru();
        // Stands for earlier right answers; after a wrong one, 7 pay 5000rsd, 12 pay 150000rsd and
        // 0 pay nothing.
        score.nabroju = tacnih;
        string pogresan = Pogresan;
        Klik(pogresan, "da");
        Assert.Contains("[pobeda]\n  " + poruka + "\n", scena.Ekran());
        Assert.DoesNotContain("[igra]", scena.Ekran());
        Klik("igraj ponovo", "zatvori reklamu");
        // After a new game, the wrong letter picked before still carries the netacno marker.
        Assert.Matches(@"\n  \(" + pogresan + @"\) .+ -netacno\n", scena.Ekran());
        Assert.True(Potvrda.bezGreske);
    }

    [Theory]
    [InlineData(0, "Niste nista osvojili.")]
    [InlineData(3, "Cestitamo! Osvojili ste: 1500 rsd.")]
    public void OdustajanjePlacaDostignutuSumu(int tacnih, string poruka)
    {
        UdjiUIgru();
        score.nabroju = tacnih;
        Klik("odustajem");
        Assert.Contains("[pobeda]\n  " + poruka + "\n", scena.Ekran());
    }

    [Fact]
    public void PetnaestTacnihOdgovoraDonosiGlavnuNagradu()
    {
        UdjiUIgru();
        // After the 5th and 10th right answers (i at 4 and 9), the guaranteed-sum window must be
        // closed with nastavi.
        for (int i = 0; i < 15; i++)
        {
            Klik(Tacan, "da");
            if (i == 4 || i == 9)
                Klik("nastavi");
        }
        Assert.Equal(15, score.nabroju);
        Assert.Contains("[pobeda]\n  Cestitamo! Osvojili ste: 5000000 rsd.\n", scena.Ekran());
    }

    [Theory]
    [InlineData(4, "5.000rsd", "Pet hiljada dinara")]
    [InlineData(9, "150.000rsd", "Sto i pedeset hiljada dinara")]
    public void ZagarantovanaSumaSePokazujePaNastavlja(int tacnih, string suma, string recima)
    {
        UdjiUIgru();
        // With 4 or 9 earlier answers this one is the 5th or 10th. The window shows today's date
        // as dd.MM.yyyy, the sum in figures and the sum in words, and hides the game until
        // nastavi.
        score.nabroju = tacnih;
        Klik(Tacan, "da");
        Assert.Equal("[zagarantovana]\n  Stigli ste do zagarantovane sume\n  " + DateTime.Now.ToString("dd.MM.yyyy") + "\n  "
            + suma + "\n  " + recima + "\n  (nastavi)\n", scena.Ekran().Substring(scena.Ekran().IndexOf("[zagarantovana]")));
        Assert.DoesNotContain("[igra]", scena.Ekran());
        Klik("nastavi");
        Assert.Contains("[igra]", scena.Ekran());
        Assert.DoesNotContain("[zagarantovana]", scena.Ekran());
    }

    [Fact]
    public void PolaPolaUklanjaDvaPogresnaOdgovoraJednom()
    {
        UdjiUIgru();
        Klik("pola");
        // A removed answer loses its label, so its row is "  (x)", a space for the empty label,
        // then " -ne moze". Exactly two rows match, the right answer keeps its label, and pola
        // works only once.
        Assert.Equal(2, Regex.Matches(scena.Ekran(), @"^  \([abcd]\)  -ne moze$", RegexOptions.Multiline).Count);
        Assert.Matches(@"\n  \(" + Tacan + @"\) (?!.*-ne moze).+\n", scena.Ekran());
        Assert.Equal("Dugme pola ne moze da se klikne.", Klik("pola"));
    }

    [Fact]
    public void PublikaGlasaNajviseZaTacanOdgovorJednom()
    {
        UdjiUIgru();
        Klik("publika");
        string ekran = scena.Ekran();
        Assert.DoesNotContain("[lestvica]", ekran);
        // Takes each letter's number from rows like "  A: 42"; the largest must be the right
        // answer's, with the first one winning a tie.
        float[] glasovi = Array.ConvertAll(new[] { "A", "B", "C", "D" }, slovo => float.Parse(ekran.Split("  " + slovo + ": ")[1].Split('\n')[0]));
        Assert.Equal(Tacan, "abcd".Substring(Array.IndexOf(glasovi, glasovi.Max()), 1));
        Assert.Equal("Dugme publika ne moze da se klikne.", Klik("publika"));
        Klik("zatvori glasove");
        Assert.Contains("[lestvica]", scena.Ekran());
        Assert.DoesNotContain("[glasovi]", scena.Ekran());
    }

    [Fact]
    public void PozivPrijateljaImenujeTacanOdgovorJednom()
    {
        UdjiUIgru();
        Klik("poziv");
        // The friend names the right letter with a certainty from 50 to 99 percent, and the
        // closing button is the last row on screen.
        Assert.Matches("\\[razgovor\\]\n  Prijatelju, pomagaj! \nMoj odgovor je " + Tacan
            + "\nKoliko si siguran \\?\nOko [5-9][0-9]%\nOk Hvala\n  \\(zatvori razgovor\\)\n$", scena.Ekran());
        Assert.DoesNotContain("[lestvica]", scena.Ekran());
        Assert.Equal("Dugme poziv ne moze da se klikne.", Klik("poziv"));
        Klik("zatvori razgovor");
        Assert.Contains("[lestvica]", scena.Ekran());
        Assert.DoesNotContain("[razgovor]", scena.Ekran());
    }

    [Fact]
    public void NaslovNovaIgraImeIOkPokrecuIgruIGaseLestvicu()
    {
        // Before naslov, nova igra exists but is hidden, and ok stays locked until a name is
        // typed.
        Assert.Equal("Dugme nova igra ne moze da se klikne.", Klik("nova igra"));
        Klik("naslov", "nova igra");
        Assert.Equal("Dugme ok ne moze da se klikne.", Klik("ok"));
        Klik("zatvori reklamu", "ime Marko");
        Assert.Contains("[ime]\n  Marko\n  (ok)\n", scena.Ekran());
        Klik("ok");
        Assert.StartsWith("[igra]\n", scena.Ekran());
        Assert.DoesNotContain("[ime]", scena.Ekran());
        for (int i = 0; i < 100; i++)
        {
            scena.Igraj(0.02f);
            Assert.DoesNotContain(" * ", scena.Ekran());
        }
    }

    [Fact]
    public void IgrajPonovoVracaSveNaPocetakPosleReklame()
    {
        UdjiUIgru();
        // One right answer, all three helps, then quitting pays 500 rsd; playing again puts the ad
        // up, and only closing it brings back a fresh game.
        Klik(Tacan, "da", "pola", "publika", "zatvori glasove", "poziv", "zatvori razgovor", "odustajem");
        Assert.Contains("Osvojili ste: 500 rsd.", scena.Ekran());
        Klik("igraj ponovo");
        Assert.True(Advertisement.isShowing);
        Assert.EndsWith("[reklama]\n", scena.Ekran());
        Klik("zatvori reklamu");
        Assert.Equal(0, score.nabroju);
        Assert.StartsWith("[igra]\n", scena.Ekran());
        Assert.DoesNotContain(" * ", scena.Ekran());
        Assert.DoesNotContain("-ne moze", scena.Ekran());
        Assert.DoesNotContain("[reklama]", scena.Ekran());
        Assert.Equal("Nema reklame na ekranu.", Klik("zatvori reklamu"));
    }

    [Fact]
    public void IzlazZavrsavaIgru()
    {
        // An unknown command does not end the game; izlaz, here the menu's button, sets the quit
        // flag.
        Assert.Equal("Nepoznata komanda: kraj", Klik("kraj"));
        Assert.False(scena.Kraj);
        Klik("izlaz");
        Assert.True(scena.Kraj);
    }

    [Fact]
    public void PravljenjePitanjaBeleziBazuIliRazlogGreske()
    {
        // Debug.Log, as defined here, writes to Console.Error, so the log is captured by swapping
        // that writer.
        TextWriter greske = Console.Error;
        string folder = Directory.GetCurrentDirectory();
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            scena.Igraj(0.02f);
            // One frame of the first scene logs the question data; JSONNode.ToString returns JSON
            // text, so strings appear in quotes.
            Assert.Contains("\n20\n\"Koji je glavni grad Srbije?\"\n\"Beograd\"\n\"Novi Sad\"\n\"Nis\"\n\"Kragujevac\"\n\"a\"\n", log.ToString());
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            // In an empty temp directory the scene still builds, since Scena reads baza.txt from
            // the program folder, yet the log reports a file problem and a question is still
            // shown.
            scena = new Scena();
            UdjiUIgru();
            Assert.Contains("problem sa fajlom razlog:\n", log.ToString());
            Assert.StartsWith("[igra]\n  " + scena.pitanja.tekst[0].text + "\n", scena.Ekran());
        }
        finally
        {
            // Restored so that later tests keep their error output and find baza.txt in the
            // original directory.
            Console.SetError(greske);
            Directory.SetCurrentDirectory(folder);
        }
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(1, 2)]
    [InlineData(2, 3)]
    [InlineData(3, 4)]
    public void PitanjatVracaBrojTacnogOdgovora(int indeks, int broj)
    {
        // Answer index 0 to 3 comes back as the number 1 to 4.
        Assert.Equal(broj, new Pitanjat("Pitanje", "A", "B", "C", "D", indeks).vratitacan());
    }

    [Fact]
    public void PitanjatPamtiPonavljanjeIOdbijaIndeksVanOpsega()
    {
        Pitanjat pitanje = new Pitanjat("Pitanje", "A", "B", "C", "D", 0);
        Assert.False(pitanje.isponovljen());
        pitanje.postaviponovljen();
        Assert.True(pitanje.isponovljen());
        pitanje.resetponovljen();
        Assert.False(pitanje.isponovljen());
        // An index outside 0 to 3 throws already in the constructor.
        Assert.Throws<IndexOutOfRangeException>(() => new Pitanjat("Pitanje", "A", "B", "C", "D", 4));
        Assert.Throws<IndexOutOfRangeException>(() => new Pitanjat("Pitanje", "A", "B", "C", "D", -1));
    }
}
