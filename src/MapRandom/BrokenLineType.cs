/*
 * An enum that declares no members; its default value is zero.
 */
namespace MapRandom
{
    public enum BrokenLineType
    {
    }
}
