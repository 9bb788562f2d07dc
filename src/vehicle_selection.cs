/*
 * Runs a vehicle picker. The gun array holds one object per vehicle, val is the index on show, and
 * each choice is written to the PlayerPrefs key VehicleSelection. Vehicles 1 to 3 stay locked
 * while their VehicleSelN key is 0, and they cost 1000, 3000 and 5000 coins from TotalCoins. The
 * step methods and gun_select show one vehicle plus the Unlock panel with its price, and unlock
 * spends coins. VehicleSelSelect reads the stored choice back and either flashes coin_bar for
 * three seconds or loads scene 2 after a short delay chain.
 */
using UnityEngine;

public class vehicle_selection : MonoBehaviour
{
	/// <summary>
	/// Static, so the last confirmed choice stays readable after the scene changes; it is set only
	/// by VehicleSelSelect.
	/// </summary>
	static public int counter = 0;
	public GameObject[] gun;
	public GameObject left;
	public GameObject right;
	public UnityEngine.UI.Text totalscorecounter;
	public GameObject Unlock;
	public GameObject videoPannel;
	public GameObject loading;
	public GameObject coin_bar;
	/// <summary>
	/// Degrees per second about the world Y axis, since Update scales it by Time.deltaTime.
	/// </summary>
	private float speed = 40.0f;
	/// <summary>
	/// Index into gun of the vehicle on show. The step methods keep it between 0 and 3, so gun
	/// needs at least four entries.
	/// </summary>
	private int val;
	private int i_coin_val;

