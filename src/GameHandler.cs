/*
 * Drives the gameplay scene's UI: a slowed-down intro instruction, the pause, resume, retry, home
 * and next-level buttons, and three steering-mode buttons that form a cycle. Each scene-changing
 * button sets timeScale back to 1 first, because WaitForSeconds in the loading coroutines counts
 * scaled time. The visible steering button sets RCC_Settings to its mode and shows the button for
 * the next mode, in the order steering, tlte, acceration.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameHandler : MonoBehaviour {

	public GameObject PauseMenuPanel;
	public GameObject LoadingPenel;
	public GameObject steering,tlte,acceration;
	Transform SportsCars;
	public GameObject instruction;
	void Start () {

		steering.SetActive (true);
		StartCoroutine (startFirstText ());
	}
	IEnumerator startFirstText () 
	{
		Time.timeScale = 0.2f;
		instruction.SetActive (true);
		// Waits the instruction clip's length minus 2.3 s in scaled time; at a scale of 0.2, a 5 s
		// clip gives 2.7 scaled seconds, about 13.5 real seconds.
		yield return new WaitForSeconds (instruction.GetComponent<AudioSource> ().clip.length - 2.3f);
		Time.timeScale = 1f;
		instruction.SetActive (false);

	}
	public void PauseBtn () 
	{
		Time.timeScale = 0.00001f;
		PauseMenuPanel.SetActive (true);

	}
	public void OnResumeBtn () 
	{
		Time.timeScale = 1f;
		PauseMenuPanel.SetActive (false);
	}
	public void OnRetry () 
	{
		Time.timeScale = 1f;
		StartCoroutine (Loading ("GamePlay"));
	}
	public void OnHome () 
	{
		Time.timeScale = 1f;
		StartCoroutine (Loading ("Garage"));
		MainMenuButtonHandler.LevelSelectionPanel = false;
	}
	public void OnQuit() 
	{
		Application.Quit ();
	}
	public void NextLevel () 
	{
		Time.timeScale = 1f;
		StartCoroutine (Home ());
		// The static flag tells MainMenuButtonHandler in Garage to start at the level-selection
		// camera position.
		MainMenuButtonHandler.LevelSelectionPanel = true;
	}
	IEnumerator Home() {
		LoadingPenel.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		SceneManager.LoadScene ("Garage");
	}
	IEnumerator Loading (string text) 
	{
		LoadingPenel.SetActive (true);
		yield return new WaitForSeconds (1f);

		SceneManager.LoadScene (text);
		LoadingPenel.SetActive (false);

	}
	public void Onsteeting () 
	{

		RCC_Settings.instance.useAccelerometerForSteering = true;
		RCC_Settings.instance.useSteeringWheelForSteering = false;

		steering.SetActive (false);
		tlte.SetActive (true);
		acceration.SetActive (false);
	}
	public void Ontlte () 
	{
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = false;

		steering.SetActive (false);
		tlte.SetActive (false);
		acceration.SetActive (true);
	}
	public void Onacceration () 
	{
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = true;

		steering.SetActive (true);
		tlte.SetActive (false);
		acceration.SetActive (false);
	}
}
