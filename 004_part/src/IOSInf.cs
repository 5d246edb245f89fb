public interface IOSInf
{
}
