/*
 * Moves this object along x from the w and s keys: Update turns key presses and releases into the
 * right and left flags, FixedUpdate adds or subtracts power on xspeed while spending the same
 * amount of fuel, and Update damps xspeed and moves by it.
 */
using UnityEngine;

public class CarMove : MonoBehaviour
{

    private float power = 0.001f;
    private float friction = 0.95f;
    public float fuel = 2f;

    private float xspeed;

    private bool right;
    private bool left;

    void FixedUpdate()
    {
        if(right)
        {
            xspeed += power;
            fuel -= power;

        }
        if(left)
        {
            xspeed -= power;
            fuel -= power;

        }

        
    }
    private void Update()
    {
        if(Input.GetKeyDown("w"))
        {
            right = true;
        }
        if (Input.GetKeyUp("w"))
        {
            right = false;
        }
        if (Input.GetKeyDown("s"))
        {
            left = true;
        }
        if (Input.GetKeyUp("s"))
        {
            left = false;
        }
        if(fuel<0)
        {
            xspeed = 0;
        }
        xspeed *= friction;
        // Holding w makes xspeed positive, so the object moves toward negative x. Once fuel is
        // below 0, xspeed is zeroed every frame and the object stops.
        transform.Translate(Vector3.right * -xspeed);
    }
}
