/*
 * Judges taps against lane objects passing through this trigger. OnTriggerStay records which
 * tagged objects overlap, and FixedUpdate clears those records each physics step. The Klick
 * methods set a lane flag and count a miss when nothing matching overlaps. A flagged lane object
 * that overlaps is passed to Getroffen, which destroys it and adds score times a growing combo,
 * and Failed takes points and resets the combo. Items halve the time scale or give a shield that
 * absorbs one miss. Ende writes reached stars to PlayerPrefs, using thresholds that Start_Void
 * must load first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Der_Trigger : MonoBehaviour
{
    /// <summary>
    /// These overlap flags are cleared in FixedUpdate and set again by OnTriggerStay within the
    /// same physics step, so they show only what touched during the last step; the Klick methods
    /// read them.
    /// </summary>
    private bool beruertItem;
    private bool beruertLinks;
    private bool beruertMitte;
    private bool beruertRechts;
    /// <summary>
    /// These lane flags are set by the Klick methods and all dropped together by Update;
    /// OnTriggerStay scores a lane object only while its own flag is set.
    /// </summary>
    private bool Links;
    private bool Rechts;
    private bool Mitte;
    /// <summary>
    /// While true, the next miss (a wrong press or an object leaving the trigger) only removes the
    /// shield instead of calling Failed.
    /// </summary>
    private bool Schild;

    private float Zeit;
    private int Score;
    /// <summary>
    /// The combo factor starts at 1, rises by one with each hit and returns to 1 in Failed.
    /// </summary>
    private int Multiplier = 1;

    public Text Text_Score;
    public Text Text_Multiplier;


    public GameObject Ermitter_win;
    public GameObject Ermitter_fail;
    public GameObject prefab_spawn;

    public Image LinksI;
    public Image MitteI;
    public Image RechtsI;
    public Image ScoreI;
    public Image MultiplierI;

    private int OneStarScore;
    private int TwoStarScore;
    private int ThreeStarScore;

    public GameObject TimeOBJ;
    public GameObject SchildOBJ;

    public GameObject SpielUI;
    public GameObject EndeUI;

    public Text EndeText;
    public Text EndeText_3;

    public GameObject StarOne;
    public GameObject StarTwo;
    public GameObject StarThree;

    public Text Ein_Stern;
    public Text Zwei_Stern;
    public Text Drei_Stern;

    /// <summary>
    /// Ende compares Score against these fields, so this must run before Ende; if it doesn't, all
    /// thresholds are 0 and any score of 0 or more earns all three stars.
    /// </summary>
    public void Start_Void()
    {
        OneStarScore = PlayerPrefs.GetInt("OneStarScore");
        Ein_Stern.text = "" + OneStarScore;
        Debug.Log(Ein_Stern.text);
        TwoStarScore = PlayerPrefs.GetInt("TwoStarScore");
        Zwei_Stern.text = "" + TwoStarScore;
        ThreeStarScore = PlayerPrefs.GetInt("ThreeStarScore");
        Drei_Stern.text = "" + ThreeStarScore;
    }

    private void Update()
    {

        Text_Score.text = "Score:\n" + Score.ToString();
        Text_Multiplier.text = "Combo:\n" + Multiplier.ToString();

        // Zeit adds up scaled frame time and is not restarted by a press. A press therefore stays
        // active only until the next 0.3 s reset, which can come sooner than 0.3 s after the
        // press.
        Zeit += 1 * Time.deltaTime;

        if (Zeit >= 0.3f)
        {
            Links = false;
            Rechts = false;
            Mitte = false;
            Zeit = 0;
        }
        
       
    }
    /// <summary>
    /// Halves Time.timeScale for Zeit seconds, then blinks TimeOBJ before restoring full speed.
    /// WaitForSeconds counts scaled time, so the 6 second default lasts 12 real seconds.
    /// </summary>
    IEnumerator slow(float Zeit = 6)
    {
       TimeOBJ.SetActive(true);
        Time.timeScale = 0.5f;
        yield return new WaitForSeconds(Zeit);
        TimeOBJ.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        TimeOBJ.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        TimeOBJ.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        TimeOBJ.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        TimeOBJ.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        TimeOBJ.SetActive(false);
        Time.timeScale = 1f;
        
    }
    /// <summary>
    /// Turns the image red for Zeit seconds, then sets it to white whatever colour it had before.
    /// </summary>
    IEnumerator Colorchange(Image Farbetest, float Zeit = 0.2f)
    {
        Farbetest.color = Color.red;
        yield return new WaitForSeconds(Zeit);
        Farbetest.color = Color.white;
    }

    private void FixedUpdate()
    {
        beruertItem = false;
        beruertLinks = false;
        beruertMitte = false;
        beruertRechts = false;
    }
    private void OnTriggerStay(Collider collision)
    {
        // This runs every physics step for each overlapping collider, so one press flag can score
        // several matching objects while it stays set.
        if (collision.gameObject.tag == "Links")
        {
            beruertLinks = true;
        }
        if (collision.gameObject.tag == "Mitte")
        {
            beruertMitte = true;
        }
        if (collision.gameObject.tag == "Rechts")
        {
            beruertRechts = true;
        }
//Items
        if (collision.gameObject.tag == "Item_Slow")
        {
            beruertItem = true;
        }
        if (collision.gameObject.tag == "Item_Schild")
        {
            beruertItem = true;
        }
        
        //Wenn getroffen
        //Nur trigger zerstören wenn Richtig gedrückt
        if (collision.gameObject.tag == "Links" && Links)
        {
            Getroffen(collision);
        }
        if (collision.gameObject.tag == "Mitte" && Mitte)
        {
            Getroffen(collision);
        }
        if (collision.gameObject.tag == "Rechts" && Rechts)
        {
            Getroffen(collision);
        }
        // Items are collected by any lane press while they overlap, not only by a matching one.
        if (collision.gameObject.tag == "Item_Slow")
        {
            if (Links || Mitte || Rechts)
            {
                StartCoroutine(slow());
                Getroffen(collision);
            }
            

        }
        if (collision.gameObject.tag == "Item_Schild")
        {
            if (Links || Mitte || Rechts)
            {
                Schild = true;
                SchildOBJ.SetActive(true);
                Getroffen(collision);
            }
            

        }
       
    }
    /// <summary>
    /// Every object leaving the trigger ends up here. Item_Minuspunkte goes to Getroffen, which
    /// adds score and raises the combo. Any other collider counts as a miss unless the shield
    /// absorbs it, and with the shield the object is not destroyed here.
    /// </summary>
    private void OnTriggerExit(Collider collision)
    {
        if ((collision.gameObject.tag == "Item_Minuspunkte"))
        {
            Getroffen(collision);
        }
        if ((collision.gameObject.tag != "Item_Minuspunkte"))
        {
            if (Schild)
            {
                Schild = false;
                SchildOBJ.SetActive(false);
            }
            else
            {
            Destroy(collision.gameObject);
            Failed();
             }
        }
    }

    /// <summary>
    /// Miss penalty: spawns the fail effect at prefab_spawn, takes 10 points (the score can go
    /// negative), resets Multiplier to 1 and flashes the score and combo images.
    /// </summary>
    public void Failed()
    {
        Instantiate(Ermitter_fail, prefab_spawn.gameObject.transform.position, prefab_spawn.gameObject.transform.rotation);
        Score -= 10;
        Multiplier = 1;
        StartCoroutine(Colorchange(ScoreI));
        StartCoroutine(Colorchange(MultiplierI));
    }

    //Klick Objekte
    public void KlickLinks()
    {
        // A press is accepted when a Links object or any item overlaps. Otherwise it uses up the
        // shield or counts as a miss. KlickRechts and KlickMitte follow the same pattern for their
        // own lanes.
        Links = true;
        if (beruertLinks || beruertItem)
        {
            // Clearing beruertItem means a second press in the same physics step, with only an
            // item overlapping, counts as wrong.
            beruertItem = false;
        }
        else
        {
            if (Schild)
            {
                Schild = false;
                SchildOBJ.SetActive(false);
            }
            else
            {
                Failed();
                StartCoroutine(Colorchange(LinksI));
            }
        }        
    }
    public void KlickRechts()
    {
        Rechts = true;
        if (beruertRechts || beruertItem)
        {
            beruertItem = false;
        }
        else
        {
            if (Schild)
            {
                Schild = false;
                SchildOBJ.SetActive(false);
            }
            else
            {
                Failed();
                StartCoroutine(Colorchange(RechtsI));
            }
        }
    }
    public void KlickMitte()
    {
        Mitte = true;
        if (beruertMitte || beruertItem)
        {
            beruertItem = false;
        }
        else
        {
            if (Schild)
            {
                Schild = false;
                SchildOBJ.SetActive(false);
            }
            else
            {
                Failed();
                StartCoroutine(Colorchange(MitteI));
            }
        }
    }

    //Score zählen
    public void Getroffen(Collider collision)
    {
        // The current Multiplier is added before it is raised, so hits in a row score 1, 2, 3 and
        // three straight hits give 6 points.
        Destroy(collision.gameObject);
        Instantiate(Ermitter_win, prefab_spawn.gameObject.transform.position, prefab_spawn.gameObject.transform.rotation);
        Score += 1 * Multiplier;
        Multiplier++;
    }

    //Ende
    public void Ende()
    {
        // Shows the result screen and stores a flag for each reached star under Spiel_1_ + Level +
        // _Stern_n. The checks are independent: with thresholds 10, 20 and 30, a score of 25 sets
        // stars 1 and 2.
        SpielUI.SetActive(false);
        EndeUI.SetActive(true);
        

        //Score speichern
        EndeText.text = Score.ToString();
        EndeText_3.text = ThreeStarScore.ToString();

        if (Score >= OneStarScore)
        {
            StarOne.SetActive(true);

            string Level = PlayerPrefs.GetString("Level");

            PlayerPrefs.SetInt("Spiel_1_" + Level + "_Stern_1", 1);
        }
        if (Score >= TwoStarScore)
        {
            StarTwo.SetActive(true);

            string Level = PlayerPrefs.GetString("Level");
            PlayerPrefs.SetInt("Spiel_1_" + Level + "_Stern_2", 1);
        }
        if (Score >= ThreeStarScore)
        {
            StarThree.SetActive(true);
            string Level = PlayerPrefs.GetString("Level");
            PlayerPrefs.SetInt("Spiel_1_" + Level + "_Stern_3", 1);
        }
    }
}
