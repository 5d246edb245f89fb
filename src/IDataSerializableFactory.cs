using System.Collections.Generic;

/// <summary>
/// Makes serializable objects from their saved integer type, and names the types for the editor.
/// </summary>
public interface IDataSerializableFactory
{
    int GetSerializableType(IDataSerializable data);
    IDataSerializable GetInstance(int type);
    Dictionary<int, string> GetTypes();
}
