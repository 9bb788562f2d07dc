/*
 * Enabling this object pauses all audio and sets isSound; disabling resumes audio and clears it.
 */
using UnityEngine;

public class musicONOFF : MonoBehaviour
{
	public static bool isSound;
	// Use this for initialization
	void OnEnable()
	{

		AudioListener.pause = true;
		isSound = true;
	}
	void OnDisable()
	{
		AudioListener.pause = false;
		isSound = false;
	}

}
