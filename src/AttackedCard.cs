/*
 * Handles the player dropping one card onto another card. If the two cards are on different sides
 * and the shield rule allows it, they battle and the player scores.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class AttackedCard : MonoBehaviour, IDropHandler
{
    public void OnDrop(PointerEventData eventData)
    {
        CardController attacker = eventData.pointerDrag.GetComponent<CardController>();
        CardController defender = GetComponent<CardController>();
        if (attacker == null || defender == null)
        {
            return;
        }
        // 自身のカードは攻撃しない
        if (attacker.model.isPlayerCard == defender.model.isPlayerCard)
        {
            return;
        }

        // シールドで防御する処理
        if (Array.Exists(GameManager.instance.GetEnemyFieldCards(attacker.model.isPlayerCard), (card) =>
        {
            // The drop is refused while any card opposing the attacker has SHIELD in ability2,
            // unless the defender has it too. The first ability slot is not checked here.
            return card.model.ability2 == ABILITY.SHIELD && defender.model.ability2 != ABILITY.SHIELD;
        }))
        {
            return;
        }

        // A card that cannot attack yet is ignored without any feedback.
        if (attacker.model.canAttack)
        {
            GameManager.instance.CardsBattle(attacker, defender);
            ScoreManager.instance.AddPointToPlayer();
        }
    }
}
