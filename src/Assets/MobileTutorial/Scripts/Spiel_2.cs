/*
 * Runs a timed push game. FixedUpdate counts Zeit down from the Timer setting and moves both hands
 * up by the speed hoch, which falls a little on every step. Push adds speed only after the hands
 * have dropped below their start height and until the left hand reaches max_plus, which scores one
 * point per visit. When time runs out, GameOver shows the results and stores reached stars under
 * Spiel_2_ + Level, using thresholds that Start_Void must load first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Spiel_2 : MonoBehaviour
{
    public GameObject Spiel;
    public GameObject Ende;
    public GameObject Linke_Hand;
    public GameObject Rechte_Hand;
    public Text Time_Text;
    public Text Score_Text;
    public Text EndeText;
    public Text EndeText_3Sterne;
    /// <summary>
    /// This is the top height in local z. Reaching it scores a point and sends the hands back down.
    /// </summary>
    private float max_plus = 0.3f;
     private float hoch;
    private float max_minus;
    
    private float Zeit;

    private int Score;
    private bool score_freigeben;
    private bool hoch_bool;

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
        // The left hand's starting z is the floor. Dropping below it zeroes hoch and lets Push
        // work again.
        max_minus = Linke_Hand.transform.localPosition.z;
        Zeit = PlayerPrefs.GetInt("Timer");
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

            PlayerPrefs.SetInt("Spiel_2_" + Level + "_Stern_1", 1);
        }
        if (Score >= TwoStarScore)
        {
            StarTwo.SetActive(true);

            string Level = PlayerPrefs.GetString("Level");
            PlayerPrefs.SetInt("Spiel_2_" + Level + "_Stern_2", 1);
        }
        if (Score >= ThreeStarScore)
        {
            StarThree.SetActive(true);
            string Level = PlayerPrefs.GetString("Level");
            PlayerPrefs.SetInt("Spiel_2_" + Level + "_Stern_3", 1);
        }
    }
    private void FixedUpdate()
    {
        //Timer runter zählen
        Zeit -= Time.deltaTime;
        Time_Text.text = "Time:\n" + Zeit.ToString("0.00");
        Score_Text.text = "Score:\n" + Score;
        //ist der Timer abgelaufen wird GameOver aufgerufen
        if (Zeit <= 0)
        {
            GameOver();
        }

        // Mathf.Lerp clamps t to 1, so Lerp(0, hoch, 5) is just hoch, and each hand moves by hoch
        // every physics step.
        Linke_Hand.transform.localPosition += new Vector3(0f, 0f, Mathf.Lerp(0f, hoch, 5f));
        Rechte_Hand.transform.localPosition += new Vector3(0f, 0f, Mathf.Lerp(0f, hoch, 5f));
        // Both hands move together, but only the left hand's height is checked.
        if(max_minus <= Linke_Hand.transform.localPosition.z)
        {
            hoch -= 0.0005f;
        }
        else
        {
            hoch_bool = true;
            hoch = 0;
        }
        //Score + 1 wenn Maximale Höhe
        if(max_plus <= Linke_Hand.transform.localPosition.z)
        {
            // score_freigeben allows one point per visit to the top. It clears when a point is
            // scored and is set again only once z is at or below max_plus.
            if (score_freigeben)
            {
                score_freigeben = false;
                Score++;
            }
            hoch_bool = false;
            // This 0.01 comes on top of the usual 0.0005 decay, so the climb reverses quickly once
            // the top is reached.
            hoch -= 0.01f;
        }
        if(max_plus >= Linke_Hand.transform.localPosition.z)
        {
            score_freigeben = true;
        }
    }
    public void Push()
    {
        if(hoch_bool)
        {
            // Each tap adds 0.005 to the speed per step; for example, 4 taps from rest give 0.02
            // units per physics step before decay.
            hoch += 0.005f;
        }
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
}
