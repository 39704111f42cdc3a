/*
 * Drives the three minigames through level choice, play and end screen, checking scores, combos,
 * the stars stored as Spiel_N_Level_M_Stern_K and the unlock that a star triggers. Level confirms
 * a Level_Auswahl first, and the minigame scripts built after it are expected to use its star
 * scores, timer and spawn settings. Spiel_3 and Trigger wire a script as the inspector would and
 * then call its Start_Void; Note places a tagged object with a collider, and Tap calls the
 * trigger's Klick method for a lane.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MinigameTests : SceneTest
{
    static void Level(string level, int one, int two, int three, int timer = 0, float spawn = 0, int speed = 0, int wellen = 0)
    {
        var auswahl = Add<Level_Auswahl>("Level_Button");
        auswahl.Level = level;
        auswahl.OneStarScore = one;
        auswahl.TwoStarScore = two;
        auswahl.ThreeStarScore = three;
        auswahl.Timer = timer;
        auswahl.Spawn_Geschwindigkeit = spawn;
        auswahl.Obj_Speed = speed;
        auswahl.Spawnwellen = wellen;
        auswahl.Auswaehlen();
    }

    static Spiel_3_Manager Spiel_3()
    {
        var spiel = Obj("Spiel");
        var manager = spiel.AddComponent<Spiel_3_Manager>();
        // The manager's Spiel is its own object, so the end checks on Spiel.activeSelf read the
        // object that carries the manager.
        manager.Spiel = spiel;
        Wire(manager).Start_Void();
        return manager;
    }

    [Fact]
    public void Level_choice_names_the_stars_that_unlock_the_next_level()
    {
        Level("Level_2", 1, 2, 3, timer: 1);
        var manager = Spiel_3();
        Engine.Frame();
        manager.Links_laufen();
        Engine.Frame();
        manager.Rechts_laufen();
        Engine.Run(1);
        Assert.True(manager.Ende.activeSelf);
        // Stern_1 of Level_2 must be stored for the unlock checked below.
        Assert.Equal(1, PlayerPrefs.GetInt("Spiel_3_Level_2_Stern_1"));

        var freischalten = Add<Freischalten>();
        int fired = 0;
        freischalten.Freischalt_3_3.AddListener(() => fired++);
        freischalten.Freischalt_3_2.AddListener(() => fired += 10);
        Engine.Frame();
        // Only Freischalt_3_3 may fire. A count of 1 is its single call, while a call to
        // Freischalt_3_2 would add 10 and give 11.
        Assert.Equal(1, fired);
    }

    [Fact]
    public void Spiel_3_alternate_steps_raise_speed_and_combo_until_time_runs_out()
    {
        Level("Level_1", 1, 5, 1000, timer: 1);
        var manager = Spiel_3();
        Engine.Frame();
        manager.Links_laufen();
        manager.Links_laufen();
        Engine.Frame();
        // Two left steps in a row are expected to leave the speed slider at 0.93, checked to three
        // decimals.
        Assert.Equal(0.93f, manager.Geschwindigkeit_Text.value, 3);
        for (int i = 0; i < 4; i++)
        {
            manager.Rechts_laufen();
            Engine.Frame();
            // The x2 indicator is expected to stay red for the first two right-left pairs and to
            // turn green from the third.
            Assert.Equal(i < 2 ? Color.red : Color.green, manager.Image_x2.color);
            manager.Links_laufen();
            Engine.Frame();
        }
        Assert.Equal(Color.green, manager.Image_x3.color);
        Assert.Equal(Color.green, manager.Combo_Text_x3.color);
        Assert.Equal("Score:\n12", manager.Score_Text.text);

        Engine.Run(1);
        Assert.False(manager.Spiel.activeSelf);
        Assert.True(manager.Ende.activeSelf);
        // The end screen shows the score 12 and the three-star score of 1000. A score of 12
        // reaches the two-star score 5 but not 1000, so only stars 1 and 2 are earned.
        Assert.Equal("12", manager.EndeText.text);
        Assert.Equal("1000", manager.EndeText_3Sterne.text);
        Assert.True(manager.StarTwo.activeSelf);
        Assert.False(manager.StarThree.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Spiel_3_Level_1_Stern_2"));
        Assert.Equal(0, PlayerPrefs.GetInt("Spiel_3_Level_1_Stern_3"));
    }

    [Fact]
    public void Spiel_2_pushes_lift_both_hands_and_each_reach_of_the_top_scores()
    {
        Level("Level_3", 1, 2, 3, timer: 3);
        var spiel = Obj("Spiel");
        var spiel_2 = spiel.AddComponent<Spiel_2>();
        spiel_2.Spiel = spiel;
        Wire(spiel_2).Start_Void();
        Assert.Equal("2", spiel_2.Zwei_Stern.text);
        for (int i = 0; i < 30 && spiel_2.Score_Text.text != "Score:\n1"; i++)
        {
            spiel_2.Push();
            Engine.Frame();
        }
        Assert.Equal("Score:\n1", spiel_2.Score_Text.text);
        Assert.True(spiel_2.Linke_Hand.transform.localPosition.z >= 0.3f);
        Assert.Equal(spiel_2.Linke_Hand.transform.localPosition, spiel_2.Rechte_Hand.transform.localPosition);

        Engine.Run(3);
        Assert.False(spiel.activeSelf);
        Assert.True(spiel_2.Ende.activeSelf);
        Assert.Equal("1", spiel_2.EndeText.text);
        // A score of 1 meets the one-star score of 1 but not the two-star score of 2.
        Assert.Equal(1, PlayerPrefs.GetInt("Spiel_2_Level_3_Stern_1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Spiel_2_Level_3_Stern_2"));
    }

    // The middle of minigame 1: the trigger that the notes pass, with its texts, images and emitter prefabs.
    static Der_Trigger Trigger()
    {
        var trigger = Wire(Add<Der_Trigger>("Trigger"));
        trigger.gameObject.AddComponent<Collider>();
        trigger.gameObject.AddComponent<Trigger2>();
        trigger.Ermitter_win.AddComponent<Zerstören>();
        trigger.Ermitter_fail.AddComponent<Zerstören>();
        trigger.Start_Void();
        return trigger;
    }

    static GameObject Note(string tag, float x)
    {
        var note = Obj(tag);
        note.tag = tag;
        note.AddComponent<Collider>();
        note.transform.position = new Vector3(x, 0, 0);
        return note;
    }

    /// <summary>
    /// The note's tag, which is also its prefab name, picks KlickLinks, KlickMitte or KlickRechts
    /// by reflection.
    /// </summary>
    static void Tap(Der_Trigger trigger, string lane) => typeof(Der_Trigger).GetMethod("Klick" + lane).Invoke(trigger, null);

    [Fact]
    public void Spiel_1_notes_come_after_the_countdown_and_score_when_tapped_in_the_trigger()
    {
        Level("Level_1", -10, 0, 10, spawn: 2, speed: 5, wellen: 2);
        var trigger = Trigger();
        var spiel_1 = Wire(Add<Spiel_1>("Spiel_1"));
        spiel_1.Menue.SetActive(true);
        spiel_1.PrefabSpiel.SetActive(true);
        spiel_1.PrefabSpiel.transform.SetParent(spiel_1.Spiel.transform, false);
        spiel_1.Linker_Spawn.transform.localPosition = new Vector3(-5, 0, 0);
        spiel_1.Rechter_Spawn.transform.localPosition = new Vector3(5, 0, 0);
        Note("LinkesZiel", -10);
        Note("RechtesZiel", 10);
        foreach (var prefab in new[] { spiel_1.Links, spiel_1.Mitte, spiel_1.Rechts, spiel_1.Item_Minuspunkte, spiel_1.Item_Schild, spiel_1.Item_Slow })
        {
            // The tag is set to the name, and Wire names each prefab after its field, so a clone's
            // tag is the lane that Tap turns into a Klick method.
            prefab.tag = prefab.name;
            prefab.AddComponent<Nach_Links>();
            prefab.AddComponent<Collider>();
        }
        spiel_1.Ende.AddListener(trigger.Ende);
        Engine.Frame();
        spiel_1.Los_gehts();
        Assert.False(spiel_1.Menue.activeSelf);
        Engine.Run(3.9f);
        Assert.True(spiel_1.Go.activeSelf);
        Assert.False(spiel_1.Spiel.activeSelf);

        GameObject note = null;
        // Waits up to 100 frames for a clone of a lane prefab to come within 0.8 of x 0.
        for (int i = 0; i < 100 && (note == null || Math.Abs(note.transform.position.x) > 0.8f); i++)
        {
            Engine.Frame();
            note = new[] { "Links", "Mitte", "Rechts" }.Select(lane => GameObject.Find(lane + "(Clone)")).FirstOrDefault(n => n != null);
        }
        Tap(trigger, note.tag);
        Engine.Frame();
        Assert.Equal("Score:\n1", trigger.Text_Score.text);
        // A tap on a note inside the trigger scores 1 point and raises the combo to 2.
        Assert.Equal("Combo:\n2", trigger.Text_Multiplier.text);
        Assert.NotNull(GameObject.Find("Ermitter_win(Clone)"));

        Engine.Run(2.5f);
        // After another 2.5 seconds the score is 10 below the 1 scored, and the combo is back at
        // 1.
        Assert.Equal("Score:\n-9", trigger.Text_Score.text);
        Assert.Equal("Combo:\n1", trigger.Text_Multiplier.text);
        Assert.False(trigger.EndeUI.activeSelf);
        Engine.Run(1);
        Assert.True(trigger.EndeUI.activeSelf);
        Assert.Equal("-9", trigger.EndeText.text);
        Assert.True(trigger.StarOne.activeSelf);
        Assert.False(trigger.StarTwo.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Spiel_1_Level_1_Stern_1"));
        // A score of -9 reaches the one-star score of -10 but not the two-star score of 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Spiel_1_Level_1_Stern_2"));
        Assert.Null(GameObject.Find("Ermitter_win(Clone)"));
        Assert.NotNull(GameObject.Find("Ermitter_fail(Clone)"));
    }

    [Fact]
    public void Spiel_1_a_tap_with_nothing_in_the_trigger_fails_unless_a_shield_takes_it()
    {
        var trigger = Trigger();
        Engine.Frame();
        trigger.KlickMitte();
        Engine.Frame();
        // A tap with nothing in the trigger takes 10 off the score of 0 and turns that lane's
        // image red.
        Assert.Equal("Score:\n-10", trigger.Text_Score.text);
        Assert.Equal(Color.red, trigger.MitteI.color);

        var schild = Note("Item_Schild", 0);
        Engine.Frame();
        trigger.KlickLinks();
        Engine.Run(0.04f);
        Assert.True(trigger.SchildOBJ.activeSelf);
        // Catching the shield item shows SchildOBJ and adds 1, taking the score from -10 to -9.
        Assert.Equal("Score:\n-9", trigger.Text_Score.text);
        Engine.Run(0.3f);
        trigger.KlickRechts();
        Engine.Frame();
        Assert.False(trigger.SchildOBJ.activeSelf);
        // The empty tap 0.3 seconds later uses up the shield: SchildOBJ is hidden and the score
        // stays at -9 instead of losing 10.
        Assert.Equal("Score:\n-9", trigger.Text_Score.text);
    }

    [Fact]
    public void Spiel_1_items_slow_the_time_and_minus_points_score_when_let_through()
    {
        var trigger = Trigger();
        var slow = Note("Item_Slow", 0);
        Engine.Frame();
        trigger.KlickRechts();
        Engine.Frame();
        // Catching the slow item halves Time.timeScale and shows TimeOBJ; 14 seconds later the
        // time scale is back to 1.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.True(trigger.TimeOBJ.activeSelf);
        Engine.Run(14);
        Assert.Equal(1f, Time.timeScale);

        var minus = Note("Item_Minuspunkte", 0);
        Engine.Frame();
        // The minus item is moved from 0 past the trigger to x 3 instead of being tapped, and
        // letting it through is expected to take the score from 0 to 3.
        minus.transform.position = new Vector3(3, 0, 0);
        Engine.Frame();
        Assert.Equal("Score:\n3", trigger.Text_Score.text);
    }
}
