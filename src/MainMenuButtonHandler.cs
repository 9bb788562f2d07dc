/*
 * Eases the menu camera toward the Transform the last button chose, starting at level selection
 * when the static flag is set.
 */
using UnityEngine;

public class MainMenuButtonHandler : MonoBehaviour {

	public Transform currentPos;
	public Transform LevelPostion;
	public float cameraSpeed = 0.1f;
	public GameObject[] images;
	public static bool LevelSelectionPanel;
	void Start () {
		if (LevelSelectionPanel) {
			currentPos = LevelPostion;
		}
		// Destroys images[0] up to images[levelUnlocked-1], so with level 3 unlocked three images
		// are removed.
		for (int	a = 0; a < PlayerPrefs.GetInt ("levelUnlocked"); a++) 
		{
			Destroy (images [a].gameObject);

		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.Lerp (transform.position, currentPos.position, cameraSpeed);
		transform.rotation = Quaternion.Slerp (transform.rotation, currentPos.rotation, cameraSpeed);
	}

	public void MenuButtonHandler(Transform pos)
	{
		currentPos = pos;
	}

	public void QuitBtn() 
	{
		Application.Quit ();
	}
}
