/*
 * Sets up the chosen level and runs its countdown. Start reads SelectedLevel from PlayerPrefs and
 * activates one level object and one car, sometimes recolouring that car's material. It also sets
 * Timer to 60 and places DestinationPoint above the DestinationTag object. Update counts Timer
 * down each frame. Under 11 it turns the display red, shows two decimals and plays a warning clip;
 * below 1 it shows the fail panel, destroys the complete panel and nearly freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelHandler : MonoBehaviour {

	AudioSource timerAudioSource;
	public AudioClip[] GamePlaySpeek;


	/// <summary>
	/// Static so CarCollider can push it out of range on completion; it keeps its value across
	/// scene loads until Start sets it again.
	/// </summary>
	public static float Timer = 0;
	/// <summary>
	/// One-shot guards, so the warning clip and the time's-up actions run once even though Update
	/// checks them every frame.
	/// </summary>
	bool IsTimesUp ;
	bool shotTime ;
	public Text timerText ;
	public GameObject levelfailedPanel;
	public GameObject LevelComplete;
	public GameObject stayTimer;
	public Transform DestinationPoint;
	private Transform Destination;
	public static int SelectedLevel;
	public GameObject[] LevelArray;
	Vector3 pos;

	private Transform CarsPostion;
	public GameObject[] Cars;

	public Material[] CarMaterialcolor;

	void Start()
	{

		pos = new Vector3(0, 4, 0);
		timerAudioSource= GetComponent <AudioSource> ();
		SelectedLevel = PlayerPrefs.GetInt("SelectedLevel");

		// Level n shows LevelArray[n-1], but car indices don't follow n: level 3 uses Cars[3] and
		// level 4 uses Cars[2]. A value outside 1–17 activates nothing and leaves Timer unchanged.
		if (SelectedLevel == 1) 
		{
			LevelArray [0].SetActive (true);
			Cars [0].SetActive (true);
			Timer = 60;
		
		}else if (SelectedLevel == 2) 
		{
			LevelArray [1].SetActive (true);
			Cars [1].SetActive (true);
			Timer = 60;
			
		}else if (SelectedLevel == 3) 
		{
			LevelArray [2].SetActive (true);
			Cars [3].SetActive (true);
			Timer = 60;
			
		}
		else if (SelectedLevel == 4) 
		{
			LevelArray [3].SetActive (true);
			Cars [2].SetActive (true);
			Timer = 60;
			
		}



		else if (SelectedLevel == 5) 
		{
			LevelArray [4].SetActive (true);
			Cars [1].SetActive (true);
			// Setting a material's colour changes it on every renderer that shares that material.
			CarMaterialcolor[1].color = Color.black;
			Timer = 60;
			
		}
		else if (SelectedLevel == 6) 
		{
			LevelArray [5].SetActive (true);
			Cars [5].SetActive (true);
			Timer = 60;
			
		}
		else if (SelectedLevel == 7) 
		{
			LevelArray [6].SetActive (true);
			Cars [4].SetActive (true);
			Timer = 60;
		}


		else if (SelectedLevel == 8) 
		{
			LevelArray [7].SetActive (true);
			Cars [1].SetActive (true);
			CarMaterialcolor[1].color = Color.white;
			Timer = 60;
		}
		else if (SelectedLevel == 9) 
		{
			LevelArray [8].SetActive (true);
			Cars [0].SetActive (true);
			CarMaterialcolor[0].color = Color.black;
			Timer = 60;
		}
		else if (SelectedLevel == 10) 
		{
			LevelArray [9].SetActive (true);
			Cars [4].SetActive (true);
			CarMaterialcolor[4].color = Color.yellow;
			Timer = 60;
		}



		else if (SelectedLevel == 11) 
		{
			LevelArray [10].SetActive (true);
			Cars [2].SetActive (true);
			CarMaterialcolor[2].color = Color.blue;
			Timer = 60;
		}
		else if (SelectedLevel == 12) 
		{
			LevelArray [11].SetActive (true);
			Cars [5].SetActive (true);
			CarMaterialcolor[5].color = Color.grey;

			Timer = 60;
		}
		else if (SelectedLevel == 13) 
		{
			LevelArray [12].SetActive (true);
			Cars [3].SetActive (true);
			CarMaterialcolor[3].color = Color.green;
			Timer = 60;
		}



		else if (SelectedLevel == 14) 
		{
			LevelArray [13].SetActive (true);
			Cars [0].SetActive (true);
			CarMaterialcolor[0].color = Color.cyan;
			Timer = 60;
		}
		else if (SelectedLevel == 15) 
		{
			LevelArray [14].SetActive (true);
			Cars [1].SetActive (true);
			CarMaterialcolor[1].color = Color.grey;
			Timer = 60;
			
		}
		else if (SelectedLevel == 16) 
		{
			LevelArray [15].SetActive (true);
			Cars [3].SetActive (true);
			CarMaterialcolor[3].color = Color.black;
			Timer = 60;
			
		}
		else if (SelectedLevel == 17) 
		{
			LevelArray [16].SetActive (true);
			Cars [4].SetActive (true);
			CarMaterialcolor[4].color = Color.red;
			Timer = 60;
			
		}
		Destination= GameObject.FindGameObjectWithTag("DestinationTag").transform;
		// pos lifts the marker 4 units, so a destination at y 0 puts it at y 4.
		DestinationPoint.gameObject.transform.position = Destination.transform.position + pos;
	}

	void Update () 
	{
		Timer -= Time.deltaTime;
		timerText.text = Timer.ToString ("f0");
		if (	Timer < 11) 
		{
			timerText.text = Timer.ToString ("f2");
			timerText.color = Color.red;
			if (!shotTime) 
			{
				StartCoroutine (startAudioClip (GamePlaySpeek [0]));
				shotTime = true;
			}
		}

		if (Timer <1) 
		{
			timerText.text = "Timer's Up";
			if (!IsTimesUp) 
			{
				StartCoroutine (startAudioClip (GamePlaySpeek [1]));
				Destroy (LevelComplete);
				// A tiny scale rather than 0 keeps scaled time moving, so WaitForSeconds
				// coroutines can still finish, only very slowly.
				Time.timeScale = 0.0001f;
				levelfailedPanel.SetActive (true);
				IsTimesUp = true;
			}
			stayTimer.SetActive (false);
		}
	}
	IEnumerator startAudioClip(AudioClip sound)
	{
		timerAudioSource.clip=sound;
		timerAudioSource.enabled=true;
		yield return new WaitForSeconds(timerAudioSource.clip.length);
		timerAudioSource.enabled=false;
	}
}
