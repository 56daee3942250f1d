using UnityEngine;

public class c_BrowserManager : MonoBehaviour
{
    public GameObject fileBrowserObj;
    public GameObject filePhoto;
    public Texture defaultTexture;
    private Texture fileTexture;
    public TextMesh fileNameText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
