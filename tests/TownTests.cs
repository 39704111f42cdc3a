/*
 * Checks the town's bookkeeping in PlayerPrefs: money and income, star counts, purchases with
 * money or stars, the locks and unlocks of minigames, levels and skins, and the progress texts. It
 * also checks an NPC patrol path and a car driven with the w key. SceneTest starts each test with
 * nothing stored, so each test first stores the values it needs; a bought item or minigame is
 * stored as 2 under its own name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class TownTests : SceneTest
{
    [Fact]
    public void Geld_counts_stars_and_adds_the_income_each_second()
    {
        PlayerPrefs.SetInt("Spiel_1_Level_1_Stern_1", 1);
        PlayerPrefs.SetInt("Spiel_3_Level_3_Stern_3", 1);
        PlayerPrefs.SetInt("Ertrag", 5);
        var geld = Wire(Add<Geld>());
        Engine.Frame();
        // The two stored stars are counted out of 48, and the count is stored under Sterne.
        Assert.Equal("2/48", geld.Sterne_text.text);
        Assert.Equal(2, PlayerPrefs.GetInt("Sterne"));
        Engine.Run(1.1f);
        Assert.Equal("5 $", geld.Geld_text.text);
        geld.cheat();
        Assert.Equal(734, PlayerPrefs.GetInt("Geld"));

        PlayerPrefs.SetInt("Geld", 999999999);
        Engine.Run(1.1f);
        // 999999999 plus the income of 5 is 1000000004, which is expected to show in thousands as
        // 1000000k.
        Assert.Equal("1000000k $", geld.Geld_text.text);
    }

    [Fact]
    public void Shop_sells_for_money_or_stars_and_shows_what_was_bought()
    {
        PlayerPrefs.SetInt("Geld", 99);
        var shop = Wire(Add<Shop>("Hantel"));
        shop.Kosten = 100;
        shop.Ertrag = 3;
        shop.Kauffrage_jetzt();
        Assert.True(shop.Kauffrage.activeSelf);
        shop.Kauf_jetzt();
        Assert.False(shop.Kauffrage.activeSelf);
        Assert.True(shop.gameObject.activeSelf);
        // 99 is short of the cost of 100, so the question closes and nothing is bought.
        Assert.Equal(99, PlayerPrefs.GetInt("Geld"));

        PlayerPrefs.SetInt("Geld", 150);
        shop.Kauf_jetzt();
        Assert.Equal(50, PlayerPrefs.GetInt("Geld"));
        Assert.Equal(3, PlayerPrefs.GetInt("Ertrag"));
        // The purchase is stored as 2 under the object's name, Hantel, and the cost of 100 leaves
        // 50 of the 150.
        Assert.Equal(2, PlayerPrefs.GetInt("Hantel"));
        Assert.True(shop.Aktivieren.activeSelf);
        Assert.False(shop.gameObject.activeSelf);

        var again = Wire(Add<Shop>("Hantel"));
        // A new shop with the same name reads the stored purchase and shows itself as bought.
        again.Aktivieren_void();
        Assert.True(again.Aktivieren.activeSelf);
        Assert.False(again.gameObject.activeSelf);

        PlayerPrefs.SetInt("Sterne", 2);
        var spiel_2 = Wire(Add<Shop>("Spiel_2"));
        spiel_2.Sterne = 3;
        spiel_2.Kauf_Sterne();
        // 2 stars are short of the 3 needed.
        Assert.True(spiel_2.gameObject.activeSelf);
        PlayerPrefs.SetInt("Sterne", 3);
        spiel_2.Kauf_Sterne();
        Assert.Equal(2, PlayerPrefs.GetInt("Spiel_2"));
        Assert.True(spiel_2.Aktivieren.activeSelf);
        Assert.False(spiel_2.gameObject.activeSelf);
    }

    [Fact]
    public void Gekauft_hides_the_lock_of_a_bought_minigame()
    {
        PlayerPrefs.SetInt("Spiel_3", 2);
        var gekauft = Wire(Add<Gekauft>());
        gekauft.Spiel_2_OBJ.SetActive(true);
        gekauft.Spiel_3_OBJ.SetActive(true);
        Engine.Frame();
        Assert.True(gekauft.Spiel_2_OBJ.activeSelf);
        // Only the game stored as 2 loses its lock; Spiel_2 has nothing stored and keeps its lock.
        Assert.False(gekauft.Spiel_3_OBJ.activeSelf);
    }

    [Fact]
    public void Freischalten_unlocks_the_level_after_one_with_a_star()
    {
        PlayerPrefs.SetInt("Spiel_1_Level_1_Stern_1", 1);
        var freischalten = Add<Freischalten>();
        var fired = new List<int>();
        freischalten.Freischalt_1_2.AddListener(() => fired.Add(2));
        freischalten.Freischalt_1_3.AddListener(() => fired.Add(3));
        Engine.Frame();
        // A star on level 1 unlocks level 2 only.
        Assert.Equal(new[] { 2 }, fired);
    }

    [Fact]
    public void Spiel_UI_shows_each_earned_star_and_stores_the_total()
    {
        PlayerPrefs.SetInt("Spiel_1_Level_1_Stern_1", 1);
        PlayerPrefs.SetInt("Spiel_2_Level_2_Stern_3", 1);
        var ui = Add<Spiel_UI>();
        GameObject[] Sterne(int levels)
        {
            var stars = new List<GameObject>();
            for (int i = 0; i < levels * 3; i++) stars.Add(Obj("Level_" + (i / 3 + 1), false));
            return stars.ToArray();
        }
        ui.Spiel_1 = Sterne(1);
        ui.Spiel_2 = Sterne(2);
        ui.Spiel_3 = Sterne(0);
        Engine.Frame();
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(ui.Spiel_1, s => s.activeSelf));
        // There are three star objects per level, so star 3 of Spiel_2 level 2 is at index
        // (2-1)*3+(3-1) = 5.
        Assert.Equal(new[] { false, false, false, false, false, true }, System.Array.ConvertAll(ui.Spiel_2, s => s.activeSelf));
        Assert.Equal(2, PlayerPrefs.GetInt("Sterne"));
    }

    [Fact]
    public void Progress_shows_what_is_stored()
    {
        PlayerPrefs.SetInt("Ertrag", 12);
        PlayerPrefs.SetInt("Spiel_2", 2);
        PlayerPrefs.SetInt("Sterne", 5);
        PlayerPrefs.SetInt("Laufband_4", 2);
        PlayerPrefs.SetInt("Jacuzzi", 2);
        PlayerPrefs.SetInt("Skin_3", 2);
        var progress = Wire(Add<Progress>());
        Engine.Frame();
        Assert.Equal(new[] { "12 $", "2/3", "5/42", "1/11", "1/6", "2/5", "16 %" },
            new[] { progress.Income, progress.Minigames, progress.Stars, progress.Gym, progress.Furniture, progress.Skins, progress.Energy_text }
                .Select(t => t.text));
    }

    [Fact]
    public void Skins_step_within_one_to_five_and_the_shop_tells_locked_ones()
    {
        var skin = Add<Skin>();
        var fired = new List<int>();
        for (int i = 1; i <= 5; i++)
        {
            // A for loop has one shared variable, so each lambda needs its own copy; without it,
            // every listener would add 6.
            int zahl = i;
            ((UnityEvent)typeof(Skin).GetField("Skin_" + i).GetValue(skin)).AddListener(() => fired.Add(zahl));
        }
        Engine.Frame();
        for (int i = 0; i < 5; i++) skin.Klick();
        for (int i = 0; i < 5; i++) skin.Minus();
        // Starting from skin 1, five Klick calls give 2 to 5 and stop at 5, and five Minus calls
        // step back and stop at 1.
        Assert.Equal(new[] { 2, 3, 4, 5, 5, 4, 3, 2, 1, 1 }, fired);

        var shop = Add<Skin_Shop>();
        var told = new List<string>();
        shop.Locked.AddListener(() => told.Add("Locked"));
        shop.Unlock.AddListener(() => told.Add("Unlock"));
        shop.Locked_pruefen();
        PlayerPrefs.SetInt("Zahl", 4);
        shop.Locked_pruefen();
        PlayerPrefs.SetInt("Skin_4", 2);
        shop.Locked_pruefen();
        // With nothing stored the skin is unlocked; Zahl 4 with no Skin_4 stored is locked; Skin_4
        // stored as 2 unlocks it again.
        Assert.Equal(new[] { "Unlock", "Locked", "Unlock" }, told);
    }

    [Fact]
    public void Patrol_walks_from_point_to_point_and_round_again()
    {
        var patrol = Add<Patrol>("NPC");
        patrol.moveSpeed = 1;
        patrol.patrolPoints = new[] { new Vector3(0, 0, 0), new Vector3(2, 0, 0), new Vector3(2, 0, 2) }
            .Select(p => { var point = Obj("Point"); point.transform.position = p; return point.transform; }).ToArray();
        patrol.transform.position = new Vector3(5, 5, 5);
        Engine.Run(1);
        Assert.Equal(1, patrol.transform.position.x, 2);
        // After one second at speed 1 the NPC is at x 1 on the leg from the first point to the
        // second, so the walk starts at the first point, not at (5, 5, 5). A quaternion y of 0.707
        // is a quarter turn about the vertical axis.
        Assert.Equal(0.707f, patrol.transform.rotation.y, 2);
        Engine.Run(2);
        Assert.Equal(1, patrol.transform.position.z, 2);
        Assert.Equal(0, patrol.transform.rotation.y, 2);
        Engine.Run(4);
        // The legs are 2, 2 and 2.83 back to the start, 6.83 in all, so at 7 seconds the NPC is
        // about 0.17 into the first leg again.
        Assert.Equal(0.17f, patrol.transform.position.x, 1);
        Assert.Equal(0, patrol.transform.position.z, 2);
    }

    [Fact]
    public void Car_drives_while_w_is_held_and_stops_without_fuel()
    {
        var car = Add<CarMove>();
        Input.Press("w");
        Engine.Run(1);
        float x = car.transform.position.x;
        Assert.True(x < -0.5f);
        Assert.True(car.fuel < 2);
        Input.Release("w");
        Engine.Run(3);
        x = car.transform.position.x;
        Engine.Run(1);
        // Once w is released, the car has stopped within three seconds and does not move in the
        // next second.
        Assert.Equal(x, car.transform.position.x, 0.001);

        car.fuel = 0;
        Input.Press("w");
        Engine.Run(1);
        // With no fuel, holding w moves nothing.
        Assert.Equal(x, car.transform.position.x, 0.001);
    }
}
