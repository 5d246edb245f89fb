/*
 * An enum that declares no members; its default value is zero.
 */
namespace ZPStudio
{
    public enum BuffPropType
    {
    }
}
