/*
 * Tracks scores, wins, losses and combo streaks for the player and the enemy, shows each on its
 * TextMeshPro label and persists them in PlayerPrefs under keys matching the field names. Start
 * loads the stored values and derives the token figures. The public AddPointTo… methods are called
 * by other scripts through the static instance and update memory, label and storage together.
 * UpdatePlayerStatus recomputes the token balance and posts the totals in a form to a remote
 * scoreboard through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.Networking;

public class ScoreManager : MonoBehaviour
{
    private const string V = "icon1";

    public TextMeshProUGUI enemyName;

    public TextMeshProUGUI playerscoreText;
    public TextMeshProUGUI playerhighscoreText;
    public TextMeshProUGUI enemyscoreText;
    public TextMeshProUGUI enemyhighscoreText;
    public TextMeshProUGUI info;
    public TextMeshProUGUI playermaxcombowinText;
    public TextMeshProUGUI enemymaxcombowinText;
    public TextMeshProUGUI playerwinText;
    public TextMeshProUGUI playercombowinText;
    public TextMeshProUGUI playerloseText;
    public TextMeshProUGUI enemywinText;
    public TextMeshProUGUI enemycombowinText;
    public TextMeshProUGUI enemyloseText;

    /// <summary>
    /// In-memory counters for the same-named PlayerPrefs keys. Each is loaded in Start and saved
    /// again by the method that changes it.
    /// </summary>
    private int playermaxcombowin;
    private int enemymaxcombowin;
    private int playerwin;
    private int playercombowin;
    private int playerlose;
    private int enemywin;
    private int enemycombowin;
    private int enemylose;
    private int playerscore;
    private int playerhighscore;
    private int enemyscore;
    private int enemyhighscore;

    /// <summary>
    /// These token figures are derived, not stored. Only usedToken has its own PlayerPrefs key.
    /// </summary>
    private int totalgameplayed;
    private int miningToken;
    private int redeemToken;
    private int balanceToken;
    private int usedToken;

    /// <summary>
    /// Set in Awake, so calls made through it by other scripts only work after this component has
    /// awakened. If several ScoreManagers exist, the last one to wake wins.
    /// </summary>
    public static ScoreManager instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// PlayerPrefs key for the account name. GetString returns an empty string if the key was never
    /// set.
    /// </summary>
    private string ukey = "accountusername";
    private string currentUsername;

    // Start is called before the first frame update
    void Start()
    {
        currentUsername = PlayerPrefs.GetString(ukey);

        usedToken = PlayerPrefs.GetInt("usedToken", 0);

        playerhighscore = PlayerPrefs.GetInt("playerhighscore", 0);
        // playerscore and enemyscore are not loaded from storage, so every session's score starts
        // at 0 and only the high scores carry over.
        playerscoreText.text = playerscore.ToString() + " pts";
        playerhighscoreText.text = "High Score: " + playerhighscore.ToString() + " pts";

        enemyhighscore = PlayerPrefs.GetInt("enemyhighscore", 0);
        enemyscoreText.text = enemyscore.ToString() + " pts";
        enemyhighscoreText.text = "High Score: " + enemyhighscore.ToString() + " pts";

        playerwin = PlayerPrefs.GetInt("playerwin", 0);
        playerwinText.text = playerwin.ToString() + " W";

        playercombowin = PlayerPrefs.GetInt("playercombowin", 0);
        playercombowinText.text = "+" + playercombowin.ToString();

        playerlose = PlayerPrefs.GetInt("playerlose", 0);
        playerloseText.text = playerlose.ToString() + " L";

        enemywin = PlayerPrefs.GetInt("enemywin", 0);
        enemywinText.text = enemywin.ToString() + " W";

        enemycombowin = PlayerPrefs.GetInt("enemycombowin", 0);
        enemycombowinText.text = "+" + enemycombowin.ToString();

        enemylose = PlayerPrefs.GetInt("enemylose", 0);
        enemyloseText.text = enemylose.ToString() + " L";

        playermaxcombowin = PlayerPrefs.GetInt("playermaxcombowin", 0);
        playermaxcombowinText.text = "/ Max " + playermaxcombowin.ToString();

        enemymaxcombowin = PlayerPrefs.GetInt("enemymaxcombowin", 0);
        enemymaxcombowinText.text = "/ Max " + enemymaxcombowin.ToString();

        totalgameplayed = playerwin + playerlose;
        // Example: high score 50, 3 wins, max combo 2 and 1 loss give 50 + 1000 + 24 + 176 - 10 =
        // 1240. redeemToken is never assigned in this class, so it stays 0, and 60 used tokens
        // leave a balance of 1180.
        miningToken = playerhighscore + 1000 + (playerwin * 8) + (playermaxcombowin *88) - (playerlose * 10);
        balanceToken = miningToken - redeemToken - usedToken;

    }

    public void AddPointToPlayerWin()
    {
        playerwin++;
        playerwinText.text = playerwin.ToString() + " W";
        PlayerPrefs.SetInt("playerwin", playerwin);
    }

    /// <summary>
    /// The current combo is only written to PlayerPrefs when it is reset. Here storage changes only
    /// when a new maximum is reached.
    /// </summary>
    public void AddPointToPlayerComboWin()
    {
        playercombowin++;
        playercombowinText.text = "+" + playercombowin.ToString();

        if (playermaxcombowin < playercombowin)
        {
            playermaxcombowin = playercombowin;
            playermaxcombowinText.text = "/ Max " + playermaxcombowin.ToString();
            PlayerPrefs.SetInt("playermaxcombowin", playercombowin);
        }
    }

    /// <summary>
    /// Subtracting the value from itself sets the combo to 0, and that 0 is saved.
    /// </summary>
    public void AddPointToPlayerComboWin2()
    {
        playercombowin-= playercombowin;
        playercombowinText.text = "+" + playercombowin.ToString();
        PlayerPrefs.SetInt("playercombowin", playercombowin);
    }

    public void AddPointToPlayerLose()
    {
        playerlose++;
        playerloseText.text = playerlose.ToString() + " L";
        PlayerPrefs.SetInt("playerlose", playerlose);
    }

    public void AddPointToEnemyWin()
    {
        enemywin++;
        enemywinText.text = enemywin.ToString() + " W";
        PlayerPrefs.SetInt("enemywin", enemywin);
    }

    public void AddPointToEnemyComboWin()
    {
        enemycombowin++;
        enemycombowinText.text = "+" + enemycombowin.ToString();

        if (enemymaxcombowin < enemycombowin)
        {
            enemymaxcombowin = enemycombowin;
            enemymaxcombowinText.text = "/ Max " + enemymaxcombowin.ToString();
            PlayerPrefs.SetInt("enemymaxcombowin", enemycombowin);
        }
    }

    public void AddPointToEnemyComboWin2()
    {
        enemycombowin -= enemycombowin;
        enemycombowinText.text = "+" + enemycombowin.ToString();
        PlayerPrefs.SetInt("enemycombowin", enemycombowin);
    }

    public void AddPointToEnemyLose()
    {
        enemylose++;
        enemyloseText.text = enemylose.ToString() + " L";
        PlayerPrefs.SetInt("enemylose", enemylose);
    }

    /// <summary>
    /// Adds 10 points per current combo win. For example, a combo of 4 adds 40, and a combo of 0
    /// adds nothing.
    /// </summary>
    public void AddPointToPlayer100()
    {
        playerscore += (playercombowin * 10);
        playerscoreText.text = playerscore.ToString() + " pts";

        // This compares against the high score loaded in Start, and that field is not updated
        // here. Each later call therefore rewrites storage as long as the score stays above the
        // starting high score.
        if (playerhighscore < playerscore)
        {
            PlayerPrefs.SetInt("playerhighscore", playerscore);
        }
    }

    /// <summary>
    /// Same pattern as AddPointToPlayer100, with a fixed step of 1. AddPointToPlayer2 and
    /// AddPointToPlayer3 use steps of 2 and 3.
    /// </summary>
    public void AddPointToPlayer()
    {
        playerscore += 1;
        playerscoreText.text = playerscore.ToString() + " pts";


        if (playerhighscore < playerscore)
        {
            PlayerPrefs.SetInt("playerhighscore", playerscore);
        }
    }

    public void AddPointToPlayer2()
    {
        playerscore += 2;
        playerscoreText.text = playerscore.ToString() + " pts";

        if (playerhighscore < playerscore)
        {
            PlayerPrefs.SetInt("playerhighscore", playerscore);
        }
    }

    public void AddPointToPlayer3()
    {
        playerscore += 3;
        playerscoreText.text = playerscore.ToString() + " pts";

        if (playerhighscore < playerscore)
        {
            PlayerPrefs.SetInt("playerhighscore", playerscore);
        }
    }

    /// <summary>
    /// The enemy methods mirror the player ones field for field and use their own PlayerPrefs keys.
    /// </summary>
    public void AddPointToEnemy100()
    {
        enemyscore += (enemycombowin * 10);
        enemyscoreText.text = enemyscore.ToString() + " pts";

        if (enemyhighscore < enemyscore)
        {
            PlayerPrefs.SetInt("enemyhighscore", enemyscore);
        }
    }

    public void AddPointToEnemy()
    {
        enemyscore += 1;
        enemyscoreText.text = enemyscore.ToString() + " pts";

        if (enemyhighscore < enemyscore)
        {
            PlayerPrefs.SetInt("enemyhighscore", enemyscore);
        }
    }

    public void AddPointToEnemy2()
    {
        enemyscore += 2;
        enemyscoreText.text = enemyscore.ToString() + " pts";

        if (enemyhighscore < enemyscore)
        {
            PlayerPrefs.SetInt("enemyhighscore", enemyscore);
        }
    }

    public void AddPointToEnemy3()
    {
        enemyscore += 3;
        enemyscoreText.text = enemyscore.ToString() + " pts";

        if (enemyhighscore < enemyscore)
        {
            PlayerPrefs.SetInt("enemyhighscore", enemyscore);
        }
    }

    /// <summary>
    /// Feeding costs 10 tokens and opening a chest costs 50. The total is saved at once but only
    /// lowers balanceToken at the next UpdatePlayerStatus.
    /// </summary>
    public void usedTokenForFeedPet()
    {
        usedToken += 10;
        PlayerPrefs.SetInt("usedToken", usedToken);
    }

    public void usedTokenForOpenChest()
    {
        usedToken += 50;
        PlayerPrefs.SetInt("usedToken", usedToken);
    }

    /// <summary>
    /// DeleteAll clears every PlayerPrefs key, including the stored username and password. The
    /// counters in memory keep their values until they are loaded again in Start.
    /// </summary>
    public void Reset()
    {
        PlayerPrefs.DeleteAll();
    }

    public void UpdatePlayerStatus()
    {
        // The game keeps the new high score in PlayerPrefs only: send that, with the balance as it
        // stands now and the tokens used as the redeemed ones (as PlayerStatus does).
        playerhighscore = PlayerPrefs.GetInt("playerhighscore", 0);
        totalgameplayed = playerwin + playerlose;
        miningToken = playerhighscore + 1000 + (playerwin * 8) + (playermaxcombowin *88) - (playerlose * 10);
        balanceToken = miningToken - redeemToken - usedToken;
        StartCoroutine(ConnectToServer(currentUsername, playerhighscore, totalgameplayed, playerwin, playerlose, playermaxcombowin, balanceToken, usedToken));
    }

    /// <summary>
    /// The parameters shadow the fields of the same names, so the form carries the values captured
    /// when the coroutine was started.
    /// </summary>
    IEnumerator ConnectToServer(string currentUsername, int playerhighscore, int totalgameplayed, int playerwin, int playerlose, int playermaxcombowin, int balanceToken, int redeemToken)
    {
        string cPassword = PlayerPrefs.GetString("password");
        string URL = "https://leaderboard.example/scoreboard?p=ACCESS_KEY";
        WWWForm form = new WWWForm();
        form.AddField("username", currentUsername);
        form.AddField("password", cPassword);
        form.AddField("highscore", playerhighscore);
        form.AddField("totalgameplayed", totalgameplayed);
        form.AddField("totalwin", playerwin);
        form.AddField("totallose", playerlose);
        form.AddField("maxcombowin", playermaxcombowin);
        form.AddField("balanceToken", balanceToken);
        form.AddField("redeemToken", redeemToken);

        // The using block disposes the request after the coroutine resumes from SendWebRequest.
        using (UnityWebRequest www = UnityEngine.Networking.UnityWebRequest.Post(URL, form))
        {
            www.downloadHandler = new DownloadHandlerBuffer();
            yield return www.SendWebRequest();

            // A failed request is only logged, and the info label keeps its previous text.
            if (www.result != UnityEngine.Networking.UnityWebRequest.Result.Success)
            {
                Debug.Log(www.error);
            }
            else
            {
                Debug.Log(www.downloadHandler.text);

                info.text = "Your result has been submitted successfully.";
            }

        }
    }
}
