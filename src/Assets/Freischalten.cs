/*
 * Every frame, reads saved first-star flags for levels of three games from PlayerPrefs and, for
 * each flag equal to 1, invokes the event tied to the following level. Nothing records that an
 * event already fired, so a set flag invokes its event again on every frame and listeners must
 * tolerate repeated calls.
 */
using UnityEngine;
using UnityEngine.Events;
public class Freischalten : MonoBehaviour
{
    /// <summary>
    /// Freischalt_g_n is invoked when key Spiel_g_Level_(n-1)_Stern_1 holds 1; game 1 covers levels
    /// 2 to 8, and games 2 and 3 cover levels 2 to 4.
    /// </summary>
    public UnityEvent Freischalt_1_2;
    public UnityEvent Freischalt_1_3;
    public UnityEvent Freischalt_1_4;
    public UnityEvent Freischalt_1_5;
    public UnityEvent Freischalt_1_6;
    public UnityEvent Freischalt_1_7;
    public UnityEvent Freischalt_1_8;

    public UnityEvent Freischalt_2_2;
    public UnityEvent Freischalt_2_3;
    public UnityEvent Freischalt_2_4;

    public UnityEvent Freischalt_3_2;
    public UnityEvent Freischalt_3_3;
    public UnityEvent Freischalt_3_4;

    // Use this for initialization
    void Start()
    {

        
        
    }

    // Update is called once per frame
    void Update()
    {
     
            // A missing key reads as 0 from GetInt, so a level never completed unlocks nothing;
            // the checks are independent, so a set flag for level 3 alone fires Freischalt_1_4
            // without the earlier events.
            if (PlayerPrefs.GetInt("Spiel_1_Level_1_Stern_1") == 1)
                {
                Freischalt_1_2.Invoke();
                    
                }
            if (PlayerPrefs.GetInt("Spiel_1_Level_2_Stern_1") == 1)
            {
            Freischalt_1_3.Invoke();

            }
        if (PlayerPrefs.GetInt("Spiel_1_Level_3_Stern_1") == 1)
        {
            Freischalt_1_4.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_4_Stern_1") == 1)
        {
            Freischalt_1_5.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_5_Stern_1") == 1)
        {
            Freischalt_1_6.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_6_Stern_1") == 1)
        {
            Freischalt_1_7.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_1_Level_7_Stern_1") == 1)
        {
            Freischalt_1_8.Invoke();

        }

        if (PlayerPrefs.GetInt("Spiel_2_Level_1_Stern_1") == 1)
        {
            Freischalt_2_2.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_2_Stern_1") == 1)
        {
            Freischalt_2_3.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_2_Level_3_Stern_1") == 1)
        {
            Freischalt_2_4.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_1_Stern_1") == 1)
        {
            Freischalt_3_2.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_2_Stern_1") == 1)
        {
            Freischalt_3_3.Invoke();

        }
        if (PlayerPrefs.GetInt("Spiel_3_Level_3_Stern_1") == 1)
        {
            Freischalt_3_4.Invoke();

        }


    }


}
