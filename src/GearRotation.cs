using UnityEngine;

/// <summary>
/// Holds an Animation reference only; Start and Update do nothing.
/// </summary>
public class GearRotation : MonoBehaviour {

	Animation anim;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
