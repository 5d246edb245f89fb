/*
 * Each frame, shifts this object from its Awake position by the target's local movement since
 * Awake, scaled by m_Fspeed.
 */
using UnityEngine;

public class UIMoveHelper : MonoBehaviour
{
	private Vector3 m_vec3Postion;
	public GameObject m_objectTarget;
	private Vector3 m_vec3TargetPosition;

	public float m_Fspeed;

	public void Awake()
	{
		m_vec3TargetPosition = m_objectTarget.transform.localPosition;
		m_vec3Postion = transform.localPosition;
	}

	public void LateUpdate()
	{
		// E.g. target moved (10,0,0) with m_Fspeed 0.5: this sits (5,0,0) from its start.
		Vector3 v = m_objectTarget.transform.localPosition - m_vec3TargetPosition;
		transform.localPosition = m_vec3Postion + v * m_Fspeed;
	}
}
