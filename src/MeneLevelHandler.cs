/*
 * Level buttons call Levels, which stores the chosen number in PlayerPrefs for LevelHandler.Start
 * to read, shows the loading object and loads GamePlay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MeneLevelHandler : MonoBehaviour {
	public GameObject loading;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Levels(int level) 
	{
		PlayerPrefs.SetInt ("SelectedLevel", level);
		StartCoroutine (Loading());
		SceneManager.LoadScene ("GamePlay");

	}
	IEnumerator Loading() 
	{
		loading.SetActive (true);
		yield return new WaitForSeconds (5);

	}
}
