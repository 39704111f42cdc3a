/*
 * Destroys its object on the 100th FixedUpdate, about 2 seconds at the default fixed step.
 */
using UnityEngine;

public class Zerstören : MonoBehaviour
{
    private int x;
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        x++;
        if (x >= 100)
        {
            Destroy(this.gameObject);
        }
    }
}
