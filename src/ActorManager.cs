using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.IO;
using TMPro;
/// <summary>
/// Picks a hero and then an opponent on one screen. viewType_Str chooses the list, the PlayerPrefs
/// key and the JSON file name.
/// </summary>
public class ActorManager : MonoBehaviour
{
    public PlayerInfoList playerInfoList_Pil;   // Declare PlayerInfoList object

    public TextMeshProUGUI titleText;           // The Text will display "Choose Your Hero"
    public TextMeshProUGUI nameText;            // The Text will display name of the selected character
    public TextMeshProUGUI idText;              // The Text will display avatar id of the selected character
    public TextMeshProUGUI countryText;         // The Text will display where the selected character comes from
    public Image countryFlag;                   // Display the country flag
    public SpriteRenderer artworkSprite;        // Display the avatar of the selected character
    private int selectedOption;                 // Save the current selected option

    /// <summary>
    /// Any value other than "Hero" is treated as Opponent throughout.
    /// </summary>
    public string viewType_Str="Hero";        // 选择的角色类型: Hero or Opponent

    void Start()
    {
        Debug.Log(viewType_Str);

        if (viewType_Str == "Hero")
        {
            titleText.text = "Choose Your Hero";        // Display the Title text
            GetHeroData();  // Get all heroes data


        }
        else
        {
            titleText.text = "Choose Your Opponent";        // Display the Title text
            GetOpponentData();  // Get all oppoents data
        }

        // The key is "selectedHeroOption" or "selectedOpponentOption". The stored index must be a
        // valid index into the list just loaded, since UpdateActor indexes it directly.
        if (!PlayerPrefs.HasKey("selected" + viewType_Str + "Option"))
            selectedOption = 0;
        else
            Load();             // Load the PlayerPrefs data
        UpdateActor(selectedOption);    // Display the selected hero or opponent
        // Writes the current list to persistentDataPath as HeroData.json or OpponentData.json.
        WriteJson();
    }

    // 下一个选项
    public void NextOption()
    {
        // Wraps forward, so with 13 heroes index 12 goes to 0.
        selectedOption++;   // selectedOption + 1
        if (viewType_Str == "Hero")
        {
            // 如果当前选中的选项大于或等于所有英雄列表的总数 则当前选项赋值为0
            if (selectedOption >= playerInfoList_Pil.hero_PiLst.Count)
            {
                selectedOption = 0;
            }
        }
        else
        {
            // 如果当前选中的选项大于或等于所有对手列表的总数 则当前选项赋值为0
            if (selectedOption >= playerInfoList_Pil.opponent_PiLst.Count)
            {
                selectedOption = 0;
            }
        }
        UpdateActor(selectedOption);    // Display the selected hero or opponent
    }

    // 上一个选项
    public void BackOption()
    {
        // Wraps backward from 0 to Count - 1, e.g. 12 with 13 heroes. An empty list would give -1.
        selectedOption--;   // selectedOption - 1
        // 如果当前选中的选项小于0 则根据类型判断为所有英雄列表的总数或对手列表的总数
        if (selectedOption < 0)
        {
            if (viewType_Str == "Hero")
                selectedOption = playerInfoList_Pil.hero_PiLst.Count - 1;
            else
                selectedOption = playerInfoList_Pil.opponent_PiLst.Count - 1;
        }
        UpdateActor(selectedOption);    // Display the selected hero or opponent

    }

    // Display the selected hero or opponent
    private void UpdateActor(int selectedOption)
    {
        if (viewType_Str == "Hero")
        {
            // Load data from the framework object
            artworkSprite.sprite = Resources.Load<Sprite>(Path.ChangeExtension(playerInfoList_Pil.hero_PiLst[selectedOption].avatar_Str, null));
            nameText.text = playerInfoList_Pil.hero_PiLst[selectedOption].name_Str;
            idText.text = playerInfoList_Pil.hero_PiLst[selectedOption].id_Str;
            countryText.text = playerInfoList_Pil.hero_PiLst[selectedOption].countryName_Str;
        }
        else
        {
            // Load data from the framework object
            artworkSprite.sprite = Resources.Load<Sprite>(Path.ChangeExtension(playerInfoList_Pil.opponent_PiLst[selectedOption].avatar_Str, null));
            nameText.text = playerInfoList_Pil.opponent_PiLst[selectedOption].name_Str;
            idText.text = playerInfoList_Pil.opponent_PiLst[selectedOption].id_Str;
            countryText.text = playerInfoList_Pil.opponent_PiLst[selectedOption].countryName_Str;
        }

    }

    /// <summary>
    /// Called only after HasKey succeeded, so GetInt's default of 0 never applies here.
    /// </summary>
    private void Load()
    {
        selectedOption = PlayerPrefs.GetInt("selected" + viewType_Str + "Option");      //Load
    }

    /// <summary>
    /// The index is stored under the current view type, so Hero and Opponent selections are kept
    /// apart.
    /// </summary>
    public void Save()
    {
        PlayerPrefs.SetInt("selected" + viewType_Str + "Option", selectedOption);       //Save
        WriteJson();
    }

    private void WriteJson()
    {
        string playerInfoList_Str = JsonUtility.ToJson(playerInfoList_Pil);
        File.WriteAllText(Application.persistentDataPath + "/" + viewType_Str + "Data.json", playerInfoList_Str, System.Text.Encoding.UTF8);
    }

