/*
 * Holds a static run-distance counter, a MonoBehaviour that shows it on screen and pushes stored
 * player, pet and ride settings to PlayerControl.Instance.shipsContrl, a component that eases
 * Time.timeScale toward a target once per Update, and serializable records for track segments and
 * obstacle triggers. The label reads DynamicData.RunDistance on every OnGUI pass, so any write to
 * it shows on the next repaint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZPStudio.Management;

public class DynamicData
{
    /// <summary>
    /// Metres run in the current race.
    /// </summary>
    public static float RunDistance;
}

public class Swipe
{
    public Vector3 end;

    public float endTime;

    public Vector3 start;

    public float startTime;
}

public class Test : MonoBehaviour
{
    public GUISkin skin;

    public GameObject npcInfo;

    private int petId = 1;

    private int playerId = 1;

    private bool driverStatus = false;

    private bool curDriverStatus = false;

    public bool isJoinNpc = false;

    private void Start()
    {
        // The coroutine is started by its name, so renaming init breaks this string, and
        // StopCoroutine("init") can stop it.
        base.StartCoroutine("init");
    }

    private IEnumerator init()
    {
        // The managers are read only after this wait. Stored ids are the current indexes plus one,
        // so index 0 becomes id 1, and playerChange and petChange subtract the one again before
        // writing to shipsContrl.
        yield return new WaitForSeconds(1f);
        this.petId = GameDataManager.getCurrentPetIndex() + 1;
        this.playerId = GameDataManager.getCurrentRoleIndex() + 1;
        if (this.isJoinNpc && this.npcInfo != null)
        {
            // Passes every NpcLevelInfo component on npcInfo, but only when isJoinNpc is set and
            // npcInfo is assigned.
            CharacterManager.Instance.Init(this.npcInfo.GetComponents<NpcLevelInfo>());
        }
    }

    private void OnGUI()
    {
        GUI.skin = this.skin;
        // Pushes the label down by half the screen height, e.g. 540 pixels on a 1080-pixel-high
        // screen.
        GUILayout.Space(Screen.height * 0.5f);
        GUILayout.BeginHorizontal();
        GUILayout.Label("米数:" + DynamicData.RunDistance);
        GUILayout.EndHorizontal();
    }

    private void playerChange()
    {
        PlayerControl.Instance.shipsContrl.playerId = this.playerId - 1;
    }

    private void driverChange()
    {
        if (this.driverStatus)
        {
            PlayerControl.Instance.shipsContrl.startRide();
        }
        else
        {
            PlayerControl.Instance.shipsContrl.endRide();
        }
    }

    private void petChange()
    {
        PlayerControl.Instance.shipsContrl.petId = this.petId - 1;
    }
}

public class TimeScaleManager : MonoBehaviour
{
    public TimeScaleManager instance;

    private bool isStart = false;

    private float targetScale = 0f;

    private float tweenTime = 0f;

    private void Awake()
    {
        this.instance = this;
    }

    public void TweenTo(float _targetScale, float _time)
    {
        this.targetScale = _targetScale;
        this.tweenTime = _time;
        this.isStart = true;
    }

    public void Reset(bool isTween = true)
    {
        if (isTween)
        {
            this.TweenTo(1f, 1f);
        }
        else
        {
            Time.timeScale = 1f;
        }
    }

    private void Update()
    {
        if (this.isStart)
        {
            float lastScale = Time.timeScale;
            // tweenTime is a per-frame Lerp fraction, clamped to 0..1, not a duration. From 0.5
            // toward 1 with 0.2, the scale goes 0.6, 0.68, 0.744. With a fraction of 1 it lands on
            // the target in the first frame, which is what Reset(true) relies on. The speed
            // depends on frame rate.
            Time.timeScale = Mathf.Lerp(Time.timeScale, this.targetScale, this.tweenTime);
            // Float rounding can leave a step that no longer moves short of the target; it then
            // lands on the target.
            if (Time.timeScale == this.targetScale || (Time.timeScale == lastScale && this.tweenTime > 0f))
            {
                Time.timeScale = this.targetScale;
                this.isStart = false;
            }
        }
    }
}

/// <summary>
/// Marked Serializable so Unity stores these field values in scenes and prefabs and shows them in
/// the Inspector.
/// </summary>
[Serializable]
public class TrackInfo
{
    public Vector3 start;

    public Vector3 end;

    public Vector3 direct;

    public Vector3 nextDirect;

    public float percent;

    public int id;
}

[Serializable]
public class TrackIndexAndOffset
{
    public int curIndex;

    public float deltaDistance;
}

[Serializable]
public class TriggerTargetInfo
{
    public Vector3 localPosition;

    public Quaternion localRotation;

    public Vector3 localScale;

    public Vector3 center;

    public Vector3 size;
}

[Serializable]
public class TriggerResultData
{
    public ObstacleAnimClip triggerAnimClip = new ObstacleAnimClip();

    public GameObject newPrefab;

    public Transform bounceTarget;

    public Transform bounceStart;

    public Transform openMechanism1;

    public Transform openMechanism2;

    public Transform openMechanism3;

    public Transform openMechanism4;

    public int mechanismCount;

    public float upSpeed = 15f;

    public float flySpeed = 15f;

    public float gravity = 15f;

    public float accTime = 0.7f;

    public bool isCanShift;

    public GameObject[] pickupTrigger;
}
