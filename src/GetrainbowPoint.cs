/*
 * Moves the linked rainbow onto the marker point and makes that point's height the base its
 * bobbing motion uses.
 */
using UnityEngine;

public class GetrainbowPoint : MonoBehaviour
{
    public Transform Rainbow, Point;
    public scenes SceneID;
    Getrainbow_Scene_Spc getrainbow_Scene_Spc;
    void Awake()
    {
        if (Rainbow)
            getrainbow_Scene_Spc = Rainbow.gameObject.GetComponent<Getrainbow_Scene_Spc>();
    }

    void OnBecameVisible()
    {

    }

    public void newPos()
    {
        if (Rainbow && Point)
        {
            Rainbow.position = Point.position;
            // Needed because Update rebuilds the rainbow's y from NowH each frame while Enabled,
            // which would otherwise pull it back to the old height.
            getrainbow_Scene_Spc.NowH = Point.position.y;
        }
    }
}
