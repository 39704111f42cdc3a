/*
 * Turns a lane image red for one second when that lane was pressed and an object with the lane's
 * tag is in the trigger. The Klick methods set a lane flag, and OnTriggerStay clears it on the
 * first matching overlap, so each press gives at most one flash. beruert marks any overlap during
 * the last physics step and is only logged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Trigger2 : MonoBehaviour
{
    private bool beruert;

    private bool Links;
    private bool Mitte;
    private bool Rechts;
    public Image LinksI;
    public Image MitteI;
    public Image RechtsI;

    // Start is called before the first frame update
    private void Start()
    {
        
    }

    private void FixedUpdate()
    {
        beruert = false;
    }
    private void OnTriggerStay(Collider collision2)
    {
        beruert = true;
        // A flag set while nothing matches stays set until a matching object arrives.
        if (collision2.gameObject.tag == "Links" && Links)
        {
            StartCoroutine(Colorchange(LinksI));
            Links = false;
        }
        if (collision2.gameObject.tag == "Mitte" && Mitte)
        {
            StartCoroutine(Colorchange(MitteI));
            Mitte = false;
        }
        if (collision2.gameObject.tag == "Rechts" && Rechts)
        {
            StartCoroutine(Colorchange(RechtsI));
            Rechts = false;
        }
    }

    IEnumerator Colorchange(Image Farbetest)
    {
        Farbetest.color = Color.red;
        yield return new WaitForSeconds(1);
        Farbetest.color = Color.white;
    }
    public void KlickLinks2()
    {
        Links = true;
        Debug.Log(beruert);
    }
    public void KlickRechts2()
    {
        Rechts = true;
    }
    public void KlickMitte2()
    {
        Mitte = true;
    }
}
