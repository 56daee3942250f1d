/*
 * Plays the VS card battle through scene commands. Each test loads the scene, puts fixed decks in
 * GameManager and restarts, then drags cards, ends turns and checks the results. It reads hands
 * and fields as "name hp" lists in child order, checks hero HP and mana on GameManager, and
 * matches lines of the screen text. The numbers traced below follow from the card table above,
 * from the fact that the player starts with 1 mana and gains 1 each turn, and from the rule that
 * both heroes start at 10.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The VS scene: GameManager, AI, ScoreManager and the drop handlers as the scene joins them.
/// Cards: 1 Eagle (cost 1, at 1, hp 2), 2 Octopus (2, 2, 3), 4 Ant (2, 1, 4, SHIELD), 5 Elephant (4, 4, 5);
/// spells: 6 damage a card 3, 7 damage all cards 1, 8 damage the hero 2, 9 heal a card 2,
/// 10 heal all cards 1, 11 heal the hero 3.
/// </summary>
public class BattleTests : SceneTest
{
    /// <summary>
    /// Reads GameManager.instance on every access, so after each "load VS" it gives the manager of
    /// the scene just loaded.
    /// </summary>
    static GameManager Game => GameManager.instance;

    /// <summary>
    /// The decks are set between loading and Restart, so the game these tests check is dealt from
    /// these lists. A restart deals the player the first four ids of its deck in order, as the hand
    /// assertions show.
    /// </summary>
    static void NewGame(int[] playerDeck, int[] enemyDeck)
    {
        Do("load VS");
        Game.playerDeck = new List<int>(playerDeck);
        Game.enemyDeck = new List<int>(enemyDeck);
        Do("click Restart");
    }

    /// <summary>
    /// The whole enemy turn runs inside this one command: the tests find isPlayerTurn true again
    /// right after it.
    /// </summary>
    static void EndTurn() => Do("click OnClickTurnEndButton");

    /// <summary>
    /// Lists each card under the area as "name hp" in child order. For example, the hand dealt from
    /// {1, 2, 5, 5} gives "Eagle 2", "Octopus 3", "Elephant 5", "Elephant 5".
    /// </summary>
    static string[] Cards(Transform area) =>
        area.GetComponentsInChildren<CardController>().Select(c => $"{c.model.name} {c.model.hp}").ToArray();

    [Fact]
    public void SummonSpendsManaAndACardBeyondTheManaStaysInHand()
    {
        // The player starts with 1 mana, so the Octopus (cost 2) is refused and stays in hand, and
        // the Eagle (cost 1) then leaves 0.
        NewGame(new[] { 1, 2, 5, 5 }, new[] { 5, 5, 5, 5 });
        Do("drag hand:1 playerField");
        Assert.Equal(new[] { "Eagle 2", "Octopus 3", "Elephant 5", "Elephant 5" }, Cards(Game.playerHandTransform));
        Assert.Empty(Cards(Game.playerFieldTransform));

        Do("drag hand:0 playerField");
        Assert.Equal(new[] { "Eagle 2" }, Cards(Game.playerFieldTransform));
        Assert.Contains("playerManaCostText: 0", Screen);
        // A card summoned this turn has no "can attack" on its screen line; it gets one only on
        // the player's next turn.
        Assert.DoesNotContain("field:0 Eagle cost 1 at 1 hp 2 can attack", Screen);
    }

    [Fact]
    public void CardsTradeDamageAndACardAtZeroHpGoes()
    {
        NewGame(new[] { 1, 5, 5, 5, 5 }, new[] { 1, 5, 5, 5, 5 });
        Do("drag hand:0 playerField");
        EndTurn();
        Assert.Contains("field:0 Eagle cost 1 at 1 hp 2 can attack", Screen);
        Assert.Equal(new[] { "Eagle 2" }, Cards(Game.enemyFieldTransform));

        // Each Eagle has attack 1, so both take 1 damage and drop from 2 to 1 HP: the attacked
        // card hits back.
        Do("drag field:0 enemyField:0");
        Assert.Equal(new[] { "Eagle 1" }, Cards(Game.playerFieldTransform));
        Assert.Equal(new[] { "Eagle 1" }, Cards(Game.enemyFieldTransform));
        // A second attack by the same card in the same turn is refused and changes nothing.
        Do("drag field:0 enemyField:0");
        Assert.Equal(new[] { "Eagle 1" }, Cards(Game.enemyFieldTransform)); // spent for this turn

        EndTurn(); // the enemy's Eagle attacks: both fall to 0
        Assert.Empty(Cards(Game.playerFieldTransform));
        Assert.Empty(Cards(Game.enemyFieldTransform));
        // The enemy Eagle attacked the player's card, not the hero, so the hero stays at its
        // starting 10.
        Assert.Equal(10, Game.player.heroHp);
    }

    [Fact]
    public void AShieldCardBlocksAttacksOnTheOtherCardsAndTheHero()
    {
        // The enemy plays Eagle (cost 1) on its first turn with 1 mana and Ant (cost 2) on its
        // second with 2.
        NewGame(new[] { 1, 1, 5, 5, 5, 5 }, new[] { 4, 1, 5, 5, 5, 5 });
        Do("drag hand:0 playerField");
        EndTurn(); // the enemy plays its Eagle
        EndTurn(); // then its Ant, and its Eagle hits the player's Eagle
        Assert.Equal(new[] { "Eagle 1", "Ant 4" }, Cards(Game.enemyFieldTransform));

        // While the Ant with SHIELD is on the enemy field, attacks on the other enemy card and on
        // the hero are refused. Neither the Eagle nor the enemy hero loses HP.
        Do("drag field:0 enemyField:0", "drag field:0 enemyHero");
        Assert.Equal(new[] { "Eagle 1", "Ant 4" }, Cards(Game.enemyFieldTransform));
        Assert.Equal(10, Game.enemy.heroHp);

        // Attacking the SHIELD card itself is allowed: the Ant drops from 4 to 3.
        Do("drag field:0 enemyField:1");
        Assert.Equal(new[] { "Eagle 1", "Ant 3" }, Cards(Game.enemyFieldTransform));
    }

    [Fact]
    public void EachSpellHitsItsTargets()
    {
        // Setting mana to 20 makes every spell affordable. Play order: Eagle, then spell 8 on the
        // enemy hero (10 - 2 = 8), then spell 11 dropped on the player's field (10 + 3 = 13).
        // Healing is not capped at the starting 10. These three plays cost 5 mana in all (20 -
        // 15).
        NewGame(new[] { 1, 8, 11, 7, 6, 9, 10 }, new[] { 1, 5, 5, 5, 5, 5, 5, 5 });
        Game.player.manaCost = 20;
        Do("drag hand:0 playerField", "drag hand:0 enemyHero", "drag hand:0 playerField");
        Assert.Equal(8, Game.enemy.heroHp);
        Assert.Equal(13, Game.player.heroHp);
        Assert.Equal(15, Game.player.manaCost);
        Do("drag hand:0 enemyField"); // an area spell with no card to hit stays in hand
        Assert.Equal(new[] { "Storm 0" }, Cards(Game.playerHandTransform));

        // After the enemy turn the player has drawn spell 6, so the hand holds Storm and Fire
        // Arrow.
        EndTurn(); // the enemy plays its Eagle
        Game.player.manaCost = 20;
        // Storm hits only the enemy side: the enemy Eagle drops from 2 to 1 and the player's Eagle
        // keeps 2.
        Do("drag hand:0 enemyField");
        Assert.Equal(new[] { "Eagle 1" }, Cards(Game.enemyFieldTransform));
        Assert.Equal(new[] { "Eagle 2" }, Cards(Game.playerFieldTransform));
        Do("drag hand:0 enemyHero"); // a single-target spell on no card does nothing
        Assert.Equal(new[] { "Fire Arrow 0" }, Cards(Game.playerHandTransform));
        // 18 shows that only the Storm was paid: Fire Arrow, dropped where it had no card to hit,
        // cost nothing.
        Assert.Equal(18, Game.player.manaCost);
        // Fire Arrow deals 3 to the Eagle at 1 HP, which leaves the field.
        Do("drag hand:0 enemyField:0");
        Assert.Empty(Cards(Game.enemyFieldTransform));

        EndTurn();
        Game.player.manaCost = 20;
        // Spell 9 heals the Eagle by 2 (2 + 2 = 4). Spell 10 next turn adds 1 (5), and the
        // seven-card deck is then used up.
        Do("drag hand:0 field:0");
        Assert.Equal(new[] { "Eagle 4" }, Cards(Game.playerFieldTransform));
        EndTurn();
        Game.player.manaCost = 20;
        Do("drag hand:0 playerField");
        Assert.Equal(new[] { "Eagle 5" }, Cards(Game.playerFieldTransform));
        Assert.Empty(Cards(Game.playerHandTransform));
    }

    [Fact]
    public void TheEnemyPlaysWhatItCanAffordAttacksAndHandsTheTurnBack()
    {
        // The enemy hand holds 3 and draws one, then pays for only the Eagle with 1 mana, leaving
        // 3 cards.
        NewGame(new[] { 5, 5, 5, 5, 5, 5 }, new[] { 1, 5, 2, 5, 5, 5 });
        EndTurn();
        Assert.Equal(new[] { "Eagle 2" }, Cards(Game.enemyFieldTransform));
        Assert.Equal(3, Cards(Game.enemyHandTransform).Length);
        Assert.Contains("enemyField:0 Eagle cost 1 at 1 hp 2", Screen);
        Assert.True(Game.isPlayerTurn);

        EndTurn();
        // On its second turn the enemy has 2 mana and plays the Octopus. Its Eagle, now able to
        // attack, hits the player's empty side's hero: 10 - 1 = 9.
        Assert.Equal(new[] { "Eagle 2", "Octopus 3" }, Cards(Game.enemyFieldTransform));
        Assert.Equal(9, Game.player.heroHp);
        Assert.Contains("playerHeroHpText: 9", Screen);
        Assert.True(Game.isPlayerTurn);
        // The player's third turn gives 3 mana, one more per turn.
        Assert.Equal(3, Game.player.manaCost);
    }

    [Fact]
    public void AHeroAtZeroWinsTheGameAndScoreManagerCountsIt()
    {
        NewGame(new[] { 1, 5, 5, 5, 5 }, new[] { 5, 5, 5, 5, 5 });
        Do("drag hand:0 playerField");
        EndTurn();
        // With the enemy hero at 1 HP, a single Eagle hit (attack 1) brings it to 0 and ends the
        // game.
        Game.enemy.heroHp = 1;
        Do("drag field:0 enemyHero");
        Assert.Contains("resultText: WIN", Screen);
        Assert.Contains("[resultPanel]", Screen);
        // ScoreManager writes both sides' counters to the screen and to PlayerPrefs. A first win
        // gives a win streak (max combo) of 1.
        Assert.Contains("playerwinText: 1 W", Screen);
        Assert.Contains("enemyloseText: 1 L", Screen);
        Assert.Contains("playermaxcombowinText: / Max 1", Screen);
        Assert.Equal(1, PlayerPrefs.GetInt("playerwin"));
        Assert.Equal(1, PlayerPrefs.GetInt("enemylose"));
        Assert.Equal(1, PlayerPrefs.GetInt("playermaxcombowin"));

        int enemyMana = Game.enemy.manaCost;
        EndTurn(); // the game is over: no more turns
        Assert.False(Game.isPlayerTurn);
        // Enemy mana is unchanged, so no enemy turn started after the result.
        Assert.Equal(enemyMana, Game.enemy.manaCost);

        // Restart clears the result, resets the enemy hero to 10, deals a new hand of 4 and
        // empties the field.
        Do("click Restart");
        Assert.DoesNotContain("resultText", Screen);
        Assert.Equal(10, Game.enemy.heroHp);
        Assert.Equal(4, Cards(Game.playerHandTransform).Length);
        Assert.Empty(Cards(Game.playerFieldTransform));
    }

    [Fact]
    public void AHeroAtZeroLosesTheGameAndTheAIStops()
    {
        // The enemy plays an Eagle on its first turn. On its second turn that Eagle hits the
        // player's hero, set to 1 HP, bringing it to 0.
        NewGame(new[] { 5, 5, 5, 5, 5 }, new[] { 1, 1, 5, 5, 5 });
        EndTurn();
        Game.player.heroHp = 1;
        EndTurn();
        Assert.Contains("resultText: LOSE", Screen);
        Assert.Contains("playerloseText: 1 L", Screen);
        Assert.Contains("enemywinText: 1 W", Screen);
        Assert.Equal(1, PlayerPrefs.GetInt("playerlose"));
        Assert.Equal(1, PlayerPrefs.GetInt("enemywin"));
        // Five seconds of game time pass, and the turn is still not handed back.
        Do("wait 5");
        Assert.False(Game.isPlayerTurn); // the enemy's turn stopped without handing the turn back
    }

    [Fact]
    public void AWholeGamePlaysFromTheDealToAResult()
    {
        // Uses the scene's own decks: the player is dealt 4 cards, and the enemy 3, shown face
        // down.
        Do("load VS");
        Assert.Equal(4, Cards(Game.playerHandTransform).Length);
        Assert.Equal(3, Game.enemyHandTransform.childCount);
        Assert.Contains("enemyHand:0 (face down)", Screen);
        // At most 30 rounds. The loop stops early once a result ends the player's turns.
        for (int turn = 0; turn < 30 && Game.isPlayerTurn; turn++)
        {
            // Walks the hand from the last index down, so removing a played card never shifts the
            // indices still to visit. Spells whose name contains HERO go on the enemy hero, other
            // spells on the enemy field, and creatures on the player's field.
            for (int i = Game.playerHandTransform.childCount - 1; i >= 0; i--)
            {
                CardController card = Game.playerHandTransform.GetChild(i).GetComponent<CardController>();
                Do($"drag hand:{i} " + (card.model.spell == SPELL.NONE ? "playerField" : card.model.spell.ToString().Contains("HERO") ? "enemyHero" : "enemyField"));
            }
            for (int i = Game.playerFieldTransform.childCount - 1; i >= 0 && Game.isPlayerTurn; i--)
            {
                // Each field card attacks the first enemy card while GetEnemyFieldCards(true)
                // returns any, and the enemy hero otherwise.
                Do($"drag field:{i} " + (Game.GetEnemyFieldCards(true).Length > 0 ? "enemyField:0" : "enemyHero"));
            }
            EndTurn();
        }
        // Whichever side won, the player's matching counter reads 1.
        Assert.Contains(Screen.Contains("resultText: WIN") ? "playerwinText: 1 W" : "playerloseText: 1 L", Screen);
        Assert.True(Game.player.heroHp <= 0 || Game.enemy.heroHp <= 0);
    }
}
