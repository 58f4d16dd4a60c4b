using UnityEngine;
using System;
using System.IO;

using SimpleJSON;

/// <summary>
/// Reads baza.txt from the working directory and logs every question's fields.
/// </summary>
public class PravljenjePitanja : MonoBehaviour {
    FileStream fajl;
    string str;

    void Start()
    {



        try
        {
            // The relative path depends on the process working directory, not the Assets folder.
            using (StreamReader sr = new StreamReader("baza.txt"))
            {
                JSONNode PacijentJSON = JSON.Parse(sr.ReadToEnd());
                Debug.Log(PacijentJSON["pitanja"].Count);
                for (int i = 0; i <  PacijentJSON["pitanja"].Count; i++)
                {
                    Debug.Log(PacijentJSON["pitanja"][i]["Text"]);
                    Debug.Log(PacijentJSON["pitanja"][i]["OdgovorA"]);
                    Debug.Log(PacijentJSON["pitanja"][i]["OdgovorB"]);
                    Debug.Log(PacijentJSON["pitanja"][i]["OdgovorC"]);
                    Debug.Log(PacijentJSON["pitanja"][i]["OdgovorD"]);
                    Debug.Log(PacijentJSON["pitanja"][i]["Tacan"]);
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("problem sa fajlom razlog:\n" + e.Message);
        }
    }
}
