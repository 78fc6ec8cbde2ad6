/*
 * Holds scene references to one cat spawn transform and a list of mouse spawn transforms; it has
 * no logic.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnPoint : MonoBehaviour {
	
	public Transform catSpawnPoint;
	public List<Transform> mouseSpawnPoint;
}
