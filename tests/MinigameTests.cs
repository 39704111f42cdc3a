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
        Assert.Equal(1, PlayerPrefs.GetInt("Spiel_3_Level_2_Stern_1"));

        var freischalten = Add<Freischalten>();
        int fired = 0;
        freischalten.Freischalt_3_3.AddListener(() => fired++);
        freischalten.Freischalt_3_2.AddListener(() => fired += 10);
        Engine.Frame();
        Assert.Equal(1, fired);
    }
}
