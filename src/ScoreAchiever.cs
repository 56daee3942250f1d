/// <summary>
/// One entry of a high score table.
/// </summary>
[System.Serializable]
public class ScoreAchiever
{
    /// <summary>
    /// Being public fields of a serializable class, these are what JsonUtility reads and writes.
    /// </summary>
    public string name_Str;
    public string id_Str;
    public string countryName_Str;
    public string avatar_Str;
    public int highscore_Int;
    public int maxcombowin_Int;

    /// <summary>
    /// The six arguments are copied, in order, into the fields.
    /// </summary>
    public ScoreAchiever(string name, string id, string countryName, string avatar, int highscore, int maxcombowin)
    {
        name_Str = name;
        id_Str = id;
        countryName_Str = countryName;
        avatar_Str = avatar;
        highscore_Int = highscore;
        maxcombowin_Int = maxcombowin;
    }
}
