using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// Runs a battle: the deal, the turns with their mana, card and hero attacks, and the result.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    /// <summary>
    /// One side: its hero's HP, its mana this turn and per turn, and the card ids left in its deck.
    /// </summary>
    public class Player
    {
        public int heroHp = 10;
        public int manaCost;
        public int defaultManaCost;
        public List<int> deck;

        public Player(List<int> cardIDs)
        {
            deck = new List<int>(cardIDs);
        }
    }

    public Transform playerHandTransform;
    public Transform playerFieldTransform;
    public Transform enemyHandTransform;
    public Transform enemyFieldTransform;
    public Transform playerHero;
    public Transform enemyHero;
    public CardController cardPrefab;
    public AI ai;

    public TextMeshProUGUI playerHeroHpText;
    public TextMeshProUGUI enemyHeroHpText;
    public TextMeshProUGUI playerManaCostText;
    public TextMeshProUGUI enemyManaCostText;
    public GameObject resultPanel;
    public TextMeshProUGUI resultText;

    public List<int> playerDeck = new List<int>() { 1, 4, 6, 2, 9, 3, 7, 5, 8, 10, 11, 1, 2, 3, 4, 5 };
    public List<int> enemyDeck = new List<int>() { 2, 1, 4, 6, 3, 9, 5, 7, 8, 10, 11, 2, 1, 3, 4, 5 };

    public bool isPlayerTurn;
    public Player player;
    public Player enemy;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        StartGame();
    }

    void StartGame()
    {
        resultPanel.SetActive(false);
        player = new Player(playerDeck);
        enemy = new Player(enemyDeck);
        for (int i = 0; i < 3; i++)
        {
            GiveCardToHand(player.deck, playerHandTransform);
            GiveCardToHand(enemy.deck, enemyHandTransform);
        }
        isPlayerTurn = true;
        BeginTurn();
    }

    /// <summary>
    /// A new game in the same scene.
    /// </summary>
    public void Restart()
    {
        ai.StopAllCoroutines();
        foreach (Transform place in new[] { playerHandTransform, playerFieldTransform, enemyHandTransform, enemyFieldTransform })
        {
            foreach (Transform card in place)
            {
                Destroy(card.gameObject);
            }
        }
        StartGame();
    }

    void GiveCardToHand(List<int> deck, Transform hand)
    {
        if (deck.Count == 0)
        {
            return;
        }
        int cardID = deck[0];
        deck.RemoveAt(0);
        CardController card = Instantiate(cardPrefab, hand);
        card.Init(cardID, hand == playerHandTransform);
    }

    /// <summary>
    /// The side whose turn it is gains a mana and refills, draws a card, and its field cards may attack.
    /// </summary>
    void BeginTurn()
    {
        Player side = isPlayerTurn ? player : enemy;
        side.defaultManaCost++;
        side.manaCost = side.defaultManaCost;
        GiveCardToHand(side.deck, isPlayerTurn ? playerHandTransform : enemyHandTransform);
        SettingCanAttackView((isPlayerTurn ? playerFieldTransform : enemyFieldTransform).GetComponentsInChildren<CardController>(), true);
        ShowStatus();
        if (!isPlayerTurn)
        {
            ai.StartCoroutine(ai.EnemyTurn());
        }
    }

    public void ChangeTurn()
    {
        SettingCanAttackView((isPlayerTurn ? playerFieldTransform : enemyFieldTransform).GetComponentsInChildren<CardController>(), false);
        isPlayerTurn = !isPlayerTurn;
        BeginTurn();
    }

    /// <summary>
    /// The end-turn button; the enemy's turn hands the turn back by itself.
    /// </summary>
    public void OnClickTurnEndButton()
    {
        if (isPlayerTurn)
        {
            ChangeTurn();
        }
    }

    public void SettingCanAttackView(CardController[] fieldCardList, bool canAttack)
    {
        foreach (CardController card in fieldCardList)
        {
            card.SetCanAttack(canAttack);
        }
    }

    public void ReduceManaCost(int cost, bool isPlayerCard)
    {
        (isPlayerCard ? player : enemy).manaCost -= cost;
        ShowStatus();
    }

    /// <summary>
    /// Each card deals its at to the other; the attacker is spent for the turn.
    /// </summary>
    public void CardsBattle(CardController attacker, CardController defender)
    {
        attacker.SetCanAttack(false);
        attacker.Damage(defender.model.at);
        defender.Damage(attacker.model.at);
    }

    public void AttackToHero(CardController attacker)
    {
        (attacker.model.isPlayerCard ? enemy : player).heroHp -= attacker.model.at;
        attacker.SetCanAttack(false);
        ShowStatus();
    }

    public void HealToHero(CardController healer)
    {
        (healer.model.isPlayerCard ? player : enemy).heroHp += healer.model.at;
        ShowStatus();
    }

    /// <summary>
    /// A hero at 0 or below ends the game once: the result shows, the AI stops and the score counts it.
    /// </summary>
    public void CheckHeroHP()
    {
        if (resultPanel.activeSelf || (player.heroHp > 0 && enemy.heroHp > 0))
        {
            return;
        }
        ai.StopAllCoroutines();
        isPlayerTurn = false;
        resultPanel.SetActive(true);
        ScoreManager score = ScoreManager.instance;
        if (enemy.heroHp <= 0)
        {
            resultText.text = "WIN";
            score.AddPointToPlayerWin();
            score.AddPointToPlayerComboWin();
            score.AddPointToPlayer100();
            score.AddPointToEnemyLose();
            score.AddPointToEnemyComboWin2();
        }
        else
        {
            resultText.text = "LOSE";
            score.AddPointToEnemyWin();
            score.AddPointToEnemyComboWin();
            score.AddPointToEnemy100();
            score.AddPointToPlayerLose();
            score.AddPointToPlayerComboWin2();
        }
    }

    public CardController[] GetEnemyFieldCards(bool isPlayerCard)
    {
        return (isPlayerCard ? enemyFieldTransform : playerFieldTransform).GetComponentsInChildren<CardController>();
    }

    public CardController[] GetFriendFieldCards(bool isPlayerCard)
    {
        return (isPlayerCard ? playerFieldTransform : enemyFieldTransform).GetComponentsInChildren<CardController>();
    }

    void ShowStatus()
    {
        playerHeroHpText.text = player.heroHp.ToString();
        enemyHeroHpText.text = enemy.heroHp.ToString();
        playerManaCostText.text = player.manaCost.ToString();
        enemyManaCostText.text = enemy.manaCost.ToString();
    }
}
