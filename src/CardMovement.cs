using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// Dragging a card, and the moves that the AI waits on.
/// </summary>
public class CardMovement : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public Transform defaultParent;
    public bool isDraggable;

    public void OnBeginDrag(PointerEventData eventData)
    {
        CardController card = GetComponent<CardController>();
        GameManager gameManager = GameManager.instance;
        defaultParent = transform.parent;

        // In the player's turn: from the hand if the mana covers the cost, from the field if it can attack.
        isDraggable = gameManager.isPlayerTurn &&
            (defaultParent == gameManager.playerHandTransform && card.model.cost <= gameManager.player.manaCost ||
            defaultParent == gameManager.playerFieldTransform && card.model.canAttack);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isDraggable)
        {
            transform.position = new Vector3(eventData.position.x, eventData.position.y, 0f);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // A drop on the field has changed defaultParent; any other drop puts the card back.
        transform.SetParent(defaultParent);
    }

    public IEnumerator MoveToField(Transform field)
    {
        transform.DOMove(field.position, 0.25f);
        yield return new WaitForSeconds(0.25f);
        defaultParent = field;
        transform.SetParent(defaultParent);
    }

    public IEnumerator MoveToTarget(Transform target)
    {
        Vector3 currentPosition = transform.position;
        transform.DOMove(target.position, 0.25f);
        yield return new WaitForSeconds(0.25f);
        transform.DOMove(currentPosition, 0.25f);
        yield return new WaitForSeconds(0.25f);
    }
}
