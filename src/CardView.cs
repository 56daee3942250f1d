using UnityEngine;
using TMPro;

/// <summary>
/// Shows a card's name, cost, at and hp. The enemy's hand is face down until Show.
/// </summary>
public class CardView : MonoBehaviour
{
    public TextMeshProUGUI nameText;
    public TextMeshProUGUI costText;
    public TextMeshProUGUI atText;
    public TextMeshProUGUI hpText;
    public GameObject hidePanel;        // the card's back
    public GameObject selectablePanel;  // marks a card that can attack

    public void SetCard(CardModel cardModel)
    {
        nameText.text = cardModel.name;
        costText.text = cardModel.cost.ToString();
        Refresh(cardModel);
        hidePanel.SetActive(!cardModel.isPlayerCard);
    }

    public void Refresh(CardModel cardModel)
    {
        atText.text = cardModel.at.ToString();
        hpText.text = cardModel.hp.ToString();
    }

    public void Show()
    {
        hidePanel.SetActive(false);
    }

    public void SetActiveSelectablePanel(bool flag)
    {
        selectablePanel.SetActive(flag);
    }
}
