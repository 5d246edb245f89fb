/*
 * A serializable class with no fields, so it saves as an empty object.
 */
namespace Howin.Runtime
{
    [System.Serializable]
    public class FishSpeciesData
    {
    }
}
