/*
 * Plays the enemy side's whole turn as one coroutine. It marks the enemy field cards as
 * attack-ready, plays affordable hand cards one at a time, attacks with every card whose canAttack
 * is still set, and then hands the turn back through GameManager. The hand and field are read
 * again from GameManager's transforms after each play or attack, because any of these can change
 * what is in the hand or on the field.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AI : MonoBehaviour
{
    /// <summary>
    /// Taken from the GameManager singleton in Start, so EnemyTurn has to run after Start.
    /// </summary>
    private GameManager gameManager;

    // Start is called before the first frame update
    private void Start()
    {
        gameManager = GameManager.instance;
    }

    /// <summary>
    /// Must be run with StartCoroutine. It calls ChangeTurn only at the very end, so the turn
    /// passes only after every play and attack has finished.
    /// </summary>
    public IEnumerator EnemyTurn()
    {
        Debug.Log("Enemyのターン");

        CardController[] fieldCardList = gameManager.enemyFieldTransform.GetComponentsInChildren<CardController>();
        // Passes true for the cards already on the enemy field when the turn starts, and the
        // attack loop below depends on their canAttack flag.
        gameManager.SettingCanAttackView(fieldCardList, true);

        // カードを出す処理
        yield return new WaitForSeconds(1f);
        CardController[] handList = gameManager.enemyHandTransform.GetComponentsInChildren<CardController>();
        // Loops while any hand card can be played. A card qualifies when its cost fits the enemy's
        // current manaCost. Because && binds tighter than ||, a non-spell needs nothing more,
        // while a spell also needs CanUseSpell. For example, with 3 mana a cost-2 minion qualifies
        // and a cost-4 one does not.
        while (Array.Exists(
            handList,
            (card) =>
            {
                return
                card.model.cost <= gameManager.enemy.manaCost &&
                (!card.IsSpell ||  // カード召喚ならif内に入る　trueのままなのでcard.IsSpellには左の式のみが適応されている
                card.IsSpell && card.CanUseSpell())
                ; // スペルだったら使えるかを
            }))
        {
            // This uses the same test as the loop condition, and indexing [0] is safe because
            // Array.Exists has just found a match. The first playable card in hand order is the
            // one played.
            CardController handCard = Array.FindAll(handList,
                (card) =>
                {
                    return
                    card.model.cost <= gameManager.enemy.manaCost &&
                    (!card.IsSpell ||
                    card.IsSpell && card.CanUseSpell());
                })
                [0];
            handCard.Show(); // カード表裏

            if (handCard.IsSpell)
            {
                // The spell coroutine is not awaited; the one-second wait below covers its
                // quarter-second delay and its movement.
                StartCoroutine(CastSpellOf(handCard));
                ScoreManager.instance.AddPointToEnemy2(); // 対戦相手（敵）のスコアを加算 スペル使用後
            }
            else
            {
                StartCoroutine(handCard.movement.MoveToField(gameManager.enemyFieldTransform));
                handCard.onField(); // CardControllerに記述
            }
            yield return new WaitForSeconds(1f);
            // Read again so the next Exists check sees the hand as it is now.
            handList = gameManager.enemyHandTransform.GetComponentsInChildren<CardController>();
        }

        // カードで攻撃する処理 初期化
        yield return new WaitForSeconds(1f);
        fieldCardList = gameManager.enemyFieldTransform.GetComponentsInChildren<CardController>();
        // Repeats while any enemy field card still has canAttack set. The list is read again at
        // the end of each pass, so the loop moves on only when CardsBattle or AttackToHero clears
        // the attacker's flag or removes the card.
        while (Array.Exists(
            fieldCardList,
            (card) =>
            {
                return card.model.canAttack;
            }))
        {
            CardController[] canAttackableEnemyList = Array.FindAll(
                fieldCardList,
                (card) =>
                {
                    return card.model.canAttack;
                });
            CardController[] enemyList = gameManager.playerFieldTransform.GetComponentsInChildren<CardController>();
            CardController attacker = canAttackableEnemyList[0];

            // 攻撃
            if (enemyList.Length > 0) // 相手のカードの枚数
            {
                // シールドで防御する処理
                if (Array.Exists(enemyList, (card) =>
                {
                    return card.model.ability == ABILITY.SHIELD || card.model.ability2 == ABILITY.SHIELD;
                }))
                {
                    // When any player field card has SHIELD in either ability slot, only those
                    // cards can be targeted. Otherwise every player field card is a candidate, and
                    // the first one becomes the defender.
                    enemyList = Array.FindAll(enemyList, (card) =>
                    {
                        return card.model.ability == ABILITY.SHIELD || card.model.ability2 == ABILITY.SHIELD;
                    });
                }
                CardController defender = enemyList[0];
                StartCoroutine(attacker.movement.MoveToTarget(defender.transform));
                // Card attacks score through AddPointToEnemy, spells through AddPointToEnemy2 and
                // hero attacks through AddPointToEnemy3.
                ScoreManager.instance.AddPointToEnemy();
                // Gives the MoveToTarget coroutine time to run before the battle is resolved.
                yield return new WaitForSeconds(0.51f);
                gameManager.CardsBattle(attacker, defender);
            }
            // プレイヤーに攻撃
            else
            {
                StartCoroutine(attacker.movement.MoveToTarget(gameManager.playerHero)); // 可視化演出
                ScoreManager.instance.AddPointToEnemy3();
                // The hero attack is split into two quarter-second pauses: damage lands partway
                // through the movement, and the HP check comes after the second pause.
                yield return new WaitForSeconds(0.25f);
                gameManager.AttackToHero(attacker);
                yield return new WaitForSeconds(0.25f);
                gameManager.CheckHeroHP();
            }

            fieldCardList = gameManager.enemyFieldTransform.GetComponentsInChildren<CardController>();
            yield return new WaitForSeconds(1f);
        }

        yield return new WaitForSeconds(1f);
        gameManager.ChangeTurn();
    }

    /// <summary>
    /// Picks a target from the spell's SPELL kind and moves the card there before applying the
    /// spell. Single-target spells take the first card from GameManager's opposing or friendly list
    /// for the caster's side. Area and hero spells pass only a transform and leave target null for
    /// UseSpellTo.
    /// </summary>
    private IEnumerator CastSpellOf(CardController card)
    {
        CardController target = null;
        Transform targetTransform = null;

        switch (card.model.spell) // AIは指定が必要
        {
            case SPELL.DAMAGE_ENEMY_CARD:
                target = gameManager.GetEnemyFieldCards(card.model.isPlayerCard)[0];
                targetTransform = target.transform;
                break;
            case SPELL.HEAL_FRIEND_CARD:
                target = gameManager.GetFriendFieldCards(card.model.isPlayerCard)[0];
                targetTransform = target.transform;
                break;
            case SPELL.DAMAGE_ENEMY_CARDS:
                targetTransform = gameManager.playerFieldTransform;
                break;
            case SPELL.HEAL_FRIEND_CARDS:
                targetTransform = gameManager.enemyFieldTransform;
                break;
            case SPELL.DAMAGE_ENEMY_HERO:
                targetTransform = gameManager.playerHero;
                break;
            case SPELL.HEAL_FRIEND_HERO:
                targetTransform = gameManager.enemyHero;
                break;
        }

        StartCoroutine(card.movement.MoveToField(targetTransform));
        // The pause lets the card start moving before its effect is applied.
        yield return new WaitForSeconds(0.25f);
        card.UseSpellTo(target);
    }
}
