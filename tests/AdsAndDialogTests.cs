using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AdsAndDialogTests : SceneTest
{
    /// <summary>
    /// Looks the ads up by object name on each call, so a lookup after a scene load finds whatever
    /// object survived it.
    /// </summary>
    static BannerWrapper Ads() => GameObject.Find("myBannerAdObject").GetComponent<BannerWrapper>();

    [Fact]
    public void First_scene_loads_the_ads_on_an_object_kept_across_scenes()
    {
        Add<FirstSceneScript>();
        Engine.Run(0.04f);
        var ads = Ads();
        Assert.True(ads.interstitial.IsLoaded());
        SceneManager.LoadScene("Map");
        // LoadScene removes every object not kept with DontDestroyOnLoad, so getting the same
        // component back shows it was kept.
        Assert.Same(ads, Ads());
    }

    [Fact]
    public void Every_third_scene_change_shows_the_interstitial()
    {
        Add<FirstSceneScript>();
        Engine.Run(0.04f);
        var first = Ads().interstitial;
        foreach (var (scene, werbung) in new[] { ("Map", 2), ("Town", 3), ("Gym", 0) })
        {
            // A new menu is needed on each step because each LoadScene removes the one before.
            // Each pair gives the stored Werbung counter expected after that change, which reaches
            // 0 on the third change.
            var menue = Wire(Add<Menue_Script>());
            menue.Levelwechsel(scene);
            Assert.True(menue.Lade_Screen.activeSelf);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
            Assert.Equal(werbung, PlayerPrefs.GetInt("Werbung"));
        }
        // The first interstitial has lost its loaded flag, so it was shown, and a new loaded one
        // has taken its place.
        Assert.False(first.IsLoaded());
        Assert.NotSame(first, Ads().interstitial);
        Assert.True(Ads().interstitial.IsLoaded());
    }

    [Fact]
    public void Tutorial_types_its_step_and_the_third_tap_ends_it()
    {
        var tutorial = Wire(Add<Tutorial>());
        foreach (var map in new[] { tutorial.Map_1, tutorial.Map_2, tutorial.Map_3, tutorial.Map_4, tutorial.Map_5 })
            map.SetActive(true);
        Engine.Run(0.2f);
        Assert.True(tutorial.Dialog_Objekt.activeSelf);
        // xUnit's StartsWith takes the expected start first, so this checks that the shown text is
        // a leading part of the sentence, still being typed after 0.2 seconds.
        Assert.StartsWith(tutorial.goatTalkingText.text, "Hi, this is the Tutorial.");
        Assert.NotEqual("Hi, this is the Tutorial.", tutorial.goatTalkingText.text);
        Engine.Run(1);
        Assert.Equal("Hi, this is the Tutorial.", tutorial.goatTalkingText.text);
        Assert.True(tutorial.Weiter.activeSelf);
        tutorial.Tab_now();
        Assert.False(tutorial.Weiter.activeSelf);
        Engine.Run(3);
        Assert.Equal("You are looking at the map, from here you can go to all areas.", tutorial.goatTalkingText.text);
        tutorial.Tab_now();
        tutorial.Tab_now();
        Assert.False(tutorial.Dialog_Objekt.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Tutorial"));
        Assert.False(tutorial.Map_4.activeSelf);
        Assert.True(tutorial.Map_5.activeSelf);
    }

    [Fact]
    public void Tutorial_done_at_step_7_shows_nothing()
    {
        PlayerPrefs.SetInt("Tutorial", 7);
        var tutorial = Wire(Add<Tutorial>());
        Engine.Run(1);
        Assert.False(tutorial.Button_Dialog.activeSelf);
        // Wire gives a new Text a null text, so null means no step was ever typed.
        Assert.Null(tutorial.goatTalkingText.text);
    }

    [Fact]
    public void Npc_dialog_opens_once_a_visit_alternates_the_speakers_and_closes_on_leaving()
    {
        var dialog = Wire(Add<Dialog>("Dialog"));
        var zone = Add<Dialog_Trigger>("Zone");
        zone.gameObject.AddComponent<Collider>();
        zone.Referenz = dialog.gameObject;
        int opened = 0;
        zone.Dialog_jetzt.AddListener(() => opened++);
        zone.Dialog_jetzt.AddListener(dialog.Dialog_1);
        zone.Dialog_Exit.AddListener(dialog.Dialog_Ende);
        var player = Obj("Player");
        player.AddComponent<Collider>();
        player.transform.position = new Vector3(5, 0, 0);
        // Setting a nonzero Tab before entering lets the final check of 0 show that leaving resets
        // it.
        dialog.Tab = 5;
        Engine.Frame();
        player.transform.position = new Vector3(0.5f, 0, 0);
        Engine.Run(1);
        Assert.True(dialog.Dialog_Objekt.activeSelf);
        Assert.Equal("Whatssuup ?", dialog.goatTalkingText2.text);
        Assert.Equal("", dialog.goatTalkingText.text);
        dialog.Tab_now();
        Engine.Run(1);
        Assert.Equal("Hey", dialog.goatTalkingText.text);
        dialog.Tab_now();
        Engine.Run(2);
        Assert.Equal("I dont think im strong enough...", dialog.goatTalkingText2.text);
        // Several seconds inside the zone still opened the dialog only once.
        Assert.Equal(1, opened);

        player.transform.position = new Vector3(5, 0, 0);
        Engine.Frame();
        Assert.False(dialog.Dialog_Objekt.activeSelf);
        Assert.Equal(0, dialog.Tab);
    }
}
