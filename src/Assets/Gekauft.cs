using UnityEngine;

public class Gekauft : MonoBehaviour
{

    public GameObject Spiel_2_OBJ;
    public GameObject Spiel_3_OBJ;

    // Use this for initialization
    void Start()
    {
        // Only a stored 2 hides the object. A missing key reads 0 and leaves it shown.
        if (PlayerPrefs.GetInt("Spiel_2") == 2)
        {
            Spiel_2_OBJ.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Spiel_3") == 2)
        {
            Spiel_3_OBJ.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
     
    }
}
