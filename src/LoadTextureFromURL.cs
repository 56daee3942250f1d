/*
 * Downloads an image from a configured address when the scene starts and shows it as the main
 * texture of this object's renderer material.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine;

public class LoadTextureFromURL : MonoBehaviour
{
    public string TextureURL = "";
    // Start is called before the first frame update
    void Start()
    {
        // Starts the download once, using whatever TextureURL holds at Start. Later changes to the
        // field have no effect.
        StartCoroutine(DownloadImage(TextureURL));

    }

    // Update is called once per frame
    void Update()
    {

    }






    IEnumerator DownloadImage(string MediaUrl)
    {
        using UnityWebRequest request = UnityWebRequestTexture.GetTexture(MediaUrl);
        yield return request.SendWebRequest();
        // On failure only the error is logged, and the material keeps its current texture.
        if (request.result != UnityWebRequest.Result.Success)
            Debug.Log(request.error);
        else
            gameObject.GetComponent<Renderer>().material.mainTexture = ((DownloadHandlerTexture)request.downloadHandler).texture;
    }
}
