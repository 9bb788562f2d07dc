using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inner map.
/// </summary>
[AddComponentMenu ("MiniMap/Inner map")]
[RequireComponent (typeof(Image))]
public class InnerMap : MonoBehaviour {

	public RectTransform InnerMapRect {
		get {
			if(!_innerMapRect)
			{
				_innerMapRect = GetComponent<RectTransform>();
			}
			
			return _innerMapRect; 
		}
	}
	
	private RectTransform _innerMapRect;
	
	/// <summary>
	/// Gets the map radius (in local coords).
	/// </summary>
	/// <returns>The map radius.</returns>
	public float getMapRadius()
	{
		Vector3 [] tmpCorners = new Vector3[4];
		float mapRadius;
		
		InnerMapRect.GetLocalCorners(tmpCorners);
		
		// Corner 0 is the bottom-left in local space. With a centred pivot, its |x| and |y| are
		// the half-width and half-height, so the smaller one is the radius. A 200×100 rect gives
		// radius 50.
		if(Mathf.Abs(tmpCorners[0].x) < Mathf.Abs(tmpCorners[0].y))
		{
			mapRadius = Mathf.Abs(tmpCorners[0].x);
		}
		else
		{
			mapRadius = Mathf.Abs(tmpCorners[0].y);
		}
		
		return mapRadius;
	}
}
