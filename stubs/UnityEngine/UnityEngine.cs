// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// scripts call, plus the frame loop that the example drives in Unity's place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class GameObject
    {
        public string name;
        GameObject roditelj;
        bool prikazan = true;

        public GameObject(string name, GameObject roditelj = null)
        {
            this.name = name;
            this.roditelj = roditelj;
        }
        public bool activeSelf { get { return prikazan; } }
        public bool activeInHierarchy { get { return prikazan && (roditelj == null || roditelj.activeInHierarchy); } }
        /// <summary>
        /// Only flips the flag; unlike Unity, no OnEnable or OnDisable is sent.
        /// </summary>
        public void SetActive(bool value)
        {
            prikazan = value;
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T komponenta = new T();
            komponenta.gameObject = this;
            MonoBehaviour.Dodaj(komponenta as MonoBehaviour);
            return komponenta;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal float sekunde;
        public WaitForSeconds(float seconds)
        {
            sekunde = seconds;
        }
    }

    /// <summary>
    /// Scripts get Awake at load, Start before their first Update, Update every frame while their
    /// object is shown; then the coroutines go on once their wait has passed in game time.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal const double korak = 0.02;
        static List<MonoBehaviour> skripte = new List<MonoBehaviour>();
        static List<(IEnumerator rutina, double kada)> korutine = new List<(IEnumerator, double)>();
        static double vreme;
        bool pokrenut;

        internal static void Dodaj(MonoBehaviour skripta)
        {
            if (skripta != null)
                skripte.Add(skripta);
        }
        internal static void Ocisti()
        {
            skripte.Clear();
            korutine.Clear();
            vreme = 0;
        }
        /// <summary>
        /// Awake goes to every script, including those on hidden objects, and only when this is
        /// called; Unity calls Awake when an object is first active, inside AddComponent if it
        /// already is.
        /// </summary>
        internal static void Probudi()
        {
            foreach (MonoBehaviour s in skripte)
                s.Pozovi("Awake");
        }
        internal static void Kadar()
        {
            vreme += korak;
            foreach (MonoBehaviour s in skripte.ToArray())
            {
                if (!s.gameObject.activeInHierarchy)
                    continue;
                if (!s.pokrenut)
                {
                    s.pokrenut = true;
                    s.Pozovi("Start");
                }
                s.Pozovi("Update");
            }
            foreach (var k in korutine.ToArray())
            {
                // Half a step of slack keeps float waits from slipping into the next frame.
                if (k.kada <= vreme + korak / 2 && korutine.Remove(k))
                    Nastavi(k.rutina);
            }
        }
        void Pozovi(string poruka)
        {
            GetType().GetMethod(poruka, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
        static void Nastavi(IEnumerator rutina)
        {
            if (rutina.MoveNext())
                korutine.Add((rutina, vreme + ((rutina.Current as WaitForSeconds)?.sekunde ?? 0)));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Nastavi(routine);
        }
        public void StopCoroutine(IEnumerator routine)
        {
            korutine.RemoveAll(k => k.rutina == routine);
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class TextAsset
    {
        public TextAsset(string text)
        {
            this.text = text;
        }
        public string text { get; }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        internal static bool zavrsen;

        /// <summary>
        /// Only raises the flag that the example polls; Unity's Quit closes the player.
        /// </summary>
        public static void Quit()
        {
            zavrsen = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
}
