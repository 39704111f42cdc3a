/*
 * Builds a progress summary from PlayerPrefs. It shows income plus counts of minigames, stars, gym
 * items, furniture and skins, each over a fixed total. The five counts are added up and turned
 * into a percentage for the Energy slider and its label. Start runs it once, and Aktualisieren is
 * public so it can be called again to refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class Progress : MonoBehaviour
{
    public Text Income;
    public Text Minigames;
    public Text Stars;
    public Text Gym;
    public Text Furniture;
    public Text Skins;
    public Text Energy_text;
    public Slider Energy;

    void Start()
    {
        Aktualisieren();
    }

    public void Aktualisieren()
    {
        int Ertrag = PlayerPrefs.GetInt("Ertrag");
        Income.text = Ertrag + " $";
        // The first minigame always counts; games 2 and 3 count only when their key holds 2.
        int Spiele = 1;
        if(PlayerPrefs.GetInt("Spiel_2") == 2)
        { Spiele = Spiele + 1; }
        if (PlayerPrefs.GetInt("Spiel_3") == 2)
        { Spiele = Spiele + 1; }
        Minigames.text = Spiele + "/3";

        // Reads the total that Geld or Spiel_UI last stored instead of counting the star flags
        // again.
        int Sterne = PlayerPrefs.GetInt("Sterne");
        Stars.text = Sterne + "/42";

        // Eleven gym keys in three groups; only the value 2 counts as owned, the value Shop writes
        // on purchase.
        int GymCount = 0;
       
        if (PlayerPrefs.GetInt("Hantel") == 2)
        { GymCount = GymCount + 1; }
        if (PlayerPrefs.GetInt("Hantelbank") == 2)
        { GymCount = GymCount + 1; }
        if (PlayerPrefs.GetInt("Bank") == 2)
        { GymCount = GymCount + 1; }
        if (PlayerPrefs.GetInt("Laufband") == 2)
        { GymCount = GymCount + 1; }

        if (PlayerPrefs.GetInt("Hantel_2") == 2)
        { GymCount = GymCount + 1; }
        if (PlayerPrefs.GetInt("Hantelbank_2") == 2)
        { GymCount = GymCount + 1; }
        if (PlayerPrefs.GetInt("Bank_2") == 2)
        { GymCount = GymCount + 1; }
        if (PlayerPrefs.GetInt("Laufband_2") == 2)
        { GymCount = GymCount + 1; }

        if (PlayerPrefs.GetInt("Bank_4") == 2)
        { GymCount = GymCount + 1; }
        if (PlayerPrefs.GetInt("Hantelbank_4") == 2)
        { GymCount = GymCount + 1; }
        if (PlayerPrefs.GetInt("Laufband_4") == 2)
        { GymCount = GymCount + 1; }

        Gym.text = GymCount + "/11";

        // Six furniture keys, counted by the same rule of 2 meaning owned.
        int FurnitureCount = 0;

        if (PlayerPrefs.GetInt("Sofa") == 2)
        { FurnitureCount = FurnitureCount + 1; }
        if (PlayerPrefs.GetInt("Regal") == 2)
        { FurnitureCount = FurnitureCount + 1; }
        if (PlayerPrefs.GetInt("Waschbecken") == 2)
        { FurnitureCount = FurnitureCount + 1; }
        if (PlayerPrefs.GetInt("Badewanne") == 2)
        { FurnitureCount = FurnitureCount + 1; }
        if (PlayerPrefs.GetInt("Fernsehn") == 2)
        { FurnitureCount = FurnitureCount + 1; }
        if (PlayerPrefs.GetInt("Jacuzzi") == 2)
        { FurnitureCount = FurnitureCount + 1; }

        Furniture.text = FurnitureCount + "/6";

        // Starts at 1 so the first skin always counts; skins 2 to 5 add one each when their key
        // holds 2.
        int SkinCount = 1;

        if (PlayerPrefs.GetInt("Skin_2") == 2)
        { SkinCount = SkinCount + 1; }
        if (PlayerPrefs.GetInt("Skin_3") == 2)
        { SkinCount = SkinCount + 1; }
        if (PlayerPrefs.GetInt("Skin_4") == 2)
        { SkinCount = SkinCount + 1; }
        if (PlayerPrefs.GetInt("Skin_5") == 2)
        { SkinCount = SkinCount + 1; }

        Skins.text = SkinCount + "/5";

        // Dividing by the float 67f avoids integer division, e.g. a sum of 10 gives 10 / 67 * 100
        // ≈ 14.93. The label reads the value back from the slider, which clamps it to its own
        // range, so the slider needs a maximum of at least 100.
        Energy.value = ((Spiele + Sterne + GymCount + FurnitureCount + SkinCount) / 67f) * 100f;
        // The cast drops the fraction, so 14.93 is shown as "14 %".
        Energy_text.text = (int)Energy.value + " %";
    }

}
