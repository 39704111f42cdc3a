/*
 * Runs a timed tapping game. Alternating Links_laufen and Rechts_laufen calls build up
 * Geschwindigkeit, and FixedUpdate drains it by 0.07 per step. The current Geschwindigkeit sets
 * the score multiplier to 1, 2 or 3 and colours the x2 and x3 markers, and each accepted tap adds
 * Multi to Score. Zeit counts down from the Timer setting. At zero, GameOver shows the results and
 * writes star flags under Spiel_3_ + Level, using thresholds that Start_Void must load first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.UI.Slider;

public class Spiel_3_Manager : MonoBehaviour
{
    public GameObject Spiel;
    public GameObject Ende;
    public Image Image_x2;
    public Image Image_x3;
    public Text Combo_Text_x2;
    public Text Combo_Text_x3;
    public Text Time_Text;
    public Text Score_Text;
    public Slider Geschwindigkeit_Text;
    public GameObject Rechts_Button;
    public GameObject Links_Button;

    /// <summary>
    /// Multi starts at 0 and is set only once Geschwindigkeit is above 0. The first tap from rest
    /// therefore adds 0 points, and the next step sets Multi to 1.
    /// </summary>
    private int Multi;
    private float Score;
    private float Zeit;
    private float Geschwindigkeit;

    /// <summary>
    /// These flags force the sides to alternate: an accepted tap turns off its own side and turns
    /// on the other, so repeated taps on one side are ignored. Both start true, so either side may
    /// go first.
    /// </summary>
    private bool Links = true;
    private bool Rechts = true;

    public Text EndeText;
    public Text EndeText_3Sterne;

    private int OneStarScore;
    private int TwoStarScore;
    private int ThreeStarScore;

    public GameObject StarOne;
    public GameObject StarTwo;
    public GameObject StarThree;

    public Text Ein_Stern;
    public Text Zwei_Stern;
    public Text Drei_Stern;
    // Start is called before the first frame update
    void Start()
    {
        Zeit = PlayerPrefs.GetInt("Timer");

    }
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
    void GameOver()
    {
        Spiel.SetActive(false);
        Ende.SetActive(true);
     
        EndeText.text = Score.ToString();
        EndeText_3Sterne.text = ThreeStarScore.ToString();

        if (Score >= OneStarScore)
        {
            StarOne.SetActive(true);

            string Level = PlayerPrefs.GetString("Level");

            PlayerPrefs.SetInt("Spiel_3_" + Level + "_Stern_1", 1);
        }
        if (Score >= TwoStarScore)
        {
            StarTwo.SetActive(true);

            string Level = PlayerPrefs.GetString("Level");
            PlayerPrefs.SetInt("Spiel_3_" + Level + "_Stern_2", 1);
        }
        if (Score >= ThreeStarScore)
        {
            StarThree.SetActive(true);

            string Level = PlayerPrefs.GetString("Level");

            PlayerPrefs.SetInt("Spiel_3_" + Level + "_Stern_3", 1);
        }
    }
    private void FixedUpdate()
    {    
        if (Zeit <= 0)
        {
            GameOver();
        }
        /*
        - Geschwindigkeit ist der Stress auf der Seite - je sinkt sie mit der Zeit - und wird hochgeschraubt mit einem Klick
        - Score wird erhöht mit Combos (x1,x2,x3)
        */

        if (Geschwindigkeit > 0)
        {
            // At the default 0.02 s fixed step, this drains 3.5 per second. The value can dip just
            // below 0; no branch below matches then, and Multi keeps its last value.
            Geschwindigkeit -= 0.07f;
        }

        // The bands are: above 0 and under 4 gives x1, 4 up to 8 gives x2, and 8 or more gives x3.
        // For example, Geschwindigkeit 5.3 gives Multi 2, a green x2 and a red x3.
        if (Geschwindigkeit > 0 && Geschwindigkeit < 4)
        {
            Combo_Text_x2.color = Color.red;
            Image_x2.color = Color.red;
            Multi = 1;
        }
        if (Geschwindigkeit >= 4 && Geschwindigkeit < 8)
        {
            Combo_Text_x2.color = Color.green;
            Combo_Text_x3.color = Color.red;
            Image_x2.color = Color.green;
            Image_x3.color = Color.red;
            Multi = 2;
        }

        if (Geschwindigkeit >= 8)
        {
            Combo_Text_x3.color = Color.green;
            Image_x3.color = Color.green;
            Multi = 3;
        }



        // Zeit is lowered after the zero check, so GameOver first runs on the step after Zeit
        // crosses 0.
        Zeit -= Time.deltaTime;
        Time_Text.text = "Time:\n" + Zeit.ToString("0.00");
        // The slider takes Geschwindigkeit as it is, and Slider clamps the value to its own min
        // and max.
        Geschwindigkeit_Text.value = Geschwindigkeit;
        Score_Text.text = "Score:\n" + Score;

    }
    public void Links_laufen()
    {
        

        // An accepted tap adds one to Geschwindigkeit and Multi to Score, then passes the turn to
        // the Rechts button; Rechts_laufen mirrors this.
        if (Links)
        {
            Geschwindigkeit++;
            Score += 1 * Multi;
            Links = false;
            Rechts = true;
            Links_Button.SetActive(false);
            Rechts_Button.SetActive(true);
        }

    }
    public void Rechts_laufen()
    {
        

        if (Rechts)
        {
            Geschwindigkeit++;
            Score += 1 * Multi;
            Rechts = false;
            Links = true;
            Rechts_Button.SetActive(false);
            Links_Button.SetActive(true);
        }

    }
}
