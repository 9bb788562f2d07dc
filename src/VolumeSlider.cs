using UnityEngine;
using UnityEngine.UI;

public class VolumeSlider : MonoBehaviour {
    public Slider sounds;
	// Use this for initialization
	void Start () {
        // Volume restarts at full each time this object starts.
        sounds.value = sounds.maxValue;
	}
	
	// Update is called once per frame
	void Update () {
        mysound = sounds.value;
        // AudioListener.volume runs from 0 to 1, so the slider's range should stay inside that.
        AudioListener.volume = mysound;
	}
	
	public static float mysound;
}
