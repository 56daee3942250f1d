using UnityEngine;

/// <summary>
/// A card in play: its model, its view and its movement.
/// </summary>
public class CardController : MonoBehaviour
{
    public CardModel model;
    public CardView view;
    public CardMovement movement;

    void Awake()
    {
        view = GetComponent<CardView>();
        movement = GetComponent<CardMovement>();
    }

    public void Init(int cardID, bool isPlayer)
    {
        model = new CardModel(cardID, isPlayer);
        view.SetCard(model);
    }

    public bool IsSpell => model.spell != SPELL.NONE;

    public void Show()
    {
        view.Show();
    }

    /// <summary>
    /// The card is summoned: it becomes a field card and its owner pays its cost.
    /// </summary>
    public void onField()
    {
        GameManager.instance.ReduceManaCost(model.cost, model.isPlayerCard);
        model.isFieldCard = true;
    }

    public void SetCanAttack(bool canAttack)
    {
        model.canAttack = canAttack;
        view.SetActiveSelectablePanel(canAttack);
    }

    /// <summary>
    /// hp falls by the amount; at 0 or below the card is destroyed.
    /// </summary>
    public void Damage(int amount)
    {
        model.hp -= amount;
        view.Refresh(model);
        if (model.hp <= 0)
        {
            Destroy(gameObject);
        }
    }

    public void Heal(int amount)
    {
        model.hp += amount;
        view.Refresh(model);
    }

    /// <summary>
    /// A card spell needs a card on its side (an area spell at least one); a hero spell always can.
    /// </summary>
    public bool CanUseSpell()
    {
        switch (model.spell)
        {
            case SPELL.DAMAGE_ENEMY_CARD:
            case SPELL.DAMAGE_ENEMY_CARDS:
                return GameManager.instance.GetEnemyFieldCards(model.isPlayerCard).Length > 0;
            case SPELL.HEAL_FRIEND_CARD:
            case SPELL.HEAL_FRIEND_CARDS:
                return GameManager.instance.GetFriendFieldCards(model.isPlayerCard).Length > 0;
            case SPELL.DAMAGE_ENEMY_HERO:
            case SPELL.HEAL_FRIEND_HERO:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Casts the spell with at as its amount, spends the mana and uses the card up. A single-target
    /// spell on no card, or on a card of the wrong side, does nothing.
    /// </summary>
    public void UseSpellTo(CardController target)
    {
        GameManager gameManager = GameManager.instance;
        switch (model.spell)
        {
            case SPELL.DAMAGE_ENEMY_CARD:
                if (target == null || target.model.isPlayerCard == model.isPlayerCard)
                {
                    return;
                }
                target.Damage(model.at);
                break;
            case SPELL.DAMAGE_ENEMY_CARDS:
                foreach (CardController card in gameManager.GetEnemyFieldCards(model.isPlayerCard))
                {
                    card.Damage(model.at);
                }
                break;
            case SPELL.DAMAGE_ENEMY_HERO:
                gameManager.AttackToHero(this);
                break;
            case SPELL.HEAL_FRIEND_CARD:
                if (target == null || target.model.isPlayerCard != model.isPlayerCard)
                {
                    return;
                }
                target.Heal(model.at);
                break;
            case SPELL.HEAL_FRIEND_CARDS:
                foreach (CardController card in gameManager.GetFriendFieldCards(model.isPlayerCard))
                {
                    card.Heal(model.at);
                }
                break;
            case SPELL.HEAL_FRIEND_HERO:
                gameManager.HealToHero(this);
                break;
            default:
                return;
        }
        gameManager.ReduceManaCost(model.cost, model.isPlayerCard);
        Destroy(gameObject);
        gameManager.CheckHeroHP();
    }
}
