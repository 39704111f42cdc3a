/*
 * Checks whether the skin selected under "Zahl" is owned. For numbers 2 to 5 it fires Locked when
 * the matching "Skin_n" key isn't 2 and Unlock when it is. For 1 to 5 exactly one event fires; any
 * other number fires neither.
 */
using UnityEngine;
using UnityEngine.Events;

public class Skin_Shop : MonoBehaviour
{

    public UnityEvent Locked;
    public UnityEvent Unlock;

    public void Locked_pruefen()
    {
      
        if (PlayerPrefs.GetInt("Skin_2") != 2 && PlayerPrefs.GetInt("Zahl") == 2)
        {
            Locked.Invoke();
        }

        if (PlayerPrefs.GetInt("Skin_3") != 2 && PlayerPrefs.GetInt("Zahl") == 3)
        {
            Locked.Invoke();
        }

        if (PlayerPrefs.GetInt("Skin_4") != 2 && PlayerPrefs.GetInt("Zahl") == 4)
        {
            Locked.Invoke();
        }

        if (PlayerPrefs.GetInt("Skin_5") != 2 && PlayerPrefs.GetInt("Zahl") == 5)
        {
            Locked.Invoke();
        }



        if (PlayerPrefs.GetInt("Skin_2") == 2 && PlayerPrefs.GetInt("Zahl") == 2)
        {
            Unlock.Invoke();
        }

        if (PlayerPrefs.GetInt("Skin_3") == 2 && PlayerPrefs.GetInt("Zahl") == 3)
        {
            Unlock.Invoke();
        }

        if (PlayerPrefs.GetInt("Skin_4") == 2 && PlayerPrefs.GetInt("Zahl") == 4)
        {
            Unlock.Invoke();
        }

        if (PlayerPrefs.GetInt("Skin_5") == 2 && PlayerPrefs.GetInt("Zahl") == 5)
        {
            Unlock.Invoke();
        }

        // Skin 1 has no ownership key and is always treated as unlocked.
        if (PlayerPrefs.GetInt("Zahl") == 1)
        {
            Unlock.Invoke();
        }
    }

    void Update()
    {

    }
}
