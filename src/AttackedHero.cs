/*
 * Handles a card dropped onto a hero. Unless a shield blocks it, an attack-ready card hits the
 * hero, the player scores and the hero's HP is checked.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class AttackedHero : MonoBehaviour, IDropHandler
{
    public void OnDrop(PointerEventData eventData)
    {
        CardController controller = eventData.pointerDrag.GetComponent<CardController>();
        if (controller == null)
        {
            return;
        }

        // シールドで防御する処理
        if (Array.Exists(GameManager.instance.GetEnemyFieldCards(controller.model.isPlayerCard), (card) =>
        {
            // Any opposing field card with SHIELD in ability2 blocks every direct attack on the
            // hero.
            return card.model.ability2 == ABILITY.SHIELD;
        }))
        {
            return;
        }

        if (controller.model.canAttack)
        {
            GameManager.instance.AttackToHero(controller);
            ScoreManager.instance.AddPointToPlayer3();
            GameManager.instance.CheckHeroHP();
        }
    }
}
