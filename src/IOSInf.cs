/// <summary>
/// An interface that declares no members, so implementing it requires nothing.
/// </summary>
public interface IOSInf
{
}
