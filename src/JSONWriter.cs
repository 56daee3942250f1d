/*
 * Writes the serialized Hero and HeroList fields as JSON text files in the project data folder.
 * JsonUtility converts each object, and WriteAllText replaces any earlier file of the same name.
 */
using UnityEngine;
using System.IO;
using TMPro;

public class JSONWriter : MonoBehaviour
{
    public Hero myHero = new Hero();
    public HeroList myHeroList = new HeroList();

    /// <summary>
    /// Each call overwrites text.txt and text2.txt, so only the latest state of the two fields is
    /// kept on disk.
    /// </summary>
    public void outputJSON(){
        string json = JsonUtility.ToJson(myHero);
        File.WriteAllText(Application.dataPath+"/text.txt",json);

        string json2 = JsonUtility.ToJson(myHeroList);
        File.WriteAllText(Application.dataPath+"/text2.txt",json2);
    }

    /// <summary>
    /// JsonUtility only serializes nested class instances marked Serializable, including the Hero
    /// elements inside HeroList.
    /// </summary>
    [System.Serializable]
    public class Hero
    {
        public string type_Str;
        public string name_Str;
        public string id_Str;
        public string avatar_Str;
        public string countryName_Str;
        public string countryFlag_Str;
        
    }

    [System.Serializable]
    public class HeroList
    {
       public Hero[] hero;
    }

}
