using UnityEngine;

/// <summary>
/// Map arrow.
/// </summary>
[AddComponentMenu ("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour {

	/// <summary>
	/// Gets the arrow rect.
	/// </summary>
	/// <value>The arrow rect.</value>
	public RectTransform ArrowRect {
		get {
			// Cached after the first lookup. If the RectTransform is missing, this logs an error
			// and returns null, and rotate then throws.
			if (!_arrowRect) {

				_arrowRect = GetComponent<RectTransform>();
				if(!_arrowRect)
					Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
			}
			
			return _arrowRect; 
		}
	}
	
	private RectTransform _arrowRect;
	
	/// <summary>
	/// Rotate the arrow.
	/// </summary>
	/// <param name="quat">Quat.</param>
	public void rotate(Quaternion quat)
	{
		// Sets the world rotation, which replaces any rotation inherited from the parent.
		ArrowRect.rotation = quat;
	}
}
