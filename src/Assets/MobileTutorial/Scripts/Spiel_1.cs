/*
 * Drives one round of the lane game. Los_gehts runs a countdown, turns on Spiel and starts
 * Spawnen. Spawnen creates spawnWellen objects, one every spawnGeschwindigkeit seconds, and
 * invokes Ende after the last one. The spawn settings come from PlayerPrefs in Start. Each spawned
 * object has its Nach_Links direction and speed set, so every prefab used here needs that
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Spiel_1 : MonoBehaviour
{
    public GameObject Links;
    public GameObject Rechts;
    public GameObject Mitte;
    public GameObject Item_Minuspunkte;
    public GameObject Item_Schild;
    public GameObject Item_Slow;
    public GameObject Linker_Spawn;
    public GameObject Rechter_Spawn;
    public GameObject PrefabSpiel;
    public GameObject Spiel;
    public GameObject Menue;
    public GameObject Eins;
    public GameObject Zwei;
    public GameObject Drei;
    public GameObject Go;
    
    /// <summary>
    /// This holds the settings for the next spawn. Only one instance is used, and its fields are
    /// overwritten on every wave.
    /// </summary>
    public class Spawn {
        public int spawnWellen {get;set;}
        public float spawnGeschwindigkeit {get;set;}
        public int spawnObjektSpeed {get;set;}
        public GameObject spawnArt {get;set;}
        public GameObject spawnOrt {get;set;}
        public string spawnRichtung {get;set;}
    }
    private Spawn Spawn_jetzt = new Spawn();
    private GameObject Image;
    private float x;
    /// <summary>
    /// item_zahl counts lane objects since the last item slot, and item_zahl2 picks which item
    /// comes next.
    /// </summary>
    private int item_zahl;
    private int item_zahl2;
    public UnityEngine.Events.UnityEvent Ende;
    private void Start()
    {
        Spawn_jetzt.spawnGeschwindigkeit = PlayerPrefs.GetFloat("Spawn_Geschwindigkeit");
        Spawn_jetzt.spawnObjektSpeed = PlayerPrefs.GetInt("Obj_Speed");
        Spawn_jetzt.spawnWellen = PlayerPrefs.GetInt("Spawnwellen");
    }

    IEnumerator Spawnen()
    {
        for (int i = 1; i <= Spawn_jetzt.spawnWellen; i++)
        {
            // After six lane objects, the next wave is an item slot. As item_zahl2 steps through
            // 1, 2 and 3, waves 7, 14 and 21 get Item_Minuspunkte, Item_Schild and Item_Slow.
            if(item_zahl>=6)
            {
                item_zahl = 0;
                item_zahl2 = item_zahl2 + 1;
                switch (item_zahl2)
                {
                    case 1:
                        Spawn_jetzt.spawnArt = Item_Minuspunkte;
                        break;
                    case 2:
                        Spawn_jetzt.spawnArt = Item_Schild;
                        break;
                    case 3:
                        Spawn_jetzt.spawnArt = Item_Slow;
                        break;
                    case 4:
                        item_zahl2 = 0;
                        break;
                }
            }
            else
            {
                item_zahl++;
                // With int bounds, Random.Range leaves out the upper bound, so art is 0, 1 or 2
                // with equal chance.
                int art = Random.Range(0,3);
                switch (art)
                {
                    case 0:
                        Spawn_jetzt.spawnArt = Links;
                        break;
                    case 1:
                        Spawn_jetzt.spawnArt= Rechts;
                        break;
                    case 2:
                        Spawn_jetzt.spawnArt= Mitte;
                        break;
                }
            }

            // VarRichtung is 0 or 1. Objects from Linker_Spawn head toward Rechts, and objects
            // from Rechter_Spawn head toward Links.
            int VarRichtung = Random.Range(0,2);

            switch(VarRichtung){
            case 0:
                Spawn_jetzt.spawnOrt = Linker_Spawn;
                Spawn_jetzt.spawnRichtung = "Rechts";
                break;
            case 1:
                Spawn_jetzt.spawnOrt = Rechter_Spawn;
                Spawn_jetzt.spawnRichtung= "Links";
                break;
            }
            
            // The object is created at the spawn point's local pose and then parented with
            // worldPositionStays false, so that pose becomes its position inside PrefabSpiel.
            Image = Instantiate(Spawn_jetzt.spawnArt, Spawn_jetzt.spawnOrt.transform.localPosition, Spawn_jetzt.spawnOrt.transform.localRotation);
            Image.transform.SetParent(PrefabSpiel.transform, false);
            Image.GetComponent<Nach_Links>().Die_Richtung = Spawn_jetzt.spawnRichtung;
            // spawnObjektSpeed is an int, so the Obj_Speed setting reaches moveSpeed only in whole
            // units.
            Image.GetComponent<Nach_Links>().moveSpeed = Spawn_jetzt.spawnObjektSpeed;
           

            // WaitForSeconds counts scaled time, so while Der_Trigger's slow item holds timeScale
            // at 0.5, the real gap between spawns doubles.
            yield return new WaitForSeconds(Spawn_jetzt.spawnGeschwindigkeit);
        } 
    
        // Ende fires one spawn interval after the last object is created, whether or not that
        // object has reached the trigger.
        Ende.Invoke();

    }
    
    /// <summary>
    /// Each number shows for one scaled second, so play starts four seconds after Los_gehts at
    /// normal time scale.
    /// </summary>
    IEnumerator Countdown()
    {
        
        Menue.gameObject.SetActive(false);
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

        Spiel.gameObject.SetActive(true);
        StartCoroutine(Spawnen());
    }
    private void Update() 
    {
    }

    public void Los_gehts ()
    {
        StartCoroutine(Countdown());
    }
  
}
