/*
 * When enabled, raises stored "levelhard" to the hard choice plus one: choice 4 with stored 3
 * writes 5.
 */
using UnityEngine;

public class LevelUnlock2 : MonoBehaviour {

     

  

    void OnEnable()
    {  
        if (PlayerPrefs.GetInt("levelhard") < HARD_LS.LevelSelected+1)
        {

            PlayerPrefs.SetInt("levelhard", HARD_LS.LevelSelected+1);
        }
    }
    void OnDisable()
    {
    }
}
