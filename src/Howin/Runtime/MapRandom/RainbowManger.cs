namespace Howin.Runtime.MapRandom
{
    /// <summary>
    /// Keeps whether the rower is on a rainbow road, and which.
    /// </summary>
    public class RainbowManger
    {
        public static RainbowManger instance = new RainbowManger();

        public bool isOnRainbowRoad;
        public int rainbowID = -1;

        public void EnterRainbowRoad(int id)
        {
            isOnRainbowRoad = true;
            rainbowID = id;
        }

        public void ExitRainbowRoad()
        {
            isOnRainbowRoad = false;
        }
    }
}
