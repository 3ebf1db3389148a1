/*
 * Component holding a reference to its current ParkingSpot.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
	public ParkingSpot currentSpot;
}
