/*
 * Shows four objects in turn, each for one second, then fires Start_Jetzt; Los_gehts starts this
 * sequence as a coroutine on the component.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Events;
public class Countdown : MonoBehaviour {

    public GameObject Drei;
    public GameObject Zwei;
    public GameObject Eins;
    public GameObject Go;
    public UnityEvent Start_Jetzt;	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// WaitForSeconds uses scaled time, so the whole run takes four seconds at normal time scale;
    /// calling Los_gehts again during a run starts a second, overlapping sequence.
    /// </summary>
    private IEnumerator Countdown2()
    {

        Drei.gameObject.SetActive(true);
        yield return new WaitForSeconds(1);
        Drei.gameObject.SetActive(false);
        Zwei.gameObject.SetActive(true);
        yield return new WaitForSeconds(1);
        Zwei.gameObject.SetActive(false);
        Eins.gameObject.SetActive(true);
        yield return new WaitForSeconds(1);
        Eins.gameObject.SetActive(false);
        Go.gameObject.SetActive(true);
        yield return new WaitForSeconds(1);
        Go.gameObject.SetActive(false);
        Start_Jetzt.Invoke();
    }

    public void Los_gehts()
    {
        StartCoroutine(Countdown2());
    }
}
