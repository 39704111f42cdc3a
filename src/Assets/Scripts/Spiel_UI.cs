/*
 * On start, switches on each star object whose PlayerPrefs flag is at least 1 and stores how many
 * were switched on under "Sterne". Each array holds star objects in groups of three, and Nummer
 * cycles 1, 2, 3 to pick the star index that goes into the key.
 */
using UnityEngine;

public class Spiel_UI : MonoBehaviour
{
    private int Sterne_insgesamt;
    public GameObject[] Spiel_1;
    public GameObject[] Spiel_2;
    public GameObject[] Spiel_3;
    string test;
    int Sterne;
    int Nummer = 1;
    private void Start()
    {
        Sterne_Aktivieren(Spiel_1,  "Spiel_1_");
        Sterne_Aktivieren(Spiel_2, "Spiel_2_");
        Sterne_Aktivieren(Spiel_3, "Spiel_3_");
        PlayerPrefs.SetInt("Sterne", Sterne_insgesamt);
    }

    void Sterne_Aktivieren(GameObject[] Spiel, string Spiel_string)
    {
        foreach(GameObject spiel in Spiel)
        {
            test = spiel.name;
            // The key is the prefix, the object's name, "_Stern_" and Nummer, so elements 0, 1 and
            // 2 use stars 1, 2 and 3, and element 3 starts again at star 1.
            Sterne = PlayerPrefs.GetInt(Spiel_string + test + "_Stern_" + Nummer);

            Debug.Log(Spiel_string + test + "_Stern_" + Nummer);
            if (Sterne >= 1)
            {
                spiel.SetActive(true);
                Sterne_insgesamt = Sterne_insgesamt + 1;
            }
            Nummer = Nummer + 1;
            if(Nummer >= 4)
            {
                Nummer = 1;
            }
        }
        // Reset so the next array starts at star 1 even if this one's length isn't a multiple of
        // three.
        Nummer = 1;
    }

    void Update()
    {

    }
}
