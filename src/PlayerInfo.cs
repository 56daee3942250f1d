/*
 * A serializable record of six string fields describing one player.
 */
using UnityEngine;

[System.Serializable]
public class PlayerInfo
{
    public string type_Str;
    public string name_Str;
    public string id_Str;
    public string avatar_Str;
    public string countryName_Str;
    public string countryFlag_Str;
   

}
