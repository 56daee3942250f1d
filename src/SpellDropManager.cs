using UnityEngine;
using UnityEngine.EventSystems;

public class SpellDropManager : MonoBehaviour, IDropHandler
{
    public void OnDrop(PointerEventData eventData)
    {
        CardController cardAttacker = eventData.pointerDrag.GetComponent<CardController>(); // get the attacker card that was dropped
        CardController cardDefender = this.GetComponent<CardController>(); // get the defender card that this panel represents

        if (cardAttacker == null) // mouse drag a card from outside of a game
            return;

        if (!eventData.pointerDrag.GetComponent<CardMovement>().isDraggable)
            return; // check draggable permission

        if (cardAttacker.CanUseSpell())
        {
            cardAttacker.UseSpellTo(cardDefender); // attack
            ScoreManager.instance.AddPointToPlayer2();
        }
    }
}