	// Use this for initialization
	void Start ()
	{
		totalscoreshow ();
		val = 0;
		// Resets the stored choice each time the scene starts, so it agrees with val = 0 and the
		// first vehicle shown.
		PlayerPrefs.SetInt ("VehicleSelection", 0);
		Unlock.SetActive (false);
		gun [0].SetActive (true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		for (int i = 0; i < gun.Length; i++) {
			// Inactive vehicles turn as well, so whichever one is shown next has kept turning in
			// step with the rest.
			gun [i].transform.Rotate (0, Time.deltaTime * speed, 0,Space.World);
		}
	}
//calls from editor.
	public void gun_select( int val){
		// The value is stored before gun[val] is indexed, so an index outside gun's bounds is
		// saved to PlayerPrefs and then throws. This method leaves the arrow buttons' interactable
		// state unchanged.
		this.val = val;
		PlayerPrefs.SetInt ("VehicleSelection", val);
		for (int i = 0; i < gun.Length; i++)
		{
			
			gun[i].SetActive (false);
		}
		gun [val].SetActive (true);
		
		// Vehicle 0 is free and never shows the Unlock panel. For 1 to 3, a missing VehicleSelN
		// key reads as 0 and so counts as locked.
		if (val == 0) {

			Unlock.SetActive (false);
		}
		else if (val == 1) {
			i_coin_val = 1000;
			if(PlayerPrefs.GetInt("VehicleSel1")==0){
			Unlock.SetActive (true);
			// Finds the price label by name on every call; without an object named coin_value,
			// Find returns null and this call throws.
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}
		else if (val == 2) {
			i_coin_val = 3000;
			if(PlayerPrefs.GetInt("VehicleSel2")==0){
			Unlock.SetActive (true);
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}
		else if (val == 3) {
			i_coin_val = 5000;
			if(PlayerPrefs.GetInt("VehicleSel3")==0){
			Unlock.SetActive (true);
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}
	
		
	}
	//calls from editor.
	public void press_left ()
	{
		// Steps up to 3 at most, the last of the four vehicles.
		if (val < 3) {
			val = val + 1;
		}
		
		// Written after the bound check, so stepping never stores an index above 3.
		PlayerPrefs.SetInt ("VehicleSelection", val);
		
		for (int i = 0; i < gun.Length; i++) {
			gun [i].SetActive (false);
		}
		gun [val].SetActive (true);

		if (val == 0) {
			Unlock.SetActive (false);
		}
		else if (val == 1) {
			i_coin_val = 1000;
			if(PlayerPrefs.GetInt("VehicleSel1")==0){
			Unlock.SetActive (true);
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}
		else if (val == 2) {
			i_coin_val = 3000;
			if(PlayerPrefs.GetInt("VehicleSel2")==0){
			Unlock.SetActive (true);
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}
		else if (val == 3) {
			i_coin_val = 5000;
			if(PlayerPrefs.GetInt("VehicleSel3")==0){
			Unlock.SetActive (true);
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}

		// Button states follow the new index: any step up re-enables the right button, and
		// reaching 3 disables the left one. For example, from 2 val goes to 3 and only press_right
		// stays usable.
		if (val > 0) {
			right.GetComponent<UnityEngine.UI.Button> ().interactable = true;
		}

		if (val >= 3) {
			left.GetComponent<UnityEngine.UI.Button> ().interactable = false;

		}

	}
	//calls from editor.
	public void press_right ()
	{
		// Stops at 0, the counterpart of press_left's upper bound.
		if (val > 0) {
			val = val - 1;

		}
		
		PlayerPrefs.SetInt ("VehicleSelection", val);
		for (int i = 0; i < gun.Length; i++) {
			
			gun [i].SetActive (false);
		}
		
		gun [val].SetActive (true);

		if (val == 0) {
			Unlock.SetActive (false);
		}
		else if (val == 1) {
			i_coin_val = 1000;
			if(PlayerPrefs.GetInt("VehicleSel1")==0){
			Unlock.SetActive (true);
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}
		else if (val == 2) {
			i_coin_val = 3000;
			if(PlayerPrefs.GetInt("VehicleSel2")==0){
			Unlock.SetActive (true);
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}
		else if (val == 3) {
			i_coin_val = 5000;
			if(PlayerPrefs.GetInt("VehicleSel3")==0){
			Unlock.SetActive (true);
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().text = i_coin_val.ToString ();
			}
			else{
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			Unlock.SetActive (false);
			}
		}

		if (val < 3) {
			left.GetComponent<UnityEngine.UI.Button> ().interactable = true;
		}
		// At 0 the price label is hidden and the right button disabled, mirroring press_left at 3.
		if (val == 0) {
			GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
			right.GetComponent<UnityEngine.UI.Button> ().interactable = false;

		}

	}
//called from editor.
	public void VehicleSelSelect ()
	{
		// Reads the choice from PlayerPrefs rather than val, so it acts on whatever the last
		// picker call stored.
		counter = PlayerPrefs.GetInt ("VehicleSelection");
		if (counter == 0) {
			GameObject.Find ("Canvas").GetComponent<Canvas> ().enabled = true;
			loading.SetActive (true);
			// Starts a two-step timer: showAdd after 0.1 s schedules loadNext 1 s later, so scene
			// 2 loads about 1.1 s after the press while the loading object shows.
			Invoke ("showAdd", 0.1f);
		} else if (counter == 1) {
			// A locked vehicle never loads; coin_bar appears and remove_coinBar hides it 3 s
			// later.
			if(PlayerPrefs.GetInt("VehicleSel1")==0){
			coin_bar.SetActive (true);
			Invoke ("remove_coinBar", 3f);

			}
			else{
				
				GameObject.Find ("Canvas").GetComponent<Canvas> ().enabled = true;
				loading.SetActive (true);
				Invoke ("showAdd", 0.1f);
			}
			
		} else if (counter == 2) {
			if(PlayerPrefs.GetInt("VehicleSel2")==0){
			coin_bar.SetActive (true);
			Invoke ("remove_coinBar", 3f);

			}
			else{
				GameObject.Find ("Canvas").GetComponent<Canvas> ().enabled = true;
				loading.SetActive (true);
				Invoke ("showAdd", 0.1f);
			}
			
		} else if (counter == 3) {
			if(PlayerPrefs.GetInt("VehicleSel3")==0){
			coin_bar.SetActive (true);
			Invoke ("remove_coinBar", 3f);

			}
			else{
				GameObject.Find ("Canvas").GetComponent<Canvas> ().enabled = true;
				loading.SetActive (true);
				Invoke ("showAdd", 0.1f);
			}
			
		}
	}
	void showAdd()
	{
		Invoke ("loadNext", 1f);
	}
	void loadNext(){
		Application.LoadLevel (2);
	}
	//called from editor
	public void unlock ()
	{

		print (counter);
		// Buys the vehicle named in PlayerPrefs, not the static counter logged above.
		val = PlayerPrefs.GetInt ("VehicleSelection");
		// TotalCoins reads as 0 when the key has never been set, so a purchase then falls through
		// to the coin_bar branch.
		int c = PlayerPrefs.GetInt ("TotalCoins");
		int total;
		if (val == 1) {
			if (c >= 1000) {
			
				PlayerPrefs.SetInt ("VehicleSel1", 1);
				GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
				// For example, 1200 coins leave 200, which is shown in Coin_text and saved back,
				// while VehicleSel1 = 1 keeps the vehicle unlocked on later runs.
				total = c - 1000;
				GameObject.Find ("Coin_text").GetComponent<UnityEngine.UI.Text> ().text = total.ToString();
				PlayerPrefs.SetInt ("TotalCoins", total);
				Unlock.SetActive (false);
			}
			else{
				coin_bar.SetActive (true);
				Invoke ("remove_coinBar", 3f);

			}

		}

		if (val == 2) {
			// Checks for and deducts 3000, the price shown for this vehicle.
			if (c >= 3000) {
				PlayerPrefs.SetInt ("VehicleSel2", 1);
				GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
				total = c - 3000;
				GameObject.Find ("Coin_text").GetComponent<UnityEngine.UI.Text> ().text = total.ToString();
				PlayerPrefs.SetInt ("TotalCoins", total);
				Unlock.SetActive (false);
			}
			else{
				coin_bar.SetActive (true);
				Invoke ("remove_coinBar", 3f);
			}
		}

		// Each price check is a separate if, but val holds one value, so at most one purchase runs
		// per call, and val 0 buys nothing.
		if (val == 3) {
			if (c >= 5000) {
				PlayerPrefs.SetInt ("VehicleSel3", 1);
				GameObject.Find ("coin_value").GetComponent<UnityEngine.UI.Text> ().enabled = false;
				total = c - 5000;
				GameObject.Find ("Coin_text").GetComponent<UnityEngine.UI.Text> ().text = total.ToString();
				PlayerPrefs.SetInt ("TotalCoins", total);
				Unlock.SetActive (false);
			}
			else{
				coin_bar.SetActive (true);
				Invoke ("remove_coinBar", 3f);
			}
		}

	}
	private void remove_coinBar(){
		coin_bar.SetActive (false);
	}
	//called from editor
	public void no(){
		videoPannel.SetActive (false);
	}
	public void totalscoreshow(){
		int total_coins = PlayerPrefs.GetInt ("TotalCoins");
		// Shows the stored balance after a label prefix, so 1200 coins display as Total
		// Score:1200; Start calls this once.
		totalscorecounter.text = "Total Score:" + total_coins.ToString ();
	}
	
}
