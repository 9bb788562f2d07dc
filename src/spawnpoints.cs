using System;
using UnityEngine;

public class spawnpoints : MonoBehaviour {
	public Transform[] pick;
	public GameObject cylinder;
	// Use this for initialization
	public void Start () {	
		// The int overload of Range excludes its maximum, so id runs from 0 to pick.Length-1. An
		// empty pick array fails here.
		int id = UnityEngine.Random.Range (0, pick.Length);
		Instantiate (cylinder, pick [id].position, pick [id].rotation);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
