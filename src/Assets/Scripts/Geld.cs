/*
 * On start, counts which of 39 star flags in PlayerPrefs hold exactly 1. The flags are three star
 * indices for each of 13 levels (seven in game 1, three each in games 2 and 3). It stores the
 * count under "Sterne" and shows it. Then, once per second of elapsed time, it adds "Ertrag" to
 * "Geld" in PlayerPrefs, rewrites the money label and plays a short font-size pulse on it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Geld : MonoBehaviour
{
    public Text Geld_text;
    public Text Sterne_text;
    /// <summary>
    /// Seconds gathered since the last payout; set back to 0 at each payout, so any time past 1
    /// second is dropped.
    /// </summary>
    private float Zeit = 0;
    void Start()
    {
        // Only a stored value of exactly 1 counts; a key that was never set reads as 0 and adds
        // nothing.
        int Sterne = 0;
        if (PlayerPrefs.GetInt("Spiel_1_Level_1_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_2_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_3_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_4_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_5_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_6_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_7_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_1_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_2_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_3_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_1_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_2_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_3_Stern_1") == 1)
        {
            Sterne = 1 + Sterne;
        }

        // Second star of each level, checking the same thirteen levels in the same order.
        if (PlayerPrefs.GetInt("Spiel_1_Level_1_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_2_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_3_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_4_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_5_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_6_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_7_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_1_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_2_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_3_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_1_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_2_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_3_Stern_2") == 1)
        {
            Sterne = 1 + Sterne;
        }


        // Third star of each level, same thirteen levels again.
        if (PlayerPrefs.GetInt("Spiel_1_Level_1_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_2_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_3_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_4_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_5_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_6_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_7_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_1_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_2_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_3_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_1_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_2_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_3_Stern_3") == 1)
        {
            Sterne = 1 + Sterne;
        }

        // Overwrites the stored total, which Progress displays and Shop.Kauf_Sterne compares
        // against.
        PlayerPrefs.SetInt("Sterne", Sterne);
        Sterne_text.text = Sterne + "/48";


    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed step, so Zeit tracks real elapsed game
    /// time.
    /// </summary>
    void FixedUpdate()
    {
        Zeit = Zeit + 1f * Time.deltaTime;
        // With a 0.02 s fixed step, about 50 calls bring Zeit to 1 and trigger one payout.
        if (Zeit >= 1)
        {
            Zeit = 0;
            // Income per second is whatever "Ertrag" holds, which Shop.Kauf_jetzt raises; with 0
            // the label is still rewritten and pulsed.
            int Ertrag = PlayerPrefs.GetInt("Ertrag");
            int Geld = PlayerPrefs.GetInt("Geld");
            Geld = Geld + Ertrag;
            PlayerPrefs.SetInt("Geld", Geld);
            // Runs alongside this method; each pulse lasts 0.8 s, so it ends before the next
            // payout starts another.
            StartCoroutine(slow2());
            // At one billion or more the amount is shown in thousands using integer division, e.g.
            // 1,234,567,890 becomes "1234567k $".
            if (Geld >= 1000000000)
            {
                Geld_text.text = Geld / 1000 + "k $";
                Geld_text.fontSize = 20;
            }
            else
            {
                Geld_text.text = Geld + " $";
            }

        }

    }

    /// <summary>
    /// Adds a fixed 729 to the stored money; the label reflects it only at the next payout.
    /// </summary>
    public void cheat()
    {
        int Gekauft = PlayerPrefs.GetInt("Geld");
        Gekauft = Gekauft + 729;
        PlayerPrefs.SetInt("Geld", Gekauft);
    }

    /// <summary>
    /// Grows the label font from 15 to 19 and back down to 15 in 0.1 s steps, 0.8 s in all.
    /// </summary>
    IEnumerator slow2()
    {

        Geld_text.fontSize = 15;
        yield return new WaitForSeconds(0.1f);
        Geld_text.fontSize = 16;
        yield return new WaitForSeconds(0.1f);
        Geld_text.fontSize = 17;
        yield return new WaitForSeconds(0.1f);
        Geld_text.fontSize = 18;
        yield return new WaitForSeconds(0.1f);
        Geld_text.fontSize = 19;
        yield return new WaitForSeconds(0.1f);
        Geld_text.fontSize = 18;
        yield return new WaitForSeconds(0.1f);
        Geld_text.fontSize = 17;
        yield return new WaitForSeconds(0.1f);
        Geld_text.fontSize = 16;
        yield return new WaitForSeconds(0.1f);
        Geld_text.fontSize = 15;

    }
}
