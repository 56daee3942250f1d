/*
 * Data asset, created from the Create CardEntity menu, holding one card's stats, artwork, two
 * ability slots and two spell slots.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "CardEntity", menuName = "Create CardEntity")]
public class CardEntity : ScriptableObject
{
    public string name; // カードの名前
    public string kanji;
    public int hp; // カードの体力
    public int at; // カードの攻撃力
    public int cost; // カードのマナコスト
    public Sprite icon; // カードの画像
    public Sprite element; // カードの属性画像
    public ABILITY ability;
    public ABILITY ability2;
    public SPELL spell; // カードの能力（スペルカード用）
    public SPELL spell2;
}
