/*
 * Posts an empty form to a ranking address when the scene starts. On success it splits the text
 * reply into records and logs the fields of the first record.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using TMPro;

public class jsonController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(loadFromURL());
    }

    IEnumerator loadFromURL(){

        WWWForm form = new WWWForm();
        string URL = "https://leaderboard.example/ranking?p=ACCESS_KEY"; 

        using(UnityWebRequest www = UnityEngine.Networking.UnityWebRequest.Post(URL,form))
        {
            www.downloadHandler = new DownloadHandlerBuffer();
            // Control returns here after the request finishes, whether it succeeded or failed.
            yield return www.SendWebRequest();

             if(www.result != UnityEngine.Networking.UnityWebRequest.Result.Success)
             {
                    Debug.Log(www.error);
             }else{
                    Debug.Log(URL);
                    Debug.Log("Received: " + www.downloadHandler.text);
                    processData(www.downloadHandler.text);
             }
            
        }

        
    }

    void processData(string data){

        // Records are separated by '/' and fields by '|'. For example, "a|b|c|d|e/f|g…" logs "a b
        // c d e".
        string[] sep1 = data.Split('/');

        Debug.Log(sep1);

        string[] sep2 = sep1[0].Split('|');
        // The guard ensures sep2[0] through sep2[4] exist before they are indexed.
        if (sep2.Length < 5) // no record, e.g. an empty leaderboard
            return;

        Debug.Log(sep2[0] + " " +sep2[1] + " " +sep2[2]+ " " +sep2[3]+ " " +sep2[4] );

    }



    
}
