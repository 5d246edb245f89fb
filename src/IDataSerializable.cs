/// <summary>
/// Data that saves and loads itself through a DataSerializer, one key per field.
/// </summary>
public interface IDataSerializable
{
    void Serialize(DataSerializer dataSerializer);
}
