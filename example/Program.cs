// The start: does Unity's part for the minigame 3 scene with the engine stand-in, one frame every 20 ms.
// Type l or r (several in a line, then Enter) to step with the left or right foot while that button is shown.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Creates an object that the engine registers at once, and hangs it under parent without
    /// keeping its world position; a null parent leaves it at the root, and an inactive object gets
    /// no messages.
    /// </summary>
    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        var obj = new GameObject(name);
        obj.transform.SetParent(parent?.transform, false);
        obj.SetActive(active);
        return obj;
    }

    /// <summary>
    /// Each UI component gets its own active child object of parent, and the component, not its
    /// object, is returned.
    /// </summary>
    static T Ui<T>(string name, GameObject parent) where T : Component, new() => Child(name, parent).AddComponent<T>();

    static void Main()
    {
        // The level button in the menu, pressed before the scene loads.
        var level = new GameObject("Level_1").AddComponent<Level_Auswahl>();
        level.Level = "Level_1";
        level.Timer = 15;
        level.OneStarScore = 20;
        level.TwoStarScore = 40;
        level.ThreeStarScore = 60;
        level.Auswaehlen();
        // LoadScene drops every object not passed to DontDestroyOnLoad, this level object
        // included, so the settings reach the scene only through PlayerPrefs, and the scene's
        // objects are built after the load.
        SceneManager.LoadScene("Spiel_3");

        // The Spiel_3 scene, wired as in its inspector.
        var spiel = Child("Spiel", null, false);
        var manager = spiel.AddComponent<Spiel_3_Manager>();
        manager.Spiel = spiel;
        manager.Image_x2 = Ui<Image>("Image_x2", spiel);
        manager.Image_x3 = Ui<Image>("Image_x3", spiel);
        manager.Combo_Text_x2 = Ui<Text>("Combo_Text_x2", spiel);
        manager.Combo_Text_x3 = Ui<Text>("Combo_Text_x3", spiel);
        manager.Time_Text = Ui<Text>("Time_Text", spiel);
        manager.Score_Text = Ui<Text>("Score_Text", spiel);
        manager.Geschwindigkeit_Text = Ui<Slider>("Geschwindigkeit", spiel);
        manager.Links_Button = Child("Links_Button", spiel);
        manager.Rechts_Button = Child("Rechts_Button", spiel);
        manager.Ein_Stern = Ui<Text>("Ein_Stern", spiel);
        manager.Zwei_Stern = Ui<Text>("Zwei_Stern", spiel);
        manager.Drei_Stern = Ui<Text>("Drei_Stern", spiel);
        var ende = Child("Ende", null, false);
        manager.Ende = ende;
        manager.EndeText = Ui<Text>("EndeText", ende);
        manager.EndeText_3Sterne = Ui<Text>("EndeText_3Sterne", ende);
        manager.StarOne = Child("StarOne", ende, false);
        manager.StarTwo = Child("StarTwo", ende, false);
        manager.StarThree = Child("StarThree", ende, false);

        var countdown = new GameObject("Countdown").AddComponent<Countdown>();
        countdown.Drei = Child("Drei", null, false);
        countdown.Zwei = Child("Zwei", null, false);
        countdown.Eins = Child("Eins", null, false);
        countdown.Go = Child("Go", null, false);
        // Spiel is switched on first and Start_Void is called after; until then the engine skips
        // the manager.
        countdown.Start_Jetzt.AddListener(() =>
        {
            spiel.SetActive(true);
            manager.Start_Void();
        });
        new GameObject("Start").AddComponent<Start_OBJ>().Start_Event.AddListener(countdown.Los_gehts);

        var taps = new ConcurrentQueue<char>();
        // Console.ReadLine blocks, so input is read on a background thread that doesn't keep the
        // process alive. Each character is queued alone, so typing llr gives three taps.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                foreach (char tap in line) taps.Enqueue(tap);
        }) { IsBackground = true }.Start();

        var shown = new HashSet<GameObject>();
        var clock = Stopwatch.StartNew();
        for (int frame = 1; !ende.activeSelf; frame++)
        {
            // Taps are applied before the frame runs. Any other character is dropped, and so is a
            // tap made while the game or that button is hidden.
            while (taps.TryDequeue(out char tap))
            {
                if (tap == 'l' && spiel.activeSelf && manager.Links_Button.activeSelf) manager.Links_laufen();
                if (tap == 'r' && spiel.activeSelf && manager.Rechts_Button.activeSelf) manager.Rechts_laufen();
            }
            Engine.Frame();
            // HashSet.Add returns false for an object already seen, so each countdown step prints
            // once, in the first frame it is found active.
            foreach (var number in new[] { countdown.Drei, countdown.Zwei, countdown.Eins, countdown.Go })
                if (number.activeSelf && shown.Add(number)) Console.WriteLine(number.name);
            // At 20 ms a frame, every 50th frame prints the time and score once a second, on one
            // line.
            if (spiel.activeSelf && frame % 50 == 0)
                Console.WriteLine(manager.Time_Text.text.Replace('\n', ' ') + "   " + manager.Score_Text.text.Replace('\n', ' '));
            // Sleeps until frame × 20 ms after the start, so frame 10 ends at 200 ms. A late frame
            // gets no sleep, and the frames after it run back to back until the loop catches up.
            Thread.Sleep((int)Math.Max(0, frame * 20 - clock.ElapsedMilliseconds));
        }

        Console.WriteLine("Score: " + manager.EndeText.text + " (three stars at " + manager.EndeText_3Sterne.text + ")");
        Console.WriteLine("Stars: " + new[] { manager.StarOne, manager.StarTwo, manager.StarThree }.Count(star => star.activeSelf));
        // A key that was never set prints 0, which is GetInt's default.
        for (int star = 1; star <= 3; star++)
            Console.WriteLine("Spiel_3_Level_1_Stern_" + star + " = " + PlayerPrefs.GetInt("Spiel_3_Level_1_Stern_" + star));
    }
}
