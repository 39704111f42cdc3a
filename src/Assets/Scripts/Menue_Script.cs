/*
 * Loads a named scene behind a loading screen and counts each change in "Werbung", which starts at
 * 1 when unset. Once the count reaches 4, it asks the persistent BannerWrapper to show an
 * interstitial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menue_Script : MonoBehaviour
{
    public GameObject Lade_Screen;
    void Start()
    {

    }


    void Update()
    {

    }

    public void Levelwechsel(string Scene)
    {
        int Werbung = PlayerPrefs.GetInt("Werbung", 1);
        Werbung = Werbung + 1;
        PlayerPrefs.SetInt("Werbung", Werbung);
        // With no stored value, the first call stores 2, so the third call reaches 4; after a
        // shown ad resets the count to 0, it takes four more calls.
        if (Werbung >= 4)
        {
            var objekt = GameObject.Find("myBannerAdObject");
            objekt.GetComponent<BannerWrapper>().jetzt_anzeigen();
        }
        Lade_Screen.SetActive(true);
        SceneManager.LoadScene(Scene);
    }

}
