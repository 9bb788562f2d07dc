using UnityEngine;
using UnityEngine.UI;

public class LevelUnoclImages : MonoBehaviour {


    int levelsCompleted;
    public GameObject[] lockimages;

	// Use this for initialization
	void Start () {

        levelsCompleted = PlayerPrefs.GetInt("level");

        levelUnlock();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    void levelUnlock()
    {
        for (int i = 2; i <= levelsCompleted; i++)
        {
            lockimages[i - 2].SetActive(false);
        }
    }
	}
