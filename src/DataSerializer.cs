using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Saves fields into its DataObject, or loads them back from it, depending on how it was made.
/// Loading leaves a field whose key is missing as it is.
/// </summary>
public class DataSerializer
{
    public DataObject data;

    readonly bool loading;

    // Saves into a new, empty node.
    public DataSerializer()
    {
        data = new DataObject();
    }

    // Loads from the given node.
    public DataSerializer(DataObject data)
    {
        this.data = data;
        loading = true;
    }

    public void Serialize(string key, ref int value) { Serialize(key, ref value, v => v.ToString(CultureInfo.InvariantCulture), s => int.Parse(s, CultureInfo.InvariantCulture)); }
    public void Serialize(string key, ref float value) { Serialize(key, ref value, v => WriteFloats(v), s => ReadFloats(s)[0]); }
    public void Serialize(string key, ref Vector3 value) { Serialize(key, ref value, WriteVector3, ReadVector3); }
    public void Serialize(string key, ref Quaternion value) { Serialize(key, ref value, WriteQuaternion, ReadQuaternion); }
    public void Serialize(string key, ref Vector3[] value) { Serialize(key, ref value, a => WriteArray(a, WriteVector3), s => ReadArray(s, ReadVector3)); }
    public void Serialize(string key, ref Quaternion[] value) { Serialize(key, ref value, a => WriteArray(a, WriteQuaternion), s => ReadArray(s, ReadQuaternion)); }

    void Serialize<T>(string key, ref T value, Func<T, string> write, Func<string, T> read)
    {
        string text;
        if (!loading)
            data.values[key] = write(value);
        else if (data.values.TryGetValue(key, out text))
            value = read(text);
    }

    // Floats as "R" so they read back exactly: "x,y,z".
    static string WriteFloats(params float[] f)
    {
        return string.Join(",", Array.ConvertAll(f, v => v.ToString("R", CultureInfo.InvariantCulture)));
    }

    static float[] ReadFloats(string text)
    {
        return Array.ConvertAll(text.Split(','), s => float.Parse(s, CultureInfo.InvariantCulture));
    }

    static string WriteVector3(Vector3 v) { return WriteFloats(v.x, v.y, v.z); }
    static Vector3 ReadVector3(string text) { float[] f = ReadFloats(text); return new Vector3(f[0], f[1], f[2]); }
    static string WriteQuaternion(Quaternion q) { return WriteFloats(q.x, q.y, q.z, q.w); }
    static Quaternion ReadQuaternion(string text) { float[] f = ReadFloats(text); return new Quaternion(f[0], f[1], f[2], f[3]); }

    // Elements joined by ';'; a null array is saved as "null", an empty one as "".
    static string WriteArray<T>(T[] array, Func<T, string> write)
    {
        return array == null ? "null" : string.Join(";", Array.ConvertAll(array, e => write(e)));
    }

    static T[] ReadArray<T>(string text, Func<string, T> read)
    {
        if (text == "null")
            return null;
        return text.Length == 0 ? new T[0] : Array.ConvertAll(text.Split(';'), e => read(e));
    }
}