    /// <summary>
    /// Switches to Opponent and reruns Start, which reloads the opponent list and its saved index.
    /// Confirm itself does not save the hero choice.
    /// </summary>
    public void Confirm()
    {
        if (viewType_Str == "Hero")
        {
            viewType_Str = "Opponent";
            Start();
        }
        else
        {
            // Go to the next page
            SceneManager.LoadScene("VS");
        }
    }

    /// <summary>
    /// From Opponent this returns to the hero view by rerunning Start. From Hero it leaves the
    /// scene.
    /// </summary>
    public void Back()
    {
        if (viewType_Str == "Hero")
        {
            SceneManager.LoadScene("Login");
        }
        else
        {
            viewType_Str = "Hero";
            Start();
        }

    }

    //Get Data for all Hero Json
    public void GetHeroData()
    {
        // Replaces any list assigned in the Inspector. When the JSON file exists, its contents win
        // over the defaults below.
        playerInfoList_Pil = new PlayerInfoList();
        string jsonPath = Application.persistentDataPath + "/HeroData.json";
        if (File.Exists(jsonPath))
        {
            string playerInfoList_Str = File.ReadAllText(jsonPath, System.Text.Encoding.UTF8);
            playerInfoList_Pil = JsonUtility.FromJson<PlayerInfoList>(playerInfoList_Str);
        }
        else
        {
            string avatarPath = "Heroes/";
            // The three lists are read in parallel by index and must have the same length, since
            // the loop counts only name_List.
            List<string> name_List = new List<string> { "Random Hero", "Falcon", "Nova", "Drift", "Quill", "Mr .QZ", "K.Storm", "Zephyr", "RTX", "Orion", "Ember", "Lumen", "Tundra" };
            List<string> id_List = new List<string> { "Unknown", "hero002", "player03", "player04", "player05", "player06", "PRO00000001", "hero001", "player09", "player10", "player11", "player12", "Tundra" };
            List<string> countryName_List = new List<string> { "Unknown", "Malaysia", "Malaysia", "Malaysia", "Malaysia", "Malaysia", "Malaysia", "Malaysia", "Malaysia", "Malaysia", "Malaysia", "Malaysia", "India" };

            for (int i = 0; i < name_List.Count; i++)
            {
                PlayerInfo playerInfo_Pil = new PlayerInfo();       // Declare PlayerInfo object
                playerInfo_Pil.name_Str = name_List[i];             // Add item
                playerInfo_Pil.id_Str = id_List[i];                 // Add item
                // Example: "Falcon" gives avatar_Str "LargeSize/Heroes/Falcon.jpg" and flag
                // "Malaysia.png", so names double as file names.
                playerInfo_Pil.avatar_Str = "LargeSize/" + avatarPath + playerInfo_Pil.name_Str + ".jpg";  // Add item
                playerInfo_Pil.countryName_Str = countryName_List[i];                    // Add item
                playerInfo_Pil.countryFlag_Str = countryName_List[i] + ".png";                // Add item
                playerInfoList_Pil.AddHero(playerInfo_Pil);         // Add framework to PlayerInfoList integration object
            }
        }
    }

    //Get All Opponent Data Json
    public void GetOpponentData()
    {
        playerInfoList_Pil = new PlayerInfoList();
        string jsonPath = Application.persistentDataPath + "/OpponentData.json";
        if (File.Exists(jsonPath))
        {
            string playerInfoList_Str = File.ReadAllText(jsonPath, System.Text.Encoding.UTF8);
            playerInfoList_Pil = JsonUtility.FromJson<PlayerInfoList>(playerInfoList_Str);
        }
        else
        {
            // Opponents also take avatars from the Heroes folder, e.g.
            // "LargeSize/Heroes/Ronin.jpg".
            string avatarPath = "Heroes/";
            // The same parallel-list rule applies here: 12 names, 12 ids and 12 countries.
            List<string> name_List = new List<string> { "Random Opponent", "Ronin", "Kaze", "Raiden", "Kumo", "Hoshi", "Yuki", "Master Ko", "Lotus", "Kestrel", "Jade", "Mr. Zenko" };
            List<string> id_List = new List<string> { "Unknown", "opponent01", "JP00000001", "JP00000002", "opponent04", "MY00000001", "MY00000002", "opponent07", "opponent08", "opponent09", "opponent10", "Zenko" };
            List<string> countryName_List = new List<string> { "Unknown", "Japan", "Japan", "Japan", "Japan", "Japan", "Japan", "Malaysia", "Vietname", "Cambodia", "China", "Japan" };

            for (int i = 0; i < name_List.Count; i++)
            {
                PlayerInfo playerInfo_Pil = new PlayerInfo();       // Declare PlayerInfo object
                playerInfo_Pil.name_Str = name_List[i];             // Add item
                playerInfo_Pil.id_Str = id_List[i];                 // Add item
                playerInfo_Pil.avatar_Str = "LargeSize/" + avatarPath + playerInfo_Pil.name_Str + ".jpg";  // Add item
                playerInfo_Pil.countryName_Str = countryName_List[i];                    // Add item
                playerInfo_Pil.countryFlag_Str = countryName_List[i] + ".png";                // Add item
                playerInfoList_Pil.AddOpponent(playerInfo_Pil);         // Add framework to PlayerInfoList integration object
            }
        }
    }
}
