using UnityEngine;
using System.IO;
using System;
using System.Text;

public class HighScoresScript : MonoBehaviour {
    string path;
    Boolean afisajTerminat;
    String text;
    Color col = new Color(1, 1, 1, 0);

    // Use this for initialization
    void Start() {
        // File.OpenText throws if the file is absent, and it runs before the try, so in that case
        // there is no reader to close.
        path = Application.dataPath + "/HighScoresFile.txt";

        StreamReader reader = File.OpenText(path);
        try {
            // Reading one line ahead lets the loop stop on null at end of file, so an empty file
            // leaves all ten texts as they were.
            text = reader.ReadLine();
            int i = 1;
            while (text != null) {
                // Lines past the tenth match no case and are read but dropped. Each tagged object
                // must exist and carry a TextMesh, or the lookup throws.
                switch (i) {
                    case 1:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d1").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 2:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d2").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 3:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d3").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 4:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d4").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 5:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d5").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 6:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d6").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 7:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d7").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 8:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d8").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 9:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d9").GetComponent(typeof(TextMesh))).text = text;
                        break;
                    case 10:
                        ((TextMesh)GameObject.FindGameObjectWithTag("hs3d10").GetComponent(typeof(TextMesh))).text = text;
                        break;
                }
                text = reader.ReadLine();
                i++;
            }
        }
        finally {
            // The finally releases the file handle even when a lookup throws partway through the
            // loop.
            reader.Close();
        }
    }

    private static void AddText(FileStream fs, string value) {
        // The true flag only affects the byte-order mark from GetPreamble; GetBytes returns the
        // encoded text without it.
        byte[] info = new UTF8Encoding(true).GetBytes(value);
        fs.Write(info, 0, info.Length);
    }
}
