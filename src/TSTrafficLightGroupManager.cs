/*
 * Holds green and yellow light durations, 25 and 5 by default.
 */
using UnityEngine;


public class TSTrafficLightGroupManager : MonoBehaviour 
{
	#region Old Script

	public float greenLightTime = 25; 

	public float yellowLightTime = 5;

	#endregion

}
