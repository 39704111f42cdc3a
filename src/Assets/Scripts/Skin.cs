/*
 * Keeps the selected skin number in PlayerPrefs "Zahl". Klick and Minus move it within 1 to 5, and
 * the matching UnityEvent fires after each change and at start.
 */
using UnityEngine;
using UnityEngine.Events;

public class Skin : MonoBehaviour
{
    public UnityEvent Skin_1;
    public UnityEvent Skin_2;
    public UnityEvent Skin_3;
    public UnityEvent Skin_4;
    public UnityEvent Skin_5;

    int Zahl = 1;
    void Start()
    {
        Skinchange();
    }

    void Update()
    {

    }

    public void Klick()
    {
        // Defaults to 1 when unset; at 5 the number stays as it is, but Skinchange still fires
        // Skin_5 again.
        Zahl = PlayerPrefs.GetInt("Zahl", 1);
        if (Zahl <= 4)
        {
            Zahl = Zahl + 1;
            PlayerPrefs.SetInt("Zahl", Zahl);
        }
        Skinchange();
    }


    public void Minus()
    {
        // At 1 the number stays as it is and Skin_1 fires again.
        Zahl = PlayerPrefs.GetInt("Zahl", 1);
        if (Zahl >= 2)
        {
            Zahl = Zahl - 1;
            PlayerPrefs.SetInt("Zahl", Zahl);
        }
        Skinchange();
    }



    void Skinchange()
    {
        // Reads with no default, so an unset key gives 0 and no event fires until Klick or Minus
        // stores a value.
        Zahl = PlayerPrefs.GetInt("Zahl");

        if(Zahl == 1)
        {
            Skin_1.Invoke();
        }

        if (Zahl == 2)
        {
            Skin_2.Invoke();
        }

        if (Zahl == 3)
        {
            Skin_3.Invoke();
        }

        if (Zahl == 4)
        {
            Skin_4.Invoke();
        }

        if (Zahl == 5)
        {
            Skin_5.Invoke();
        }
    }
}
