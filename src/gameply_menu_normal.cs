/*
 * Shows exactly one of fifteen level objects when the scene starts, chosen by the static
 * NORMAL_LS.LevelSelected. Start tests the value against 1 to 15 in order, and the matching branch
 * activates Lev_N and deactivates the other fourteen.
 */
using UnityEngine;

public class gameply_menu_normal : MonoBehaviour {

	/// <summary>
	/// Level roots assigned in the Inspector, one per level number. Every branch touches all
	/// fifteen, so each field must be set: an unassigned one throws at its SetActive call, and the
	/// calls after it in that branch never run.
	/// </summary>
	public GameObject Lev_1;
	public GameObject Lev_2;
	public GameObject Lev_3;
	public GameObject Lev_4;
	public GameObject Lev_5;
	public GameObject Lev_6;
	public GameObject Lev_7;
	public GameObject Lev_8;
	public GameObject Lev_9;
	public GameObject Lev_10;
	public GameObject Lev_11;
	public GameObject Lev_12;
	public GameObject Lev_13;
	public GameObject Lev_14;
	/// <summary>
	/// Lev_15 is the highest index. Adding a level means a new field, a new branch and an extra
	/// SetActive(false) line in every existing branch.
	/// </summary>
	public GameObject Lev_15;

	// Use this for initialization
	void Start () {
		// The value is read only here, in Start, so changing LevelSelected later in the scene does
		// not switch the shown level.
		if (NORMAL_LS.LevelSelected == 1) {
			// SetActive(true) runs OnEnable (and Awake on first activation) on the level's
			// components at once. In this branch Lev_1 is therefore live before the other fourteen
			// are disabled.
			Lev_1.SetActive (true);
			// SetActive(false) on an object that is already inactive changes nothing, so OnDisable
			// runs only for levels that were active in the scene.
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);
		} else if (NORMAL_LS.LevelSelected == 2) {
			// Here Lev_1 is disabled first, then Lev_2 is enabled, then the rest are disabled.
			// Where the true call sits decides whether the chosen level wakes before or after its
			// neighbours shut down.
			Lev_1.SetActive (false);
			Lev_2.SetActive (true);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		} else if (NORMAL_LS.LevelSelected == 3) {
			// Each branch repeats the same fifteen calls with only the true flag moved. A branch
			// with two true flags or none would leave two levels or no level active.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (true);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 4) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (true);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 5) {
			// The branches are mutually exclusive, so for values 1 to 15 exactly one runs, and the
			// cost is fifteen SetActive calls.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (true);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 6) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (true);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 7) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (true);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 8) {
			// For example, LevelSelected = 8 fails seven earlier comparisons, then enables Lev_8
			// after Lev_1 to Lev_7 have been disabled and before Lev_9 to Lev_15 are.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (true);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 9) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (true);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 10) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (true);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 11) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (true);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 12) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (true);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 13) {
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (true);
			Lev_14.SetActive (false);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 14) {
			// For 14, thirteen levels are disabled before Lev_14 turns on, and only Lev_15 is
			// disabled after it.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (true);
			Lev_15.SetActive (false);

		}
		else if (NORMAL_LS.LevelSelected == 15) {
			// In the last branch every other level is disabled before Lev_15 is enabled, the
			// reverse of branch 1.
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
			Lev_10.SetActive (false);
			Lev_11.SetActive (false);
			Lev_12.SetActive (false);
			Lev_13.SetActive (false);
			Lev_14.SetActive (false);
			// No final else follows, so 0, negative numbers or values above 15 leave every Lev_N
			// in the active state saved with the scene.
			Lev_15.SetActive (true);

		}
	}
	
	// Update is called once per frame
	void Update () {
			
	}
}
