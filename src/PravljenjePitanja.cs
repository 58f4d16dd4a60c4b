/*
 * At Start, reads baza.txt from the working directory, parses it as JSON, and logs the question
 * count plus each question's text, four answers and correct-answer field.
 */
using UnityEngine;
using System;
using System.IO;

using SimpleJSON;

public class PravljenjePitanja : MonoBehaviour {
    FileStream fajl;
    string str;

    void Start()
    {



        try
        {
            using (StreamReader sr = new StreamReader("baza.txt"))
            {
                JSONNode bazaJSON = JSON.Parse(sr.ReadToEnd());
                Debug.Log(bazaJSON["pitanja"].Count);
                for (int i = 0; i <  bazaJSON["pitanja"].Count; i++)
                {
                    Debug.Log(bazaJSON["pitanja"][i]["Text"]);
                    Debug.Log(bazaJSON["pitanja"][i]["OdgovorA"]);
                    Debug.Log(bazaJSON["pitanja"][i]["OdgovorB"]);
                    Debug.Log(bazaJSON["pitanja"][i]["OdgovorC"]);
                    Debug.Log(bazaJSON["pitanja"][i]["OdgovorD"]);
                    Debug.Log(bazaJSON["pitanja"][i]["Tacan"]);
                }
            }
        }
        catch (Exception e)
        {
            // Any failure, such as a missing file or unparsable text, is only logged, and Start
            // returns normally.
            Debug.Log("problem sa fajlom razlog:\n" + e.Message);
        }
    }
}
