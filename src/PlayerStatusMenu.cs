/*
 * Runs a player status screen that shows game statistics stored on the device, derives token and
 * win-rate figures from them, and syncs with a score server over HTTP POST. Start reads wins,
 * losses, high score, max combo and used tokens from PlayerPrefs and computes the token figures.
 * It then starts loadFromURL, whose reply processData parses into profile text, deck number and
 * ranking badges before fetching the flag and avatar images. UpdatePlayerStatus posts the current
 * counters to the server. LoadData, Confirm and No form a two-step prompt whose confirmation runs
 * loadFromURL2 and processData2, overwriting local statistics with the server's values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Networking;

public class PlayerStatusMenu : MonoBehaviour
{

    public Text info;
    public Text playerNameText;
    public TextMeshProUGUI userID;
    public TextMeshProUGUI countryNameText;
    public TextMeshProUGUI playerDeckNumberText;
    public TextMeshProUGUI playerDeckNumberText2;


    /// <summary>
    /// PlayerPrefs key for the logged-in account name; AccountLogout writes an empty string to it
    /// rather than deleting it, which is why Start checks both HasKey and emptiness.
    /// </summary>
    private string ukey = "accountusername";
    private string currentUsername;
    public string playerName;
    public string countryName;
    public string playerRanking;
    public string playerDeckNumber;
    public string countryFlagURL = "";
    public string playerAvatarURL = "";
    public int playerRanking_Value;
    public int playerDeckNumber_Value;
    public int playerhighscore_Value;
    public int playermaxcombowin_Value;
    public int playerwin_Value;
    public int playerlose_Value;
    public int redeemToken_Value;
    public GameObject playerAvatarImage;
    public GameObject countryFlag;
    public GameObject top1;
    public GameObject top2;
    public GameObject top3;
    public GameObject apply;
    public GameObject PlayButton;
    public GameObject ConfirmButton;
    public GameObject NoButton;
    public string dorrenorReportURL = "";
    public TextMeshProUGUI playerhighscoreText;
    public TextMeshProUGUI playerwinText;
    public TextMeshProUGUI playermaxcombowinText;
    public TextMeshProUGUI playerloseText;
    public TextMeshProUGUI playerwinrateText;
    public TextMeshProUGUI miningTokenText;
    public TextMeshProUGUI redeemTokenText;
    public TextMeshProUGUI balanceTokenText;
    public TextMeshProUGUI playerRankingText;
    public TextMeshProUGUI currentlogintimeText;
    /// <summary>
    /// Start fills these from PlayerPrefs, processData2 replaces them with server values, and
    /// UpdatePlayerStatus sends whatever they hold at the time of the call.
    /// </summary>
    private int balanceToken = 0;
    private int miningToken = 0;
    private int redeemToken = 0;
    private int usedToken = 0;
    private int totalgameplayed = 0;
    private int playerwinrate2 = 0;
    private int playerwinrate = 0;
    private int playerwin = 0;
    private int playermaxcombowin = 0;
    private int playerlose = 0;
    private int playerhighscore = 0;
    private int newbalanceToken;

    void Start()
    {
        // Shows the local time this screen opened, formatted as day/month/year with a 24-hour
        // clock.
        System.DateTime dateTime = System.DateTime.Now;
        string thisDay = dateTime.ToString("dd/MM/yyyy HH:mm");
        currentlogintimeText.text = (thisDay);

        info.text = "Please press LOAD to load your previous data...!";


        currentUsername = "";
        countryName = "";

        // With no key or an empty name, currentUsername stays empty, yet loadFromURL still posts
        // whatever PlayerPrefs holds for the account.
        if (PlayerPrefs.HasKey(ukey))
        {
            if (PlayerPrefs.GetString(ukey) != "")
            {
                currentUsername = PlayerPrefs.GetString(ukey);
                userID.text = currentUsername;

            }
            else
            {
                info.text = "You are not loged in.";
            }
        }

        // The coroutine only sends the request here; processData runs in a later frame, after the
        // token values below have been computed.
        StartCoroutine(loadFromURL());

        playerhighscore = PlayerPrefs.GetInt("playerhighscore", 0);
        playerhighscoreText.text = playerhighscore.ToString();

        playermaxcombowin = PlayerPrefs.GetInt("playermaxcombowin", 0);
        playermaxcombowinText.text = playermaxcombowin.ToString() + " x";

        playerwin = PlayerPrefs.GetInt("playerwin", 0);
        playerwinText.text = playerwin.ToString();

        playerlose = PlayerPrefs.GetInt("playerlose", 0);
        playerloseText.text = playerlose.ToString();

        totalgameplayed = playerwin + playerlose;

        // Mining tokens are 1000 plus the high score, plus 8 per win and 88 per combo point, minus
        // 10 per loss; for example, high score 500, 3 wins, combo 2 and 1 loss give
        // 500+1000+24+176-10 = 1690.
        miningToken = playerhighscore + 1000 + (playerwin * 8) + (playermaxcombowin * 88) - (playerlose * 10);
        miningTokenText.text = miningToken.ToString();

        usedToken = PlayerPrefs.GetInt("usedToken", 0);
        // Spent tokens live under the usedToken key, which processData2 fills from the server and
        // AccountLogout resets to zero.
        redeemToken = usedToken;
        redeemTokenText.text = redeemToken.ToString();

        // With 1690 mined and 200 used, the balance is 1490.
        balanceToken = (miningToken - redeemToken);
        newbalanceToken = PlayerPrefs.GetInt("balanceToken", 0);
        balanceTokenText.text = balanceToken.ToString();

        // Guards the division below; returning here also skips the LOAD/SAVE prompt at the end, so
        // the message set earlier stays on screen.
        if (totalgameplayed == 0)
        {
            playerwinrate = 0;
            playerwinrateText.text = ("0.00%");
            return;
        }
        else
        {
            // Integer arithmetic produces the whole percent and two truncated decimals separately;
            // 2 wins of 3 games give 200/3 = 66 and 6666 - 6600 = 66, shown as 66.66 %.
            playerwinrate = playerwin * 100 / totalgameplayed;
            playerwinrate2 = ((playerwin * 10000) / totalgameplayed) - ((playerwin * 100) / totalgameplayed * 100);
            // Decimals below 10 need a leading zero: 1 win of 11 gives 9 and 909 - 900 = 9, shown
            // as 9.09 %; a zero also lands here and shows as .00.
            if (playerwinrate2 < 10)
            {
                playerwinrateText.text = playerwinrate.ToString() + (".0") + playerwinrate2.ToString() + " %";
            }
            else if(playerwinrate2 == 0)
            {
                playerwinrateText.text = playerwinrate.ToString() + (".00") + " %";
            }
            else
            {
                playerwinrateText.text = playerwinrate.ToString() + (".") + playerwinrate2.ToString() + " %";
            }
        }

        // A balance of exactly 1000 is what the formula gives when every stored counter and
        // usedToken are zero, so the prompt suggests loading; any other balance suggests saving.
        if (balanceToken == 1000)
        {
            info.text = "Please press LOAD to load your previous data...!";
        }
        else
        {
            info.text = "Please press SAVE to save your current data...!";
        }
    }
    /// <summary>
    /// Posts the stored account name and passes the buffered text reply to processData; on a
    /// network or HTTP error it only logs, so the screen keeps its local values.
    /// </summary>
    IEnumerator loadFromURL()
    {
        string URL = "https://scoreportal.example/dorrenor-detail?p=1314520";

        // Create form to send with post request
        WWWForm form = new WWWForm();

        form.AddField("username", PlayerPrefs.GetString("accountusername"));

        using (UnityWebRequest www = UnityWebRequest.Post(URL, form))
        {
            www.downloadHandler = new DownloadHandlerBuffer();
            yield return www.SendWebRequest();

            if (www.result != UnityWebRequest.Result.Success)
            {
                Debug.Log(www.error);
            }

            else
            {
                processData(www.downloadHandler.text);
            }
        }
    }
    public void processData(string data)
    {

        // Repeats Start's LOAD/SAVE prompt using the balance Start computed before the reply
        // arrived, which replaces the not-logged-in message.
        if (balanceToken == 1000)
        {
            info.text = "Please press LOAD to load your previous data...!";
        }
        else
        {
            info.text = "Please press SAVE to save your current data...!";
        }

        // The reply must hold at least 17 pipe-separated fields: 1 name, 2 country, 5 flag URL, 6
        // ranking, 7 avatar URL, 8 deck number and 16 report URL. Fewer fields throw
        // IndexOutOfRangeException, and a non-numeric ranking or deck number throws
        // FormatException, which stops the method before the images are requested.
        string[] sliceOne = data.Split('|');
        playerName = sliceOne[1];
        playerNameText.text = playerName;
        countryName = sliceOne[2];
        countryNameText.text = countryName;

        countryFlagURL = sliceOne[5];

        // These locals share names with fields, so this method never changes the playerRanking and
        // playerDeckNumber fields or their _Value counterparts.
        string playerRanking = sliceOne[6];
        int playerRanking_Value = System.Int32.Parse(playerRanking);
        playerRankingText.text = playerRanking_Value.ToString();
        PlayerPrefs.SetInt("playerRanking", playerRanking_Value);

        playerAvatarURL = sliceOne[7];
        PlayerPrefs.SetString("playerAvatarURL", playerAvatarURL);

        string playerDeckNumber = sliceOne[8];
        int playerDeckNumber_Value = System.Int32.Parse(playerDeckNumber);
        PlayerPrefs.SetInt("playerDeckNumber", playerDeckNumber_Value);

        dorrenorReportURL = sliceOne[16];

        // Ranks 1 to 3 turn on exactly one badge; any other rank, including 0, hides all three.
        if(playerRanking_Value == 1)
        {
            top1.SetActive(true);
            top2.SetActive(false);
            top3.SetActive(false);
        }
        else if(playerRanking_Value == 2)
        {
            top1.SetActive(false);
            top2.SetActive(true);
            top3.SetActive(false);
        }
        else if(playerRanking_Value == 3)
        {
            top1.SetActive(false);
            top2.SetActive(false);
            top3.SetActive(true);
        }

        else
        {
            top1.SetActive(false);
            top2.SetActive(false);
            top3.SetActive(false);
        }


        // Writes the text form under the same key just set as an int; BackODeck reads it back with
        // GetString.
        PlayerPrefs.SetString("playerDeckNumber", playerDeckNumber);
        

        playerRankingText.text = playerRanking_Value.ToString();

        // Pads to three digits by adding zeros in front of the received text: 7 becomes No.007, 42
        // becomes No.042 and 123 stays No.123.
        if (playerDeckNumber_Value == 0)
        {
            playerDeckNumberText.text = ("No.000");
            playerDeckNumberText2.text = ("No.000");
        }
        else if (playerDeckNumber_Value >= 100)
        {
            playerDeckNumberText.text = ("No.") + playerDeckNumber;
            playerDeckNumberText2.text = ("No.") + playerDeckNumber;
        }
        else if (playerDeckNumber_Value >= 10)
        {
            playerDeckNumberText.text = ("No.0") + playerDeckNumber;
            playerDeckNumberText2.text = ("No.0") + playerDeckNumber;
        }
        else
        {
            playerDeckNumberText.text = ("No.00") + playerDeckNumber;
            playerDeckNumberText2.text = ("No.00") + playerDeckNumber;
        }
        StartCoroutine(DownloadImage(countryFlagURL));
        StartCoroutine(DownloadAvatarImage(playerAvatarURL));
    }
    /// <summary>
    /// Replaces the flag's Image sprite only on success; the using declaration disposes the request
    /// when the coroutine ends.
    /// </summary>
    IEnumerator DownloadImage(string countryFlagURL)
    {
        using UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagURL);
        yield return request.SendWebRequest();
        if (request.result != UnityWebRequest.Result.Success)
        {
            Debug.Log(request.error);
        }
        else
        {
            Texture2D tex2D = ((DownloadHandlerTexture)request.downloadHandler).texture;
            Sprite newSprite = SpriteFromTexture2D(tex2D);
            countryFlag.GetComponent<Image>().sprite = newSprite;

        }
    }
    IEnumerator DownloadAvatarImage(string playerAvatarURL)
    {
        using UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerAvatarURL);
        yield return request.SendWebRequest();
        if (request.result != UnityWebRequest.Result.Success)
        {
            Debug.Log(request.error);
        }
        else
        {
            Texture2D tex2D = ((DownloadHandlerTexture)request.downloadHandler).texture;
            Sprite newSprite = SpriteFromTexture2D(tex2D);
            playerAvatarImage.GetComponent<Image>().sprite = newSprite;
        }
    }
    Sprite SpriteFromTexture2D(Texture2D texture)
    {
        // Covers the whole texture, with a centred pivot at 100 pixels per unit.
        return Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100.0f);
    }
    public void UpdatePlayerStatus()
    {


        // The arguments are copied from the fields now, so changes made during the request do not
        // alter what is sent.
        StartCoroutine(ConnectToServer(

                    currentUsername, playerhighscore, totalgameplayed,
                    playerwin, playerlose, playermaxcombowin, balanceToken, redeemToken

                ));

    }

    IEnumerator ConnectToServer(

          string currentUsername, int playerhighscore, int totalgameplayed, int playerwin, int playerlose,
          int playermaxcombowin, int balanceToken, int redeemToken

        )
    {
        // The password kept in PlayerPrefs is sent together with the counters; AccountLogout
        // clears it to an empty string.
        string password = PlayerPrefs.GetString("password");
        string URL = "https://scoreportal.example/dorrenor-scoreboard?p=1314520";

        // Create form to send with post request
        WWWForm form = new WWWForm();

        // Append the form with the username and password the user
        // attempted to login with
        form.AddField("username", currentUsername);
        form.AddField("password", password);
        form.AddField("highscore", playerhighscore);
        form.AddField("totalgameplayed", totalgameplayed);
        form.AddField("totalwin", playerwin);
        form.AddField("totallose", playerlose);
        form.AddField("maxcombowin", playermaxcombowin);
        form.AddField("balanceToken", balanceToken);
        form.AddField("redeemToken", redeemToken);

        // Submit the request to insert score
        using (UnityWebRequest www = UnityWebRequest.Post(URL, form))
        {
            www.downloadHandler = new DownloadHandlerBuffer();
            yield return www.SendWebRequest();

            if (www.result != UnityWebRequest.Result.Success)
            {
                Debug.Log(www.error);
            }

            else
            {
                info.text = ("Your Data has been updated to server successfully");


                // The tuple is a single argument to string.Join, so the log shows its ToString
                // form: the eight values in parentheses, separated by commas.
                Debug.Log("Submited Info: " + string.Join(", ",
                     (currentUsername, playerhighscore, totalgameplayed, playerwin, playerlose,
                     playermaxcombowin, balanceToken, redeemToken)));

            }


        }

    }

    public void GameStart()
    {
        SceneManager.LoadScene("OpponentSelection");
    }


    public void AccountLogout()
    {
        info.text = "You are just loged out.";
        // Clears identity and statistics, so the next Start computes a balance of 1000 and shows
        // the not-logged-in message.
        currentUsername = "";
        PlayerPrefs.SetString(ukey, currentUsername);
        PlayerPrefs.SetString("password", "");
        playerAvatarURL = "";
        PlayerPrefs.SetString("playerAvatarURL", playerAvatarURL);

        // The scene switch finishes after this method returns, so the PlayerPrefs writes below
        // still run.
        SceneManager.LoadScene("Login");
        PlayerPrefs.SetInt("playerhighscore", 0);
        PlayerPrefs.SetInt("playermaxcombowin", 0);
        PlayerPrefs.SetInt("playerwin", 0);
        PlayerPrefs.SetInt("playerlose", 0);

        PlayerPrefs.SetInt("selectedHeroOption", 0);
        PlayerPrefs.SetInt("selectedOpponentOption", 0);

         
        PlayerPrefs.SetInt("usedToken", 0);
    }
    public void ViewLeaderboard()
    {
        SceneManager.LoadScene("HighscoreRanking");
    }
    public void CardGameDetail()
    {
        SceneManager.LoadScene("DorreNorCardGameDetail");
    }
    public void DorreNor()
    {
        SceneManager.LoadScene("DorreNorReport");
    }
    public void Apply()
    {
        Application.OpenURL("https://scoreportal.example/sign-up/sample-store");


    }
    public void FullVeriosn()
    {
        // A value of "-" in field 16 means there is no full report and shows the apply button; any
        // other value is opened as a URL.
        if (dorrenorReportURL == "-")
        {
            apply.SetActive(true);
            info.text = "You don't have full version DorreNor report, click APPLY NOW!";
        }
        else
        {
            Application.OpenURL(dorrenorReportURL);
        }

    }
    public void Shopping()
    {
        SceneManager.LoadScene("Shopping");


    }
    public void Get0Deck()
    {
        // Stores deck 0 as text and shows No.000 on the second label only; the first label keeps
        // the server's value.
        playerDeckNumber = "0";
        PlayerPrefs.SetString("playerDeckNumber", playerDeckNumber);
        playerDeckNumberText2.text = ("No.00") + playerDeckNumber;

    }
    public void BackODeck()
    {

        // The reload finishes only in a later frame, so the lines below show the value already
        // stored, such as 0 from Get0Deck; processData then overwrites both labels when the reply
        // arrives.
        StartCoroutine(loadFromURL());
        // Falls back to the current field when the key is missing; a non-numeric stored value
        // makes Int32.Parse throw.
        playerDeckNumber = PlayerPrefs.GetString("playerDeckNumber", playerDeckNumber);
        playerDeckNumber_Value = System.Int32.Parse(playerDeckNumber);
        if (playerDeckNumber_Value == 0)
        {
            playerDeckNumberText2.text = ("No.000");
        }
        else if (playerDeckNumber_Value >= 100)
        {
            playerDeckNumberText2.text = ("No.") + playerDeckNumber;
        }
        else if (playerDeckNumber_Value >= 10)
        {
            playerDeckNumberText2.text = ("No.0") + playerDeckNumber;
        }
        else
        {
            playerDeckNumberText2.text = ("No.00") + playerDeckNumber;
        }
    }

    public void LoadData()
    {
        // Any recorded game makes the prompt warn about overwriting; either way, the Play button
        // is swapped for Confirm and No until one of them is pressed.
        if (totalgameplayed != 0)
        {
           
            info.text = "Hi, are you confirm to overwrite your current play data?";
        }
        else
        {
            info.text = "Then press the YES button!";
        }

        PlayButton.SetActive(false);
        ConfirmButton.SetActive(true);
        NoButton.SetActive(true);
    }

    public void Confirm()
    {
        info.text = "Yes, it's loading data now............";
        // The buttons are restored at once, without waiting for the download to finish.
        StartCoroutine(loadFromURL2());
        PlayButton.SetActive(true);
        ConfirmButton.SetActive(false);
        NoButton.SetActive(false);

    }
    public void No()
    {

        info.text = "Please continue enjoying your game play and save your data frequently!";

        ConfirmButton.SetActive(false);
        NoButton.SetActive(false);
        PlayButton.SetActive(true);
    }

    /// <summary>
    /// Sends the same request as loadFromURL, but the reply goes to processData2, which overwrites
    /// the local statistics.
    /// </summary>
    IEnumerator loadFromURL2()
    {
        string URL = "https://scoreportal.example/dorrenor-detail?p=1314520";

        // Create form to send with post request
        WWWForm form = new WWWForm();

        form.AddField("username", PlayerPrefs.GetString("accountusername"));

        using (UnityWebRequest www = UnityWebRequest.Post(URL, form))
        {
            www.downloadHandler = new DownloadHandlerBuffer();
            yield return www.SendWebRequest();

            if (www.result != UnityWebRequest.Result.Success)
            {
                Debug.Log(www.error);
            }

            else
            {
                processData2(www.downloadHandler.text);
            }
        }
    }
    public void processData2(string data)
    {
        info.text = "Loading data...!";

        // Reads field 3 for high score, 4 for max combo, 12 for wins, 13 for losses and 15 for
        // redeemed tokens; each one updates its field, its label and PlayerPrefs, so the next
        // Start sees the server values.
        string[] dataArray = data.Split('|');

        playerhighscore_Value = System.Int32.Parse(dataArray[3]);
        playerhighscore = playerhighscore_Value;
        playerhighscoreText.text = playerhighscore_Value.ToString();
        PlayerPrefs.SetInt("playerhighscore", playerhighscore_Value);

        playermaxcombowin_Value = System.Int32.Parse(dataArray[4]);
        playermaxcombowin = playermaxcombowin_Value;
        playermaxcombowinText.text = playermaxcombowin_Value.ToString();
        PlayerPrefs.SetInt("playermaxcombowin", playermaxcombowin_Value);

        playerwin_Value = System.Int32.Parse(dataArray[12]);
        playerwin = playerwin_Value;
        playerwinText.text = playerwin_Value.ToString();
        PlayerPrefs.SetInt("playerwin", playerwin_Value);

        playerlose_Value = System.Int32.Parse(dataArray[13]);
        playerlose = playerlose_Value;
        playerloseText.text = playerlose_Value.ToString();
        PlayerPrefs.SetInt("playerlose", playerlose_Value);

        // Redeemed tokens may arrive with decimals; the invariant culture accepts a dot separator
        // on any device locale, and FloorToInt drops the fraction, so 12.9 becomes 12.
        float redeemToken_Float = System.Single.Parse(dataArray[15], System.Globalization.CultureInfo.InvariantCulture);
        redeemToken_Value = Mathf.FloorToInt(redeemToken_Float);
        redeemToken = redeemToken_Value;
        redeemTokenText.text = redeemToken_Value.ToString();
        PlayerPrefs.SetInt("usedToken", redeemToken_Value);

        totalgameplayed = (playerwin_Value + playerlose_Value);

        // Uses the same formula as Start's mining tokens minus redeemed tokens, done in one step;
        // miningToken and its label are not refreshed here.
        balanceToken = playerhighscore_Value + 1000 + (playerwin_Value * 8) + (playermaxcombowin_Value * 88) - (playerlose_Value * 10) - redeemToken_Value;
        balanceTokenText.text = balanceToken.ToString();

        // Formats the win rate the same way as Start, but without an early return, so the success
        // message below always appears.
        if (totalgameplayed == 0)
        {
            playerwinrate = 0;
            playerwinrateText.text = ("0.00%");
        }
        else
        {
            playerwinrate = playerwin_Value * 100 / totalgameplayed;
            playerwinrate2 = ((playerwin_Value * 10000) / totalgameplayed) - ((playerwin_Value * 100) / totalgameplayed * 100);
            if (playerwinrate2 < 10)
            {
                playerwinrateText.text = playerwinrate.ToString() + (".0") + playerwinrate2.ToString() + " %";
            }
            else if (playerwinrate2 == 0)
            {
                playerwinrateText.text = playerwinrate.ToString() + (".00") + " %";
            }
            else
            {
                playerwinrateText.text = playerwinrate.ToString() + (".") + playerwinrate2.ToString() + " %";
            }
        }
        info.text = "Your data has been loaded successfully!";
    }

}
