/*
 * Plays the menu scenes, the VS pet tokens, the dropdowns and the JSON writer one command at a
 * time. Results are read from the screen text, PlayerPrefs, files in the per-test folders and
 * Engine.SceneName. Shown takes the value from a "  name: value" line; the offset name.Length + 4
 * skips the two spaces and ": ". Active looks for "  [name]", the line of an active panel or
 * button.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu screens, the VS countdown and pet tokens, the dropdowns and the JSON writer.</summary>
public class ScreenTests : SceneTest
{
    /// <summary>What the screen shows for an object, e.g. "Tundra" for "  nameText: Tundra"; null when not shown.</summary>
    static string Shown(string name) =>
        Screen.Split('\n').Where(l => l.StartsWith("  " + name + ": ")).Select(l => l.Substring(name.Length + 4)).FirstOrDefault();

    /// <summary>An active panel or button, shown as "  [name]".</summary>
    static bool Active(string name) => Screen.Split('\n').Contains("  [" + name + "]");

    [Fact]
    public void OpponentSelectionPicksWrapsSavesAndMovesOn()
    {
        // The hero list is kept in the persistent folder this test owns.
        string heroFile = Path.Combine(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH"), "HeroData.json");
        Do("load OpponentSelection");
        Assert.Equal("Choose Your Hero", Shown("titleText"));
        Assert.Equal("Random Hero", Shown("nameText"));
        Assert.StartsWith("sprite Random Hero ", Shown("artworkSprite"));
        // Back from the first option wraps to the last, Tundra, and Next from there wraps back to
        // Random Hero.
        Do("click BackOption");
        Assert.Equal("Tundra", Shown("nameText"));
        Do("click NextOption");
        Assert.Equal("Random Hero", Shown("nameText"));

        Do("click BackOption");
        // The file is deleted before Save, so the edit below works on a file that Save wrote
        // afresh.
        File.Delete(heroFile);
        Do("click Save");
        // 12 is Tundra's index, the option chosen when Save was clicked.
        Assert.Equal(12, PlayerPrefs.GetInt("selectedHeroOption", -1));
        // Renaming Tundra inside the file shows that the next load takes the names from the file
        // and the position from the saved index.
        File.WriteAllText(heroFile, File.ReadAllText(heroFile).Replace("\"name_Str\":\"Tundra\"", "\"name_Str\":\"Frost\""));
        Do("load OpponentSelection");
        Assert.Equal("Frost", Shown("nameText")); // saved index, list read from the file

        Do("click Confirm");
        Assert.Equal("Choose Your Opponent", Shown("titleText"));
        Assert.Equal("Random Opponent", Shown("nameText"));
        Do("click Back");
        Assert.Equal("Choose Your Hero", Shown("titleText"));
        Assert.Equal("Frost", Shown("nameText"));
        // The first Confirm picks the hero and the second the opponent, which leads to VS.
        Do("click Confirm", "click Confirm");
        Assert.Equal("VS", Engine.SceneName);
        Do("load OpponentSelection", "click Back");
        // Back at the hero step leaves the scene for Login.
        Assert.Equal("Login", Engine.SceneName);
    }

    [Fact]
    public void VsCountdownFallsEachSecond()
    {
        Do("load VS");
        int start = int.Parse(Shown("textBox"));
        Do("wait 1");
        // Each second of game time lowers the countdown by 1.
        Assert.Equal(start - 1, int.Parse(Shown("textBox")));
        Do("wait 1");
        Assert.Equal(start - 2, int.Parse(Shown("textBox")));
    }

    [Fact]
    public void VsPetTokensFeedOpenAndRestart()
    {
        string[] pets = { "Pet", "Eagle", "Octopus", "Peacock", "Ant", "Elephant", "Dragon" };
        // Full green in the format Color.ToString uses, with three decimals per channel.
        const string green = "image none RGBA(0.000, 1.000, 0.000, 1.000)";
        Do("load VS");
        Assert.Equal("100", Shown("Token"));
        Assert.Equal(green, Shown("fill"));

        Do("click OnFeed PetField");
        // One feed costs 10 tokens, and the slider follows the count.
        Assert.Equal("90", Shown("Token"));
        Assert.Equal("slider 90/100", Shown("tokenSlider"));
        Assert.NotEqual(green, Shown("fill"));
        Assert.Equal(10, PlayerPrefs.GetInt("usedToken"));
        string pet = PlayerPrefs.GetString("petName");
        // The pet laid is random. "Egg" shows the generic Pet object, and any other name shows
        // only its own pet.
        Assert.Equal(new[] { pet == "Egg" ? "Pet" : pet }, pets.Where(Active));
        Assert.True(Active("Open"));

        // The chest costs 50: 90 - 50 = 40, so 10 + 50 = 60 tokens have been used.
        Do("click MinusTokenForChest");
        Assert.Equal("40", Shown("Token"));
        Assert.Equal(60, PlayerPrefs.GetInt("usedToken"));
        Do("click MinusTokenForChest", "wait 0.1"); // the text shows the amount kept at 0 from the next frame on
        Assert.Equal("0", Shown("Token"));
        Assert.False(Active("Feed") || Active("Open"));

        // Restart gives back 100 tokens and the green fill, brings back the plain Pet and Feed,
        // and hides Open.
        Do("click RestartforPlayer");
        Assert.Equal("100", Shown("Token"));
        Assert.Equal("slider 100/100", Shown("tokenSlider"));
        Assert.Equal(green, Shown("fill"));
        Assert.Equal(new[] { "Pet" }, pets.Where(Active));
        Assert.True(Active("Feed"));
        Assert.False(Active("Open"));

        // Feeding down to 0 hides the buttons too, whether the last feed lays an egg or a pet.
        for (int round = 0; round < 8; round++)
        {
            // Ten feeds of 10 use up exactly 100 tokens.
            for (int feed = 0; feed < 10; feed++) Do("click OnFeed PetField");
            Assert.Equal("0", Shown("Token"));
            Assert.False(Active("Feed") || Active("Open"), "shown at 0 tokens after the last feed gave " + PlayerPrefs.GetString("petName"));
            Do("click RestartforPlayer");
        }
    }

    [Fact]
    public void PlayerStatusButtonsWithoutPortal()
    {
        // Saved values for Logout to clear.
        PlayerPrefs.SetString("accountusername", "bob");
        PlayerPrefs.SetString("password", "secret");
        PlayerPrefs.SetInt("playerhighscore", 500);
        PlayerPrefs.SetInt("selectedHeroOption", 5);
        PlayerPrefs.SetInt("selectedOpponentOption", 3);
        Do("load PlayerStatus", "click Get0Deck");
        Assert.Equal("No.000", Shown("playerDeckNumberText2"));

        Do("click LoadData");
        // Without a portal, LoadData only swaps the buttons and shows its prompt.
        Assert.Equal("Then press the YES button!", Shown("info"));
        Assert.True(!Active("PlayButton") && Active("ConfirmButton") && Active("NoButton"));
        Do("click No");
        Assert.Equal("Please continue enjoying your game play and save your data frequently!", Shown("info"));
        Assert.True(Active("PlayButton") && !Active("ConfirmButton") && !Active("NoButton"));
        Do("click LoadData", "click Confirm");
        // Confirm with no portal shows only the loading message.
        Assert.Equal("Yes, it's loading data now............", Shown("info"));
        Assert.True(Active("PlayButton") && !Active("ConfirmButton") && !Active("NoButton"));

        // With the report URL set to "-", the full-version button offers Apply and opens nothing.
        // Apply then prints the OpenURL line.
        Do("set dorrenorReportURL -", "click FullVeriosn");
        Assert.True(Active("apply"));
        Assert.Equal("You don't have full version DorreNor report, click APPLY NOW!", Shown("info"));
        Assert.DoesNotContain("OpenURL: ", Log.ToString());
        Do("click Apply");
        Assert.Contains("OpenURL: ", Log.ToString());

        Do("click AccountLogout");
        Assert.Equal("Login", Engine.SceneName);
        // Logout sets the strings to "" rather than deleting them, since the "x" default is not
        // returned. It sets the ints to 0 the same way.
        Assert.Equal("", PlayerPrefs.GetString("accountusername", "x"));
        Assert.Equal("", PlayerPrefs.GetString("password", "x"));
        Assert.Equal(0, PlayerPrefs.GetInt("playerhighscore", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("selectedHeroOption", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("selectedOpponentOption", -1));

        // Each PlayerStatus button and the scene it loads.
        var exits = new Dictionary<string, string>
        {
            ["GameStart"] = "OpponentSelection", ["ViewLeaderboard"] = "HighscoreRanking",
            ["CardGameDetail"] = "DorreNorCardGameDetail", ["DorreNor"] = "DorreNorReport", ["Shopping"] = "Shopping",
        };
        foreach (var exit in exits)
        {
            Do("load PlayerStatus", "click " + exit.Key);
            Assert.Equal(exit.Value, Engine.SceneName);
        }
    }

    [Fact]
    public void CardGameDetailElementButtons()
    {
        string[] pets = { "petEgg", "petEa", "petOc", "petPe", "petAn", "petEl", "petDr" };
        string[] panels = { "allPanel", "firePanel", "metalPanel", "woodPanel", "waterPanel", "earthPanel", "nonePanel" };
        string[] buttons = { "fireButton", "metalButton", "woodButton", "waterButton", "earthButton", "noneButton" };
        Do("load DorreNorCardGameDetail");
        // The egg and the panel showing all elements are up at the start.
        Assert.Equal(new[] { "petEgg", "allPanel" }, pets.Concat(panels).Where(Active));
        for (int i = 0; i < buttons.Length; i++)
        {
            Do("click " + buttons[i]);
            // Element button i shows only pet i + 1 and panel i + 1, skipping the egg and the all
            // panel.
            Assert.Equal(new[] { pets[i + 1], panels[i + 1] }, pets.Concat(panels).Where(Active));
        }
        Do("click backButton");
        // backButton returns to Login.
        Assert.Equal("Login", Engine.SceneName);
    }

    [Fact]
    public void ShoppingTokensItemsTotalAndOrder()
    {
        PlayerPrefs.SetInt("playerhighscore", 500);
        PlayerPrefs.SetInt("playerwin", 3);
        PlayerPrefs.SetInt("playermaxcombowin", 2);
        PlayerPrefs.SetInt("playerlose", 4);
        Do("load Shopping");
        // Mined tokens: 1000 + 500 + 3*8 + 2*88 - 4*10 = 1660, with nothing redeemed yet.
        Assert.Equal("1660", Shown("miningTokenText"));
        Assert.Equal("- 0", Shown("redeemTokenText"));
        Assert.Equal("1660", Shown("balanceTokenText"));

        int[] prices = { 5000, 30000, 7500, 7500, 7500, 7500, 7500 };
        for (int item = 1; item <= 7; item++)
        {
            Do("click plusButton" + item, "click plusButton" + item);
            // Two clicks give a quantity of 2 and a line total of twice the price, for example 2 ×
            // 5000 = 10000 for item 1.
            Assert.Equal("2", Shown("qItem" + item + "_Text"));
            Assert.Equal((2 * prices[item - 1]).ToString(), Shown("tItem" + item + "_Text"));
            Do("click minusButton" + item); // clears the item, as its comment says
            Assert.Equal("0", Shown("qItem" + item + "_Text"));
            Assert.Equal("0", Shown("tItem" + item + "_Text"));
        }

        // Total sums the basket: one item 1 for 5000, so the balance would be 1660 - 5000 = -3340.
        Do("click plusButton1", "click Total");
        Assert.Equal("1", Shown("totalQ_Text"));
        Assert.Equal("5000", Shown("totalA_Text"));
        Assert.Equal("- 5000", Shown("redeemTokenText"));
        Assert.Equal("-3340", Shown("balanceTokenText"));
        Do("click Order");
        // An order above the balance is refused and Coming Soon stays hidden.
        Assert.Equal("Sorry, your DorreNor Token is insufficient amount!", Shown("info"));
        Assert.False(Active("CommingSoon"));

        // With the basket emptied and totalled again, the balance is back to 1660 and Order goes
        // through to Coming Soon.
        Do("click minusButton1", "click Total", "click Order");
        Assert.Equal("1660", Shown("balanceTokenText"));
        Assert.True(Active("CommingSoon"));
        Do("click back");
        // back from Shopping returns to PlayerStatus.
        Assert.Equal("PlayerStatus", Engine.SceneName);
    }

    [Fact]
    public void DropdownsFillOnceAndShowTheChoice()
    {
        foreach (string scene in new[] { "CountryDropdownList", "LeftCharacterDropdownList", "RightCharacterDropdownList" })
        {
            // One second of game time passes before the checks.
            Do("load " + scene, "wait 1");
            MonoBehaviour script = Script<MonoBehaviour>();
            // Reads, by reflection, the script's only non-public List<string> field: the option
            // texts it holds.
            var list = (List<string>)script.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(f => f.FieldType == typeof(List<string>)).GetValue(script);
            // The count equals the list's length. The stub's AddOptions appends, so filling the
            // dropdown twice would double it.
            Assert.Equal($"dropdown {list.Count} options", Shown("dropdown"));
            Do("click Dropdown_IndexChanged 3");
            // After choosing index 3, that option's text appears as a screen value, and the
            // dropdown holds the same text at index 3.
            Assert.Contains(": " + list[3] + "\n", Screen);
            Assert.Equal(list[3], Find("dropdown").GetComponent<Dropdown>().options[3].text);
        }
    }

    [Fact]
    public void JsonWriterWritesHeroAndList()
    {
        // Sets the hero and the hero list from JSON. outputJSON writes them to text.txt and
        // text2.txt in the data folder.
        Do("load JSONWriter", "set myHero {\"name_Str\":\"Falcon\",\"id_Str\":\"hero002\"}",
            "set myHeroList {\"hero\":[{\"name_Str\":\"Falcon\"},{\"name_Str\":\"Nova\"}]}", "click outputJSON");
        using JsonDocument hero = JsonDocument.Parse(File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("UNITY_DATA_PATH"), "text.txt")));
        using JsonDocument list = JsonDocument.Parse(File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("UNITY_DATA_PATH"), "text2.txt")));
        Assert.Equal("Falcon", hero.RootElement.GetProperty("name_Str").GetString());
        Assert.Equal("hero002", hero.RootElement.GetProperty("id_Str").GetString());
        Assert.Equal(new[] { "Falcon", "Nova" }, list.RootElement.GetProperty("hero").EnumerateArray().Select(h => h.GetProperty("name_Str").GetString()));
    }
}
