public enum scenes
{
}
