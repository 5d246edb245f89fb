/*
 * A serializable record linking a BrokenLineType to an animation name, speed and loop flag, plus
 * moveSpeed and isExpend.
 */
using System;

using UnityEngine;
using ZPStudio;
using MapRandom;

[Serializable]
public class BrokenLineAnimEvent
{
	public BrokenLineType type;
	public string  animName;
	public float animSpeed;
	public bool loop;
    public float moveSpeed;
    public bool isExpend;
}
