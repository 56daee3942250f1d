using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class Countdown : MonoBehaviour
{

    public TextMeshProUGUI textBox;
    public float timeStart = 60.0f;


    // Start is called before the first frame update
    void Start()
    {
        textBox.text = timeStart.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        timeStart -= Time.deltaTime;
        // Rounding is only for display, so 59.6 shows as 60. The value keeps falling past zero.
        textBox.text = Mathf.Round(timeStart).ToString();

    }

}
