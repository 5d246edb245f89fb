/*
 * Holds a local transform, a box given by center and size, and an integer road type, and passes
 * each to a DataSerializer under a string key.
 */
using UnityEngine;

public class SwitchRoadModeData : IDataSerializable
{
	[DataSerializable]
	public Vector3 localPosition;

	[DataSerializable]
	public Quaternion localRotation;

	[DataSerializable]
	public Vector3 localScale;

	[DataSerializable]
	public Vector3 center;

	[DataSerializable]
	public Vector3 size;

	[DataSerializable]
	public int roadType;

	public void Serialize(DataSerializer dataSerializer)
	{
		// Each key string matches its field name; changing one changes the name used for that
		// field.
		dataSerializer.Serialize("localPosition", ref this.localPosition);
		dataSerializer.Serialize("localRotation", ref this.localRotation);
		dataSerializer.Serialize("localScale", ref this.localScale);
		dataSerializer.Serialize("center", ref this.center);
		dataSerializer.Serialize("size", ref this.size);
		dataSerializer.Serialize("roadType", ref this.roadType);
	}
}
