/*
 * Parking target whose type is either ParkingPlace or CheckPoint.
 */
using UnityEngine;

public class ParkingSpot : MonoBehaviour
{
	public enum ParkingSpotType
	{
		ParkingPlace,
		CheckPoint
	}

	public ParkingSpotType type;
}
