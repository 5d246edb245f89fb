using System.Collections.Generic;
using System.Text;

/// <summary>
/// Storage node of the serializer: saved values as text by key. As text it is one key=value line
/// each; keys hold no '=' and values no line break.
/// </summary>
public class DataObject
{
    public Dictionary<string, string> values = new Dictionary<string, string>();

    public void Clear()
    {
        values.Clear();
    }

    public override string ToString()
    {
        StringBuilder text = new StringBuilder();
        foreach (KeyValuePair<string, string> pair in values)
            text.Append(pair.Key).Append('=').Append(pair.Value).Append('\n');
        return text.ToString();
    }

    public static DataObject Parse(string text)
    {
        DataObject data = new DataObject();
        foreach (string line in text.Split('\n'))
        {
            int split = line.IndexOf('=');
            if (split > 0)
                data.values[line.Substring(0, split)] = line.Substring(split + 1);
        }
        return data;
    }
}
