using UnityEngine;

public class Dialog_Trigger : MonoBehaviour
{
    public UnityEngine.Events.UnityEvent Dialog_jetzt;
    public UnityEngine.Events.UnityEvent Dialog_Exit;
    public GameObject Referenz;
    private bool steht_noch;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// steht_noch makes Dialog_jetzt fire once per stay. Exit rearms it.
    /// </summary>
    private void OnTriggerStay()
    {
        if(!steht_noch)
        {
            Dialog_jetzt.Invoke();
            steht_noch = true;
        }
        
    }
    private void OnTriggerExit()
    {
        Dialog_Exit.Invoke();
        steht_noch = false;
    }
    private void OnTriggerEnter()
    {
        // Enter comes before the first Stay, so the dialog always restarts at Tab 0 when the area
        // is re-entered.
        Referenz.GetComponent<Dialog>().Tab = 0;
    }
}
