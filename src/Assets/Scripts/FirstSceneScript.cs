/*
 * Creates an object named "myBannerAdObject" that carries BannerWrapper and keeps it across scene
 * loads; Menue_Script looks it up by that exact name.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class FirstSceneScript : MonoBehaviour
{
    void Start()
    {
        var newGameObject = new GameObject("myBannerAdObject");
        newGameObject.AddComponent<BannerWrapper>();
        DontDestroyOnLoad(newGameObject);
    }

    void Update()
    {

    }
}
