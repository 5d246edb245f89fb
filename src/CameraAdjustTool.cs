/*
 * Unity component that only carries a public integer id.
 */
using UnityEngine;

public class CameraAdjustTool : MonoBehaviour
{
	public int id;
}
