/*
 * Shows a level entry as unlocked once the saved ClearedWorlds count reaches Level - 1, and shows
 * Hakchen once the count reaches Level.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelScript : MonoBehaviour
{
    public int Level;
    public int LevelAvailble;
    public GameObject Levelname;
    public GameObject LevelnameUnknown;
    public GameObject LevelBild;
    public GameObject LevelBildBW;
    public GameObject Hakchen;

    public void Start()
    {
        CheckLevelavailability();
    }

    public virtual void CheckLevelavailability()
    {
        // Without the key nothing changes, so the objects keep their scene-set active states.
        if (PlayerPrefs.HasKey("ClearedWorlds"))
        {
            int Clearedworldsvariable = PlayerPrefs.GetInt("ClearedWorlds");
            Debug.Log("LEVELCLEARED:" + Clearedworldsvariable);
            // Example: for Level 3, two cleared worlds reveal the name and picture, and three also
            // show Hakchen.
            if (Clearedworldsvariable >= Level - 1)
            {
                Levelname.active = true;
                LevelBild.active = true;
                LevelnameUnknown.active = false;
                LevelBildBW.active = false;
            }
            if (Clearedworldsvariable >= Level)
                Hakchen.active = true;
        }
    }

    public void Main()
    {
    }
}
