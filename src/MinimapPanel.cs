/*
 * Each frame, rotates and shifts a map sprite so the player's car stays at the panel centre with a
 * fixed heading, and pins one of two icons to the current parking spot, clamped inside the widget
 * rectangle. Start must run first to derive the clamp limits from the widget size. Update reads
 * the car and spot from the GameHud singleton and caches the car transform and heading, which the
 * icon helpers reuse to project world positions into panel coordinates.
 */
using UnityEngine;

public class MinimapPanel : MonoBehaviour
{
	public Transform forwardPanel;
	public Transform borderSprite;
	public Transform mapSprite;
	public Transform[] icons;
	public float ratioPan;
	public Vector2 offsetPan;
	
	UIWidget widget;
	public Vector2 offsetIcons;
	Vector2 limitIcons;

	Transform centerTransform;
	Vector2 centerAngle;

	// Use this for initialization
	void Start ()
	{
		widget = GetComponent<UIWidget>();	
		// Half the widget size minus offsetIcons per axis; a 200x100 widget with offset (10,10)
		// gives (90,40), so icons stay within ±90 by ±40.
		limitIcons = new Vector2(widget.localSize.x / 2 - offsetIcons.x, widget.localSize.y / 2 - offsetIcons.y);
		
	}

	void OnEnable(){
	}
	
	void Update ()
	{
		
		centerTransform = CustomUnitySingleton<GameHud>.Instance.playerCar.transform;
		// Car heading as a cos/sin unit vector, reused by the icon helpers later in this Update.
		centerAngle = new Vector2(Mathf.Cos(centerTransform.eulerAngles.y * Mathf.Deg2Rad), Mathf.Sin(centerTransform.eulerAngles.y * Mathf.Deg2Rad)); 

		// Car's local x/z scaled into panel units and shifted by offsetPan.
		Vector2 coordCenterPan = new Vector2(centerTransform.localPosition.x * ratioPan + offsetPan.x, centerTransform.localPosition.z * ratioPan + offsetPan.y);
		mapSprite.setEulerZ(centerTransform.eulerAngles.y);
		// These two lines rotate coordCenterPan by the heading (x·cos − y·sin, x·sin + y·cos), so
		// the map offset turns with the rotation set just above.
		mapSprite.setLocalPositionX(coordCenterPan.x * centerAngle.x  - coordCenterPan.y * centerAngle.y);
		mapSprite.setLocalPositionY(coordCenterPan.x * centerAngle.y  + coordCenterPan.y * centerAngle.x);
		if(borderSprite != null)
		{
			// The border follows localEulerAngles, while the map uses world eulerAngles.
			borderSprite.setEulerZ(centerTransform.localEulerAngles.y);
		}

		// CheckPoint shows icons[1] and ParkingPlace shows icons[0]; other spot types keep the
		// previous visibility, and icons needs at least two entries.
		switch (CustomUnitySingleton<GameHud>.Instance.currentLevel.currentSpot.type) 
		{
		case ParkingSpot.ParkingSpotType.CheckPoint:
			icons[0].gameObject.SetActive(false);
			icons[1].gameObject.SetActive(true);
			break;
		case ParkingSpot.ParkingSpotType.ParkingPlace:
			icons[0].gameObject.SetActive(true);
			icons[1].gameObject.SetActive(false);
			break;
		default:
			break;
		}

		// Both icons get the same position, so whichever one is active lands on the spot.
		icons[0].transform.localPosition = getCoordIconOnRect(CustomUnitySingleton<GameHud>.Instance.currentLevel.currentSpot.transform.position, limitIcons);
		icons[1].transform.localPosition = getCoordIconOnRect(CustomUnitySingleton<GameHud>.Instance.currentLevel.currentSpot.transform.position, limitIcons);

	}

	/// <summary>
	/// Same offset (centre minus object) and rotation as the rectangle version, but caps the
	/// distance at radiusMax and keeps the direction; rotated (30,40), length 50, with radiusMax 25
	/// gives (15,20).
	/// </summary>
	Vector3 getCoordIconOnRadius(Vector3 objectPos, float radiusMax){
		Vector2 coord = new Vector2((centerTransform.position.x - objectPos.x) * ratioPan, (centerTransform.position.z - objectPos.z) * ratioPan);
		Vector2 rotatedCoord = new Vector2(coord.x * centerAngle.x - coord.y * centerAngle.y, coord.x * centerAngle.y + coord.y * centerAngle.x);
		float length = Mathf.Clamp(rotatedCoord.magnitude, 0, radiusMax);
		float angle = Mathf.Atan2(rotatedCoord.y, rotatedCoord.x);
		return new Vector3(length * Mathf.Cos(angle), length * Mathf.Sin(angle));
	}

	/// <summary>
	/// Each axis is clamped separately, so an off-map target slides along the edge; (120,10) with
	/// limits (90,40) gives (90,10).
	/// </summary>
	Vector3 getCoordIconOnRect(Vector3 objectPos, Vector2 plimitIcons){
		Vector2 coord = new Vector2((centerTransform.position.x - objectPos.x) * ratioPan, (centerTransform.position.z - objectPos.z) * ratioPan);
		Vector2 rotatedCoord = new Vector2(coord.x * centerAngle.x - coord.y * centerAngle.y, coord.x * centerAngle.y + coord.y * centerAngle.x);
		return new Vector3(Mathf.Clamp(rotatedCoord.x, -plimitIcons.x, plimitIcons.x), Mathf.Clamp(rotatedCoord.y, -plimitIcons.y, plimitIcons.y));
	}
}
