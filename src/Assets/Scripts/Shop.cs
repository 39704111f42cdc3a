/*
 * Sits on a buyable object whose GameObject name is also its PlayerPrefs key. A purchase writes 2
 * under that name, shows the Aktivieren object and hides this one. Kauf_jetzt pays Kosten from
 * "Geld" and adds Ertrag to "Ertrag". Kauf_Sterne only requires the "Sterne" total to reach Sterne
 * and spends nothing. Aktivieren_void restores the bought state when a scene loads.
 */
using UnityEngine;

public class Shop : MonoBehaviour
{
    public int Kosten;
    public int Ertrag;
    public int Sterne;
    public GameObject Aktivieren;
    public GameObject Kauffrage;

    public void Kauffrage_jetzt()
    {
        Kauffrage.SetActive(true);
    }

    public void Kauf_Sterne()
    {
        int SterneGekauft = PlayerPrefs.GetInt("Sterne");
        if (SterneGekauft >= Sterne)
        {
            PlayerPrefs.SetInt(gameObject.name, 2);
            Aktivieren.SetActive(true);
            this.gameObject.SetActive(false);
         
        }
        // The confirmation panel closes whether or not the purchase went through.
        Kauffrage.SetActive(false);
    }

    public void Kauf_jetzt()
    {
        int GeldGekauft = PlayerPrefs.GetInt("Geld");
        if(GeldGekauft >= Kosten)
        {
            GeldGekauft = GeldGekauft - Kosten;
            PlayerPrefs.SetInt("Geld", GeldGekauft);
            Aktivieren.SetActive(true);
            int Besitz = PlayerPrefs.GetInt("Ertrag");
            Besitz = Besitz + Ertrag;
            PlayerPrefs.SetInt("Ertrag", Besitz);
            PlayerPrefs.SetInt(gameObject.name, 2);
            this.gameObject.SetActive(false);
        }
        // Closes the panel even when money was short, leaving everything else unchanged.
        Kauffrage.SetActive(false);
    }

    public void Aktivieren_void()
    {
        if(PlayerPrefs.GetInt(gameObject.name) == 2)
        {
            Aktivieren.SetActive(true);
            this.gameObject.SetActive(false);
        }
       
    }

    void Update()
    {

    }
}
