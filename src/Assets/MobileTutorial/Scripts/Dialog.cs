/*
 * Runs a two-sided dialog that types out lines one character at a time. Tab picks the step in
 * Dialog_1, and Tab_now advances it. Step 0 opens the panels and types the first goatText2 line,
 * steps 1 to 7 alternate between goatText and goatText2, and step 8 closes everything. Weiter is
 * hidden while a line types and shown when it finishes, so the next step is offered only after the
 * current line is complete.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Dialog : MonoBehaviour
{
    public GameObject Button_Dialog;
    public GameObject Weiter;
    public GameObject Dialog_Objekt;
    public Text Text_Links;
    public Text Text_Rechts;
    private string[] goatText;
    private string[] goatText2;
    public Text goatTalkingText;
    public Text goatTalkingText2;
    public int Tab;
    /// <summary>
    /// This is the index of the goatText line on screen. Step 0 resets it to 0, and each
    /// SkipToNextText moves it forward by one.
    /// </summary>
    private int currentlyDisplayingText;
    private int currentlyDisplayingText2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

        public void Tab_now()
        {
           // Tab is raised before Dialog_1 runs, so a call with Tab at 0 runs step 1; step 0 runs
           // only when Dialog_1 is called directly.
           Tab = Tab + 1;
        Weiter.SetActive(false);
        Dialog_1();
        }
    
    public void Dialog_Ende()
     {
         // Stopping the coroutines halts any typing in progress so a closed dialog stops writing
         // text; Tab goes back to 0 for the next opening.
         StopAllCoroutines();
         Tab = 0;
         Dialog_Objekt.SetActive(false);
        Button_Dialog.SetActive(false);
        Weiter.SetActive(false);
     }
    
        public void Dialog_1()
        {
           goatText = new string[]{"Hey", "You need to be the champion", "Just go to the left area to start training", "You need to have 7 Stars to get past me !"};
            goatText2 = new string[]{"Whatssuup ?", "I dont think im strong enough...", "How can i get stronger ?", "Okay, then i can pass ?"};
            switch (Tab)
            {
               // - Text Tab 0
                case 0:
                    Button_Dialog.SetActive(true);                    
                    Dialog_Objekt.SetActive(true);
                goatTalkingText.text = string.Empty;
                goatTalkingText2.text = string.Empty;

                currentlyDisplayingText = 0;
                currentlyDisplayingText2 = 0;
                StartCoroutine(AnimateText2());
                break;
                case 1:
                StartCoroutine(AnimateText());
                break;
                case 2:
                    SkipToNextText2();
                    break;
                case 3:
                    SkipToNextText();
                    break;
                case 4:
                    SkipToNextText2();
                    break;
                case 5:
                    SkipToNextText();
                    break;
                case 6:
                    SkipToNextText2();
                    break;
                case 7:
                    SkipToNextText();
                    break;
                case 8:
                   Dialog_Ende();
                    break;
                    default:
                    break;
            }
        }
    
    
    public void SkipToNextText()
    
        
    {
        // The earlier typing loop is stopped first so two loops never write the same Text at once.
        StopAllCoroutines();

        currentlyDisplayingText++;

        if (currentlyDisplayingText > goatText.Length)
        {
           Dialog_Ende();
        }

        StartCoroutine(AnimateText());
    }
    public void SkipToNextText2()


    {
        StopAllCoroutines();

        currentlyDisplayingText2++;

        if (currentlyDisplayingText2 > goatText2.Length)
        {
            Dialog_Ende();
        }
        StartCoroutine(AnimateText2());
    }
    IEnumerator AnimateText()
    {
        // The loop runs to Length + 1 so the last Substring(0, Length) shows the whole line. At
        // 0.03 s per step, a 30-character line takes about 0.93 s.
        for (int i = 0; i < (goatText[currentlyDisplayingText].Length + 1); i++)
        {
            goatTalkingText.text = goatText[currentlyDisplayingText].Substring(0, i);
            yield return new WaitForSeconds(0.03f);
        }
        Weiter.SetActive(true);
    }

    IEnumerator AnimateText2()
    {
        for (int x = 0; x < (goatText2[currentlyDisplayingText2].Length + 1); x++)
        {
            goatTalkingText2.text = goatText2[currentlyDisplayingText2].Substring(0, x);
            yield return new WaitForSeconds(0.03f);
        }
        Weiter.SetActive(true);
    }
}
