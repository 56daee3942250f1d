/*
 * Summons a dragged non-spell card onto the player's own field. Drops on either hand or on the
 * enemy field are ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DropPlace : MonoBehaviour, IDropHandler
{
    public enum TYPE { SELFHAND, SELFFIELD, ENEMYHAND, ENEMYFIELD }
    /// <summary>
    /// Set for each drop zone in the Inspector; only SELFFIELD gets past the first check.
    /// </summary>
    public TYPE type;

    public void OnDrop(PointerEventData eventData)
    {
        // 自分の手札・相手の手札・相手のフィールドならリターン
        if (type == TYPE.SELFHAND || type == TYPE.ENEMYHAND || type == TYPE.ENEMYFIELD)
        {
            return;
        }
        CardController controller = eventData.pointerDrag.GetComponent<CardController>();
        if (controller != null)
        {
            if (!controller.movement.isDraggable)
            {
                return;
            }
            if (controller.IsSpell)
            {
                return;
            }

            // カード召喚
            controller.movement.defaultParent = transform;
            if (controller.model.isFieldCard) // 召喚後の場には配置できない
            {
                return;
            }
            controller.onField(); // CardControllerに記述
        }
    }
}
