/*
 * When enabled, raises stored "levelnormal" to NORMAL_LS.LevelSelected plus one; a higher stored
 * value is kept.
 */
using UnityEngine;

public class LevelUnlock1 : MonoBehaviour {

     

    void OnEnable()
    {
        
        if (PlayerPrefs.GetInt("levelnormal") < NORMAL_LS.LevelSelected+1)
        {

            PlayerPrefs.SetInt("levelnormal", NORMAL_LS.LevelSelected+1);
        }
    }
    void OnDisable()
    {
    }
}
