/*
 * Handles the player car's contacts in a level. Two wall hits (ColliderTag) each turn one hit icon
 * red and play a brief slow-motion shot. A third wall hit, or any PersonHit contact, shows the
 * fail panel and nearly freezes time. Staying in the LevelCompletedTag trigger counts stayTimer
 * down to completion, which stops LevelHandler's countdown and saves unlock progress, and leaving
 * the trigger restarts the count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CarCollider : MonoBehaviour {

	public Transform ITManager;
	public AudioClip[] soundclips;
	private AudioSource soundMaster;
	public GameObject timertext;
	public GameObject staytime;
	public GameObject LevelCompleted;
	public GameObject LevelFailed;
	/// <summary>
	/// Set on the third wall hit; SlowMotionCameraEffect reads it after its wait to decide whether
	/// play resumes.
	/// </summary>
	public bool crash;
	public int levelcounter;
	LevelHandler handler;
	public Text StayText;
	public GameObject CrashCamera;
	public Image[] HitImages;
	public int counter;
	public float stayTimer  = 5;

	private Transform findTarget;
	public Transform Arrow;
	private Transform CarTranformation;
	void Start () {
		findTarget = GameObject.FindGameObjectWithTag ("DestinationTag").transform;
		CarTranformation = GameObject.FindGameObjectWithTag ("Player").transform;
		levelcounter = LevelHandler.SelectedLevel;
		soundMaster= GetComponent <AudioSource> ();

	}
	
	void Update () 
	{
		ITManager.position=transform.position;
		Arrow.transform.LookAt (findTarget);
		soundMaster= GetComponent <AudioSource> ();

	}

	void OnCollisionEnter (Collision info) 
	{
		if (info.gameObject.CompareTag ("ColliderTag")) 
		{
			// counter picks the hit icon: values 0 and 1 colour HitImages[0] and [1], then counter
			// reaches 2 and the next hit fails the level.
			if (counter < 2) 
			{
				StartCoroutine (SlowMotionCameraEffect ());
				HitImages [counter].color = Color.red;
				StartCoroutine (SoundMaster (soundclips [1]));
				counter++;
			} else {
				timertext.SetActive (false);
				staytime.SetActive (false);
				LevelFailed.SetActive (true);
				StartCoroutine (SoundMaster (soundclips [2]));
				crash = true;
				StartCoroutine (SlowMotionCameraEffect ());
			}
		} else if (info.gameObject.CompareTag ("PersonHit")) {
			timertext.SetActive (false);
			staytime.SetActive (false);
			LevelFailed.SetActive (true);
			Time.timeScale = 0.0001f;
			StartCoroutine (SoundMaster (soundclips [3]));
		}
	}
	void OnTriggerStay (Collider info) 
	{
		if (info.tag == "LevelCompletedTag") {
			StayText.gameObject.SetActive (true);
			// From 5 this falls below 1 after about four seconds in the zone, and f0 rounds the
			// display, so 4.6 shows as 5.
			stayTimer -= Time.deltaTime;
			StayText.text = stayTimer.ToString ("f0");
			if (stayTimer < 1) {
				LevelCompleted.SetActive (true);
				staytime.SetActive (false);
				// A large value keeps LevelHandler's countdown far from its time's-up check after
				// completion.
				LevelHandler.Timer = 100000; 
				timertext.SetActive (false);
				Destroy (info.gameObject);
				Time.timeScale = 0.0001f;
				StartCoroutine (SoundMaster (soundclips [0]));
				if (PlayerPrefs.GetInt ("levelUnlocked") < levelcounter) {
					PlayerPrefs.SetInt ("levelUnlocked", levelcounter);
				}
			}
		}
	}

	void OnTriggerExit (Collider info) 
	{
		if (info.tag == "LevelCompletedTag") {
			StayText.gameObject.SetActive (false);
			stayTimer = 5;
		}


	}
	IEnumerator SlowMotionCameraEffect () 
	{
		CrashCamera.SetActive (true);

		Time.timeScale = 0.2f;

		// WaitForSeconds counts scaled time, so at a scale of 0.2 this lasts about 3.75 real
		// seconds.
		yield return new WaitForSeconds (0.75f);
		// Back to full speed, unless the third wall hit (crash) failed the level: then play stays
		// frozen behind the fail panel, as after a pedestrian hit.
		Time.timeScale = crash ? 0.0001f : 1f;

		CrashCamera.SetActive (false);


	}
	IEnumerator SoundMaster(AudioClip sound)
	{
		soundMaster.clip = sound;
		soundMaster.enabled = true;
		yield return new WaitForSeconds (soundMaster.clip.length);
		soundMaster.enabled = false;
	}
}
