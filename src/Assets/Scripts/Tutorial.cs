/*
 * Runs a tutorial whose step is stored in PlayerPrefs "Tutorial"; Auswahl picks the dialog for
 * that step. Each dialog has three lines, and Tab counts taps: tap 0 opens the panel and types the
 * first line, taps 1 and 2 move to the next line, and tap 3 closes the panel, stores the next step
 * and hides some map objects. AnimateText types a line letter by letter and then shows Weiter.
 * Tab_now hides Weiter, raises Tab and calls Auswahl again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
    public GameObject Button_Dialog;
    public GameObject Weiter;
    public GameObject Dialog_Objekt;
    /// <summary>
    /// Copy of the stored step, read again on every Auswahl call.
    /// </summary>
    private int Tutorial_Nummer;
    /// <summary>
    /// Lines of the active dialog, rebuilt each time a Dialog method runs.
    /// </summary>
    private string[] goatText;
    public GameObject Map_1;
    public GameObject Map_2;
    public GameObject Map_3;
    public GameObject Map_4;
    public GameObject Map_5;
    public Text goatTalkingText;
    /// <summary>
    /// Taps within the current dialog; Dialog_Ende sets it back to 0 so the next step starts at its
    /// first line.
    /// </summary>
    public int Tab;
    /// <summary>
    /// Index into goatText of the line being typed.
    /// </summary>
    private int currentlyDisplayingText;

    void Start()
    {
        Auswahl();
    }

    void Auswahl()
    {
        // An unset key reads as 0, which falls through to the final else and starts Dialog_1.
        Tutorial_Nummer = PlayerPrefs.GetInt("Tutorial");
        if(Tutorial_Nummer == 2)
        {
            Dialog_2();
        }
        else if (Tutorial_Nummer == 3)
        {
            Dialog_3();
        }
        else if (Tutorial_Nummer == 4)
        {
            Dialog_4();
        }
        else if (Tutorial_Nummer == 5)
        {
            Dialog_5();
        }
        else if (Tutorial_Nummer == 6)
        {
            Dialog_6();
        }
        else if (Tutorial_Nummer == 7)
        {

        }
        else 
        {
            // Reached for 0 and any value outside 2 to 7; step 7 hits the empty branch above, so a
            // finished tutorial shows nothing.
            Dialog_1();
        }
    }

    void Update()
    {
        
    }

    public void Tab_now()
    {
        // Raised before Auswahl runs, so the same dialog is rebuilt and acts on the new tap count.
        Tab = Tab + 1;
        Weiter.SetActive(false);
        Auswahl();
    }

    /// <summary>
    /// Stops any typing and hides the panel, the tap button and Weiter; resetting Tab makes the
    /// next step begin at case 0.
    /// </summary>
    public void Dialog_Ende()
    {
        StopAllCoroutines();
        Tab = 0;
        Dialog_Objekt.SetActive(false);
        Button_Dialog.SetActive(false);
        Weiter.SetActive(false);
    }

    public void Dialog_1()
    {
        goatText = new string[] { "Hi, this is the Tutorial.", "You are looking at the map, from here you can go to all areas.", "Now klick on the Town to start with some Minigames !" };
        switch (Tab)
        {
            case 0:
                Button_Dialog.SetActive(true);
                Dialog_Objekt.SetActive(true);
                goatTalkingText.text = string.Empty;
                currentlyDisplayingText = 0;
                StartCoroutine(AnimateText());
                break;
            case 1:
                SkipToNextText();
                break;
            case 2:
                SkipToNextText();
                break;
            // Dialog_Ende resets Tab first, then the step becomes 2, so the next Start or Auswahl
            // call shows Dialog_2.
            case 3:
                Dialog_Ende();
                PlayerPrefs.SetInt("Tutorial", 2);
                // Map_5 stays active at this step; each step's end hides a different set of Map_1
                // to Map_5.
                Map_1.SetActive(false);
                Map_2.SetActive(false);
                Map_3.SetActive(false);
                Map_4.SetActive(false);
                break;
        }
    }

    public void Dialog_2()
    {
        goatText = new string[] { "Here you can walk around with the stick on the bottom right side.", "Minigames can earn you stars if you are good enough.", "Now walk over to the left plattform to start your first game !" };
        switch (Tab)
        {
            case 0:
                Button_Dialog.SetActive(true);
                Dialog_Objekt.SetActive(true);
                goatTalkingText.text = string.Empty;
                currentlyDisplayingText = 0;
                StartCoroutine(AnimateText());
                break;
            case 1:
                SkipToNextText();
                break;
            case 2:
                SkipToNextText();
                break;
            case 3:
                Dialog_Ende();
                // Moves to step 3; Map_4 and Map_5 stay as they are.
                PlayerPrefs.SetInt("Tutorial", 3);
                Map_1.SetActive(false);
                Map_2.SetActive(false);
                Map_3.SetActive(false);
                break;
        }
    }

    public void Dialog_3()
    {
        goatText = new string[] { "In this game you have your own gym too.", "You dont train there, but you earn money with it.", "Lets klick on the gym in the middle to invest some money !" };
        switch (Tab)
        {
            case 0:
                Button_Dialog.SetActive(true);
                Dialog_Objekt.SetActive(true);
                goatTalkingText.text = string.Empty;
                currentlyDisplayingText = 0;
                StartCoroutine(AnimateText());
                break;
            case 1:
                SkipToNextText();
                break;
            case 2:
                SkipToNextText();
                break;
            case 3:
                Dialog_Ende();
                // Moves to step 4 and hides Map_5 instead of Map_4.
                PlayerPrefs.SetInt("Tutorial", 4);
                Map_1.SetActive(false);
                Map_2.SetActive(false);
                Map_3.SetActive(false);
                Map_5.SetActive(false);
                break;
        }
    }

    public void Dialog_4()
    {
        goatText = new string[] { "Walk over to the manager and buy some dumbbells.", "They will give you income because people will train with them.", "After this, go back to here and step on the red plattform to exit !" };
        switch (Tab)
        {
            case 0:
                Button_Dialog.SetActive(true);
                Dialog_Objekt.SetActive(true);
                goatTalkingText.text = string.Empty;
                currentlyDisplayingText = 0;
                StartCoroutine(AnimateText());
                break;
            case 1:
                SkipToNextText();
                break;
            case 2:
                SkipToNextText();
                break;
            case 3:
                Dialog_Ende();
                // Moves to step 5 without changing any map objects.
                PlayerPrefs.SetInt("Tutorial", 5);
                break;
        }
    }

    public void Dialog_5()
    {
        goatText = new string[] { "Lets go to your home.", "At your home you can chill and buy some cool stuff for your apartment.", "Klick on your home to go there !" };
        switch (Tab)
        {
            case 0:
                Button_Dialog.SetActive(true);
                Dialog_Objekt.SetActive(true);
                goatTalkingText.text = string.Empty;
                currentlyDisplayingText = 0;
                StartCoroutine(AnimateText());
                break;
            case 1:
                SkipToNextText();
                break;
            case 2:
                SkipToNextText();
                break;
            case 3:
                Dialog_Ende();
                // Moves to step 6; Map_3 is the only map object left untouched.
                PlayerPrefs.SetInt("Tutorial", 6);
                Map_1.SetActive(false);
                Map_2.SetActive(false);
                Map_4.SetActive(false);
                Map_5.SetActive(false);
                break;
        }
    }

    public void Dialog_6()
    {
        goatText = new string[] { "This is your home.", "Just go upstairs and buy some stuff.", "This place needs some furniture !" };
        switch (Tab)
        {
            case 0:
                Button_Dialog.SetActive(true);
                Dialog_Objekt.SetActive(true);
                goatTalkingText.text = string.Empty;
                currentlyDisplayingText = 0;
                StartCoroutine(AnimateText());
                break;
            case 1:
                SkipToNextText();
                break;
            case 2:
                SkipToNextText();
                break;
            case 3:
                Dialog_Ende();
                // Step 7 ends the tutorial: Auswahl takes no action for it afterwards.
                PlayerPrefs.SetInt("Tutorial", 7);
                break;
        }
    }


    /// <summary>
    /// Stops the current typing and starts the next line; taps 1 and 2 move the index to 1 and 2 of
    /// the three lines.
    /// </summary>
    public void SkipToNextText()
    {
        StopAllCoroutines();

        currentlyDisplayingText++;
        
        if (currentlyDisplayingText > goatText.Length)
        {
            Dialog_Ende();
        }

        StartCoroutine(AnimateText());
    }

    IEnumerator AnimateText()
    {
        // Runs Length + 1 times so the prefix grows from empty to the full line, e.g. a
        // 25-character line shows 26 prefixes over about 0.78 s.
        for (int i = 0; i < (goatText[currentlyDisplayingText].Length + 1); i++)
        {

            goatTalkingText.text = goatText[currentlyDisplayingText].Substring(0, i);

            yield return new WaitForSeconds(0.03f);
        }
        // Reached only when the whole line is typed; a skip stops this coroutine, so Weiter stays
        // hidden until the next line finishes.
        Weiter.SetActive(true);
    }

}
