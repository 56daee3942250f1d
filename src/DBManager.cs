using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.Networking;
using UnityEngine.UI;
#if UNITY_EDITOR
using UnityEditor;
#endif





public class DBManager : MonoBehaviour
{
    public Image img; // Assign


    string imageString;

    private void Start()
    {
        
        // Construct "base64" for photos
        byte[] bytes = img.sprite.texture.EncodeToPNG();
        imageString = Convert.ToBase64String(bytes);
        StartCoroutine(Upload());
    }

    IEnumerator Upload()
    {
        // Package the image as a "form" and record the "Upload/picture" tag
        WWWForm form = new WWWForm();
        form.AddField("image", imageString);


        using (UnityWebRequest www = UnityWebRequest.Post("https://scoreportal.example/picture-upload?p=1314520", form))
        {

            yield return www.SendWebRequest();

            if (www.result != UnityWebRequest.Result.Success)
                Debug.Log(www.error);
            else
                Debug.Log(www.downloadHandler.text);

        }
    }
}
