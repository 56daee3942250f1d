/*
 * Fills a dictionary keyed by short strings with ScoreAchiever objects and reads values back both
 * by indexer and by TryGetValue.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using TMPro;

public class jsonDataClass
{
    /// <summary>
    /// jsonDataClass is not a MonoBehaviour, so Unity never calls this Start. It runs only if code
    /// in this class calls it.
    /// </summary>
    void Start()
    {
        
        Dictionary<string, ScoreAchiever> dictionary_of_heroes_Dic = new Dictionary<string, ScoreAchiever>();

        ScoreAchiever sa1_ScoreAchiever = new ScoreAchiever("A", "B", "C", "D", 1, 2);
        ScoreAchiever sa2_ScoreAchiever = new ScoreAchiever("E", "F", "G", "H", 3, 4 );
        ScoreAchiever sa3_ScoreAchiever = new ScoreAchiever("I", "J", "K", "L", 5, 6);
        

        dictionary_of_heroes_Dic.Add("M",sa1_ScoreAchiever);
        dictionary_of_heroes_Dic.Add("N",sa2_ScoreAchiever);

        // The indexer throws KeyNotFoundException for an absent key. "N" was added just above.
        ScoreAchiever tmp2 = dictionary_of_heroes_Dic["N"];

        ScoreAchiever tmp1;
        // "O" was never added, so TryGetValue returns false and sets tmp1 to the default value
        // without throwing.
        dictionary_of_heroes_Dic.TryGetValue("O", out tmp1);



    }


}
