public class PublicData
{
}
