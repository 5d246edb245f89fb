/*
 * Spins and bobs a rainbow pickup while Enabled, and on trigger contact hides it and reports its
 * rainbowID to RainbowManger.
 */
using UnityEngine;
using Howin.Runtime.MapRandom;

public class Getrainbow_Scene_Spc : MonoBehaviour
{
    Transform Self;
    public int rainbowID = 0;
    public float pingpongSpeed = 0.1f;
    public float pingpongheight = 0.1f;
    public bool Enabled;
    public AnimationCurve WaterClip;
    public float heigth;
    float TempH;
    public float NowH;
    bool ifOpenSpc;
    void Start()
    {
        Self = transform;
        NowH = Self.position.y;
    }

    // Update is called once per frame
    void Update()
    {
        if (Enabled)
        {
            // Turns 50 degrees per second around its up axis.
            Self.Rotate(Vector3.up * 50 * Time.deltaTime);
            // With a curve value of 0.5, pingpongheight 0.1 and heigth 0, the offset is 0.05 above
            // NowH.
            TempH = WaterClip.Evaluate(Time.time * pingpongSpeed) * pingpongheight + heigth;
            Self.position = new Vector3(Self.position.x, NowH + TempH, Self.position.z);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        // Deactivating the object stops its Update spinning and bobbing.
        gameObject.SetActive(false);
        RainbowManger.instance.EnterRainbowRoad(rainbowID);
    }

}
