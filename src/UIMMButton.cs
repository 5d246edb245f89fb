/*
 * On every enable, places the object at m_vec3Positon, or at its Awake position when
 * s_isButtonMove is false.
 */
using UnityEngine;

public class UIMMButton : MonoBehaviour {

	public Vector3 m_vec3Positon;
	private Vector3 m_vec3Start;

	public static bool s_isButtonMove
	{
		get
		{
			// Fixed to true, so OnEnable always uses m_vec3Positon.
			return true;
		}
	}

    public void Awake()
    {
        m_vec3Start = transform.localPosition;
    }

	public void OnEnable() 
	{
		transform.localPosition = s_isButtonMove ? m_vec3Positon : m_vec3Start;
	}
}
