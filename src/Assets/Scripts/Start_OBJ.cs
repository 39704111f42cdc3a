/*
 * Fires Start_Event once when the component starts, so methods wired to it in the editor run at
 * scene load.
 */
using UnityEngine;
using UnityEngine.Events;

public class Start_OBJ : MonoBehaviour
{
    public UnityEvent Start_Event;

    void Start()
    {
        Start_Event.Invoke();
    }

    void Update()
    {

    }
}
