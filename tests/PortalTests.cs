/*
 * Runs the portal scenes against a PortalServer started on a free loopback port for each test,
 * with its own temporary copy of players.txt. UNITY_WEB_BASE points the scenes at that server. The
 * checks cover the screen text, PlayerPrefs, the captured log and the records file. Records are
 * '|'-separated lines: field 0 is the user, 1 the display name, 3 the high score, 4 the max combo
 * win, and 11 to 15 are games, wins, losses, balance and tokens redeemed. The file is read again
 * on each access, so it reflects whatever the portal has written by then.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

/// <summary>
/// The scenes that talk to the web portals, played against the portal stand-in on a port of its own
/// with a copy of players.txt.
/// </summary>
public class PortalTests : SceneTest
{
    /// <summary>
    /// A fresh file name per test instance, so the records one test changes never reach another
    /// test.
    /// </summary>
    readonly string data = Path.Combine(Path.GetTempPath(), "portal-" + Guid.NewGuid().ToString("N") + ".txt");
    readonly WebApplication portal;

    public PortalTests()
    {
        File.Copy(Path.Combine(AppContext.BaseDirectory, "players.txt"), data);
        // Binding port 0 makes the OS pick a free port. The listener is stopped at once so the
        // portal can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string url = "http://127.0.0.1:" + port;
        // The server is started and awaited before any scene loads, so the first request already
        // finds it listening.
        portal = PortalServer.Build(new[] { "--urls", url, "--data", data });
        portal.StartAsync().GetAwaiter().GetResult();
        // This runs after SceneTest's constructor, which clears UNITY_WEB_BASE, so this URL is the
        // one the scenes use.
        Environment.SetEnvironmentVariable("UNITY_WEB_BASE", url);
    }

    public override void Dispose()
    {
        // The portal is stopped and its copy of the records deleted before base.Dispose restores
        // the console and checks Engine.Errors.
        portal.StopAsync().GetAwaiter().GetResult();
        ((IDisposable)portal).Dispose();
        File.Delete(data);
        base.Dispose();
    }

    string[][] Records => File.ReadAllLines(data).Select(line => line.Split('|')).ToArray();
    string[] Record(string user) => Records.Single(r => r[0] == user);
    /// <summary>
    /// Sorts by high score, highest first; OrderByDescending keeps file order among equal scores.
    /// </summary>
    string[][] Ranked => Records.OrderByDescending(r => long.Parse(r[3])).ToArray();

    static void SetInts(params (string Key, int Value)[] prefs)
    {
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// Matches a whole screen line "  [name]", the form an active object takes; the newline stops a
    /// longer line from matching.
    /// </summary>
    static bool Shown(string name) => Screen.Contains("  [" + name + "]\n");

    [Fact]
    public void PlayerStatusShowsThePlayerBadgesAndSavedStats()
    {
        // Win rate is 70 / (70 + 50) = 58.33 %. The mined tokens shown are 1000 + 45210 + 70*8 +
        // 6*88 - 50*10 = 46798, and the balance is 46798 - 200 = 46598.
        SetInts(("playerwin", 70), ("playerlose", 50), ("playerhighscore", 45210), ("playermaxcombowin", 6), ("usedToken", 200));
        Do("pref accountusername tester", "load PlayerStatus");
        foreach (string line in new[] { "playerNameText: Test Player", "userID: tester", "countryNameText: Malaysia",
            "playerRankingText: 19", "playerDeckNumberText: No.007", "playerDeckNumberText2: No.007",
            "countryFlag: image 16x16", "playerAvatarImage: image 16x16",
            "playerhighscoreText: 45210", "playerwinText: 70", "playerloseText: 50", "playermaxcombowinText: 6 x",
            "playerwinrateText: 58.33 %", "miningTokenText: 46798", "redeemTokenText: 200", "balanceTokenText: 46598",
            "info: Please press SAVE to save your current data...!" })
            Assert.Contains(line, Screen);
        // Rank 19 gets none of the top badges.
        Assert.DoesNotContain("[top", Screen);

        string[] badges = { "top1", "top2", "top3" };
        for (int rank = 1; rank <= 3; rank++)
        {
            // Each of the three best users shows its own rank and exactly its own badge.
            Do("pref accountusername " + Ranked[rank - 1][0], "load PlayerStatus");
            Assert.Contains("playerRankingText: " + rank, Screen);
            Assert.Equal(badges.Select(b => b == "top" + rank), badges.Select(Shown));
        }

        Do("pref accountusername nobody", "load PlayerStatus");
        // The portal answers 404 for an unknown user. The name, country, rank and deck fields stay
        // off the screen, and the flag has no image.
        Assert.Contains("HTTP/1.1 404", Log.ToString());
        foreach (string text in new[] { "playerNameText:", "countryNameText:", "playerRankingText:", "playerDeckNumberText" })
            Assert.DoesNotContain(text, Screen);
        Assert.Contains("countryFlag: image none", Screen);

        Do("click AccountLogout", "load PlayerStatus"); // no user and no saved games
        Assert.Contains("info: You are not loged in.", Screen);
    }

    [Fact]
    public void PlayerStatusUpdateSendsTheStatsToTheRecord()
    {
        SetInts(("playerwin", 3), ("playerlose", 1), ("playerhighscore", 500), ("playermaxcombowin", 2), ("usedToken", 10));
        Do("pref accountusername tester", "load PlayerStatus", "click UpdatePlayerStatus");
        Assert.Contains("info: Your Data has been updated to server successfully", Screen);
        string[] record = Record("tester");
        // highscore, max combo win, games, wins, losses, balance (1000 + 500 + 3*8 + 2*88 - 1*10 - 10), redeemed
        Assert.Equal(new[] { "500", "2", "4", "3", "1", "1680", "10" }, new[] { 3, 4, 11, 12, 13, 14, 15 }.Select(i => record[i]));
    }

    [Fact]
    public void PlayerStatusLoadDataThenConfirmTakesTheRecord()
    {
        Do("pref accountusername tester", "load PlayerStatus", "click LoadData");
        // LoadData asks for confirmation: Confirm and No are shown and Play is hidden.
        Assert.True(Shown("ConfirmButton") && Shown("NoButton") && !Shown("PlayButton"));
        Do("click Confirm");
        Assert.Contains("info: Your data has been loaded successfully!", Screen);
        foreach (string line in new[] { "playerhighscoreText: 45210", "playerwinText: 70", "playerloseText: 50",
            "playerwinrateText: 58.33 %", "redeemTokenText: 200", "balanceTokenText: 46598" })
            Assert.Contains(line, Screen);
        // Confirm copies the record's stats into PlayerPrefs; the default of -1 would reveal a key
        // left unwritten.
        Assert.Equal(new[] { 45210, 6, 70, 50, 200 },
            new[] { "playerhighscore", "playermaxcombowin", "playerwin", "playerlose", "usedToken" }.Select(k => PlayerPrefs.GetInt(k, -1)));

        Do("click UpdatePlayerStatus"); // sends the loaded stats, not the ones from the start
        // Games is sent as wins plus losses: 70 + 50 = 120.
        Assert.Equal(new[] { "45210", "6", "120", "70", "50", "46598", "200" }, new[] { 3, 4, 11, 12, 13, 14, 15 }.Select(i => Record("tester")[i]));
    }

    [Fact]
    public void PlayerStatusBackODeckRestoresTheRecordsDeck()
    {
        Do("pref accountusername tester", "load PlayerStatus", "click Get0Deck");
        Assert.Contains("playerDeckNumberText2: No.000", Screen);
        Do("click BackODeck");
        Assert.Contains("playerDeckNumberText2: No.007", Screen);
        // BackODeck also stores the deck number, as a string, under playerDeckNumber.
        Assert.Equal("7", PlayerPrefs.GetString("playerDeckNumber"));
    }

    [Fact]
    public void ScoreManagerSubmitsTheNewHighScoreAfterAWin()
    {
        Do("pref accountusername tester", "load VS", "drag hand:0 playerField", "click OnClickTurnEndButton");
        // No enemy card with SHIELD is on the field, so the Eagle's attack on the hero cannot be
        // blocked.
        Assert.DoesNotContain("SHIELD", string.Join("\n", Screen.Split('\n').Where(l => l.Contains("enemyField:"))));
        GameManager.instance.enemy.heroHp = 1;
        Do("drag field:0 enemyHero");
        Assert.Contains("resultText: WIN", Screen);
        int highscore = PlayerPrefs.GetInt("playerhighscore");
        Assert.True(highscore > 0);

        // Feeding the pet spends 10 tokens, which the update sends as tokens redeemed.
        Do("click OnFeed PetField", "click UpdatePlayerStatus");
        Assert.Contains("info: Your result has been submitted successfully.", Screen);
        string[] record = Record("tester");
        Assert.Equal(highscore.ToString(), record[3]);
        // games, wins, losses, balance (highscore + 1000 + 1 win * 8 + max combo 1 * 88 - 10 fed), redeemed
        Assert.Equal(new[] { "1", "1", "0", (highscore + 1086).ToString(), "10" }, new[] { 11, 12, 13, 14, 15 }.Select(i => record[i]));

        Do("click Reset");
        // Reset removes the keys themselves, not just their values.
        Assert.False(PlayerPrefs.HasKey("accountusername") || PlayerPrefs.HasKey("playerhighscore"));
    }

    [Fact]
    public void HighscoreRankingListsTheTop30()
    {
        // The ranking and deck number come from PlayerPrefs, not from the portal.
        PlayerPrefs.SetInt("playerRanking", 19);
        Do("pref playerDeckNumber 7", "load HighscoreRanking");
        Assert.Contains("playerRankingText: 19", Screen);
        Assert.Contains("playerDeckNumberText: No.007 Deck Player", Screen);
        Assert.Contains("dateText: " + DateTime.Now.ToString("dd/MM/yyyy"), Screen);
        // The A row holds the best record and the AD row the 30th.
        Assert.Contains("playerAname_Text: " + Ranked[0][1], Screen);
        Assert.Contains("highscoreAText: " + Ranked[0][3], Screen);
        Assert.Contains("playerADname_Text: " + Ranked[29][1], Screen);
        // Takes the names from the screen in the order shown; they must match the top 30 records
        // in ranked order.
        string[] names = Screen.Split('\n').Where(l => l.Contains("name_Text: ")).Select(l => l.Split(": ", 2)[1]).ToArray();
        Assert.Equal(Ranked.Take(30).Select(r => r[1]), names);
        // Two 16x16 images for each of the 30 rows, and no row without one.
        Assert.Equal(60, Screen.Split('\n').Count(l => l.Contains("Image: image 16x16")));
        Assert.DoesNotContain("image none", Screen);

        Do("click Back");
        Assert.StartsWith("== Login ==", Screen);
    }

    [Fact]
    public void DorreNorReportShowsTheCodesPetsAndLanguages()
    {
        Do("pref accountusername tester", "load DorreNorReport");
        // tester's left code is 2 and the right is 4. Left then shows oc, second in the pet list
        // below, and right shows an, the fourth.
        Assert.Contains("code_LText: 2", Screen);
        Assert.Contains("code_RText: 4", Screen);
        Assert.Contains("info: Click LEFT or RIGHT then choose language to view your result!", Screen);
        Do("click Left");
        Assert.True(Shown("panel_L") && Shown("petOc") && !Shown("petAn") && !Shown("petEgg"));
        Do("click Right");
        Assert.True(Shown("panel_R") && Shown("petAn") && !Shown("petOc") && !Shown("panel_L"));

        string[] languages = { "Japanese", "Korean", "Chinese", "Taiwan", "Malaysia", "English", "French", "Malagasy", "Vietnamese" };
        string[] codes = { "jp", "kr", "cn", "tw", "my", "en", "fr", "mg", "vn" };
        string[] sides = { "L", "R" };
        // All 18 language groups (9 codes for each side) and all 90 pet pages (5 pets × 2 sides ×
        // 9 codes). After each language click, exactly one group and one page of the chosen side
        // must be shown.
        string[] groupsAndPages = (from side in sides from code in codes select $"{code}_G_{side}")
            .Concat(from pet in new[] { "ea", "oc", "pe", "an", "el" } from side in sides from code in codes select $"{pet}_{side}_{code}").ToArray();
        foreach (var (side, pet) in new[] { ("R", "an"), ("L", "oc") })
        {
            Do(side == "L" ? "click Left" : "click Right");
            for (int i = 0; i < languages.Length; i++)
            {
                Do($"click {languages[i]}_{side}");
                Assert.Equal(new[] { $"{codes[i]}_G_{side}", $"{pet}_{side}_{codes[i]}" }, groupsAndPages.Where(Shown));
            }
        }

        Do("click Back");
        Assert.StartsWith("== PlayerStatus ==", Screen);

        // A user with no test result gets the egg and the intro, and a language click adds only
        // its group.
        Do("pref accountusername newbie", "load DorreNorReport", "click Left");
        Assert.Contains("info: Sorry, you not yet apply for dorrenor analysis test, no result to show!", Screen);
        Assert.True(Shown("petEgg") && Shown("intro"));
        Do("click Japanese_L");
        Assert.True(Shown("jp_G_L") && Shown("petEgg") && Shown("intro"));
    }

    [Fact]
    public void LoadTextureFromUrlPutsTheTextureOnTheRenderer()
    {
        Do("set TextureURL https://scoreportal.example/flags/Japan.png", "load LoadTextureFromURL");
        // Only checks that a 16x16 texture reaches the renderer.
        Assert.Contains("LoadTextureFromURL: texture 16x16", Screen);
    }

    [Fact]
    public void DBManagerUploadsTheImageAsBase64()
    {
        Do("load DBManager");
        // The logged byte count must equal the PNG length, so the upload carries the whole encoded
        // image.
        int size = Script<DBManager>().img.sprite.texture.EncodeToPNG().Length;
        Assert.True(size > 0);
        Assert.Contains("Received " + size + " bytes", Log.ToString());
    }

    [Fact]
    public void JsonControllerLogsTheFirstRankingRecord()
    {
        Do("load jsonController");
        // The first five fields of the top-ranked record appear in the log, joined by spaces.
        Assert.Contains(string.Join(" ", Ranked[0].Take(5)), Log.ToString());
    }
}
