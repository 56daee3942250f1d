/*
 * Holds one card's mutable state in play, copied from its CardEntity asset at creation; damage,
 * healing and turns then change this copy.
 */
using UnityEngine;

/// <summary>
/// One card's state in play, first read from its CardEntity asset.
/// </summary>
public class CardModel
{
    public string name;
    public int hp;
    public int at;
    public int cost;
    public ABILITY ability;
    public ABILITY ability2;
    public SPELL spell;

    /// <summary>
    /// These flags start false and are set during play.
    /// </summary>
    public bool canAttack;
    public bool isFieldCard;
    public bool isPlayerCard;

    public CardModel(int cardID, bool isPlayer)
    {
        // Card id 4 loads "CardEntityList/Card4" from Resources.
        CardEntity cardEntity = Resources.Load<CardEntity>("CardEntityList/Card" + cardID);
        name = cardEntity.name;
        hp = cardEntity.hp;
        at = cardEntity.at;
        cost = cardEntity.cost;
        ability = cardEntity.ability;
        ability2 = cardEntity.ability2;
        spell = cardEntity.spell;
        isPlayerCard = isPlayer;
    }
}
