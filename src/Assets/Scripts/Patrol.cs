/*
 * Moves the object through patrolPoints in order at moveSpeed units per second, always facing its
 * current target, and wraps back to the first point after the last.
 */
using UnityEngine;

public class Patrol : MonoBehaviour
{
    public Transform[] patrolPoints;
    public float moveSpeed;

    private int currentPoint;
    
    void Start()
    {
        transform.position = patrolPoints[0].position;
        currentPoint = 0;
    }

    void Update()
    {
        // Vector3 equality allows a tiny tolerance, and MoveTowards lands exactly on the target
        // once it is within one step, so arrival is detected.
        if (transform.position == patrolPoints[currentPoint].position)
        {
            currentPoint++;
        }

        if (currentPoint >= patrolPoints.Length)
        {
            currentPoint = 0;
        }

        transform.position = Vector3.MoveTowards(transform.position, patrolPoints[currentPoint].position, moveSpeed * Time.deltaTime);

        transform.LookAt(patrolPoints[currentPoint].position);

    }
}
