/*
 * Unity component that only carries an integer path id, zero by default.
 */
using UnityEngine;

public class BuildPathSelect : MonoBehaviour
        {
    public int pathId = 0;
}
