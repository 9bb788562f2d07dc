using UnityEngine;

/// <summary>
/// Coins earned in play. totalCoins is kept under "TotalCoins", the key the vehicle shop shows and
/// spends, so what a level pays can be spent there.
/// </summary>
public class CoinsColletts : MonoBehaviour {

	public static int currentLevelCoins;

	public static int totalCoins {
		get { return PlayerPrefs.GetInt ("TotalCoins"); }
		set { PlayerPrefs.SetInt ("TotalCoins", value); }
	}
}
