using System;

/// <summary>
/// Starts the game in the console: each line typed is a click (or a name, or closing the ad), then
/// 12 s of game time pass and the screen is printed.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scena scena = new Scena();
        scena.Igraj(12f);
        Console.Write(scena.Ekran());
        string red;
        while ((red = Console.ReadLine()) != null)
        {
            string poruka = scena.Komanda(red);
            if (poruka != null)
                Console.WriteLine(poruka);
            if (scena.Kraj || red == "izlaz")
                break;
            scena.Igraj(12f);
            Console.WriteLine();
            Console.Write(scena.Ekran());
        }
    }
}
