/*
 * Plain data class pairing a build name with a position and rotation.
 */
using UnityEngine;

public class CalculateBuildData  {
	
	public string buildName;
	public Vector3 position;
	public Quaternion rotation;
}
