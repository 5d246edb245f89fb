/// <summary>
/// The player's saved game data, through PlayerUtils.
/// </summary>
public class GameDataManager
{
    /// <summary>
    /// Zero-based index of the chosen pet.
    /// </summary>
    public static int getCurrentPetIndex()
    {
        return PlayerUtils.GetInt("currentPetIndex", 0);
    }

    /// <summary>
    /// Zero-based index of the chosen role.
    /// </summary>
    public static int getCurrentRoleIndex()
    {
        return PlayerUtils.GetInt("currentRoleIndex", 0);
    }

    public static string getValstr(G_DataType type)
    {
        return PlayerUtils.GetString(type.ToString(), "");
    }

    public static int getVali(G_DataType type)
    {
        return PlayerUtils.GetInt(type.ToString(), 0);
    }
}
