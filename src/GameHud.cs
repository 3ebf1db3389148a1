/*
 * Singleton holding the player car object and the current Level.
 */
using UnityEngine;

public class GameHud : CustomUnitySingleton<GameHud>
{
	public GameObject playerCar;
	public Level currentLevel;
}
