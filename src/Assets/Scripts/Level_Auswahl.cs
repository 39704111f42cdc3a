/*
 * Copies one level's inspector settings into PlayerPrefs under fixed key names when Auswaehlen is
 * called, so that a scene loaded afterwards can read them back. Nothing here reads them.
 */
using UnityEngine;

public class Level_Auswahl : MonoBehaviour
{
    public string Level;
    public int OneStarScore;
    public int TwoStarScore;
    public int ThreeStarScore;
    public int Timer;
    public float Spawn_Geschwindigkeit;
    public int Obj_Speed;
    public int Spawnwellen;

    public void Auswaehlen()
    {
        PlayerPrefs.SetString("Level", Level);
        PlayerPrefs.SetInt("OneStarScore", OneStarScore);
        PlayerPrefs.SetInt("TwoStarScore", TwoStarScore);
        PlayerPrefs.SetInt("ThreeStarScore", ThreeStarScore);
        PlayerPrefs.SetInt("Timer", Timer);
        PlayerPrefs.SetFloat("Spawn_Geschwindigkeit", Spawn_Geschwindigkeit);
        PlayerPrefs.SetInt("Obj_Speed", Obj_Speed);
        PlayerPrefs.SetInt("Spawnwellen", Spawnwellen);
    }
}
