/*
 * Moves this object toward the LinkesZiel-tagged object when Die_Richtung is Links, and toward the
 * RechtesZiel one otherwise; both are looked up once in Start.
 */
using UnityEngine;

public class Nach_Links : MonoBehaviour
{
    public GameObject Ziel_Links;
    public GameObject Ziel_Rechts;
    private float moveSpeed2;
    public string Die_Richtung;
    public float moveSpeed = 1f;


    private void Start()
    {
        
        Ziel_Links = GameObject.FindGameObjectWithTag("LinkesZiel");
        Ziel_Rechts = GameObject.FindGameObjectWithTag("RechtesZiel");
    }
    private void LateUpdate()
    {
        if (Die_Richtung == "Links")
        {
            Bewegen(Ziel_Links);
        }
        else
        {
            Bewegen(Ziel_Rechts);
        }
    }
    public void Bewegen(GameObject Richtung)
    {
        // Speed scales with screen width: moveSpeed 1 on a 2000-pixel-wide screen gives 2 units
        // per second.
        moveSpeed2 = moveSpeed * Screen.width/1000f;
        transform.position = Vector3.MoveTowards(transform.position, Richtung.transform.position, moveSpeed2 * Time.deltaTime);
    }
    
}
