using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts startTime down each frame. When it reaches zero, it freezes the game and shows the fail
/// screen.
/// </summary>
public class Timer : MonoBehaviour {
    public Text timeText; //display clock
	public GameObject levelFail; //object containing the fail screen
	/// <summary>
	/// Seconds left. The starting amount comes from the Inspector.
	/// </summary>
	public float startTime; //timer counter
	public static bool stop = false; //when player finishes the level, timer will stop

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		startTime -= Time.deltaTime; //count time by seconds
		// Integer division gives whole minutes and % gives the remainder. For example, 125.4 s
		// shows as "2:5".
		string mins = ((int)startTime / 60).ToString(); //convert time into minutes
		string secs = ((int)startTime % 60).ToString(); //convert time into seconds
		timeText.text = mins + ":" + secs; // display minutes and seconds

		if (startTime <= 0) //when the timer reach zero
		{
			// With timeScale at 0, Time.deltaTime is 0, so startTime stops falling. This branch
			// then repeats every frame, keeping the fail screen on.
			Time.timeScale = 0f; //gameplay is stop
			levelFail.SetActive(true); //the fail screen is activated
		}
	}
}
