/*
 * Shows one of fifteen hard-difficulty level objects when the scene starts, chosen by the static
 * integer HARD_LS.LevelSelected. Start reads that value once and walks an if/else-if chain over 1
 * to 15. The matching branch turns its own Lev_ object on and the other fourteen off, so exactly
 * one level is live. A value outside 1 to 15, such as 0, matches no branch and leaves every object
 * in whatever active state the scene saved. Update does no work, so a later change to
 * LevelSelected is not applied in this scene.
 */
using UnityEngine;

/// <summary>
/// Each Lev_ field must be assigned in the Inspector to its own GameObject. Every branch below
/// touches all fifteen, so one empty slot makes any branch throw at that call, and the calls after
/// it in Start don't run.
/// </summary>
public class gameply_menu_hard : MonoBehaviour {
    /// <summary>
    /// The field number matches the LevelSelected value that enables it: Lev_1 is shown for 1,
    /// Lev_15 for 15.
    /// </summary>
    public GameObject Lev_1; // hard level one
    public GameObject Lev_2; // hard level two
    public GameObject Lev_3; // hard level three
    public GameObject Lev_4; // hard level four
    public GameObject Lev_5; // hard level five
    public GameObject Lev_6; // hard level six
    public GameObject Lev_7; // hard level seven
    public GameObject Lev_8; // hard level eight
    public GameObject Lev_9; // hard level nine
    public GameObject Lev_10; // hard level ten
    public GameObject Lev_11; // hard level eleven
    public GameObject Lev_12; // hard level twelve
    public GameObject Lev_13; // hard level thirteen
    public GameObject Lev_14; // hard level fourteen
    /// <summary>
    /// Adding a sixteenth level needs a new field here, a new branch in Start, and a false call for
    /// it in every existing branch. Without those calls it would keep its saved state while another
    /// level is shown.
    /// </summary>
    public GameObject Lev_15; // hard level fifteen

	// Use this for initialization
	void Start () {
        // Checked only once, in Start, before the first frame. The branches are mutually
        // exclusive, so at most one of them runs.
        if (HARD_LS.LevelSelected == 1)
        {
            // For LevelSelected 1 the target is set true first and the rest false after it. Each
            // call touches a different object, so the order only matters if two fields share one
            // GameObject; then the later false call would hide it.
            Lev_1.SetActive(true);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 2)
        {
            // Same pattern as branch 1, with the true call moved to Lev_2. Here Lev_1 is switched
            // off before Lev_2 is switched on.
            Lev_1.SetActive(false);
            Lev_2.SetActive(true);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 3)
        {
            // For LevelSelected 3 the third call passes true. Any level left active in the saved
            // scene is switched off by the false calls around it, whatever its prior state.
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(true);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 4)
        {
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(true);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 5)
        {
            // With LevelSelected 5, only the fifth call in this block passes true; the four before
            // it and the ten after it pass false.
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(true);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 6)
        {
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(true);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 7)
        {
            // With LevelSelected 7 the seventh call passes true, and the other fourteen objects
            // are forced off regardless of how the scene was saved.
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(true);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 8)
        {
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(true);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 9)
        {
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(true);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 10)
        {
            // Level ten follows the same one-true rule. Keep the true argument on the line whose
            // field number equals the tested value, or two levels, or none, would show.
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(true);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 11)
        {
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(true);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 12)
        {
            // The call on Lev_12 passes true only in this branch. Every other branch passes false
            // for Lev_12, so it is visible only when LevelSelected is 12.
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(true);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 13)
        {
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(true);
            Lev_14.SetActive(false);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 14)
        {
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(true);
            Lev_15.SetActive(false);
        }

        else if (HARD_LS.LevelSelected == 15)
        {
            // In this last branch the true call comes last. So even if an earlier field shared
            // Lev_15's object, that object would still end up active.
            Lev_1.SetActive(false);
            Lev_2.SetActive(false);
            Lev_3.SetActive(false);
            Lev_4.SetActive(false);
            Lev_5.SetActive(false);
            Lev_6.SetActive(false);
            Lev_7.SetActive(false);
            Lev_8.SetActive(false);
            Lev_9.SetActive(false);
            Lev_10.SetActive(false);
            Lev_11.SetActive(false);
            Lev_12.SetActive(false);
            Lev_13.SetActive(false);
            Lev_14.SetActive(false);
            // Any value above 15 falls past this branch, so no level is switched on or off.
            Lev_15.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
