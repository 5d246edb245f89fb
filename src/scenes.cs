/// <summary>
/// A scene enum that declares no members.
/// </summary>
public enum scenes
{
}
