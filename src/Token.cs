/*
 * Keeps a local pet-token counter that starts at 100 and mirrors it on this object's text label
 * and a TokenController bar. Feeding spends 10 and opening a chest spends 50, and each spend also
 * reports to ScoreManager.instance so the persisted used total grows. A feed has an even chance of
 * producing an egg or activating one randomly chosen pet under the given summon field.
 * RestartforPlayer refills the counter and restores the starting set of visible objects.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Token : MonoBehaviour
{
    public static Token instance;
    public GameObject Dragon;
    public GameObject Pet;
    public GameObject Eagle;
    public GameObject Octopus;
    public GameObject Peacock;
    public GameObject Ant;
    public GameObject Elephant;

    public GameObject Open;
    public GameObject Feed;

    private TextMeshProUGUI token;
    private int tokenAmount;

    public int maxToken = 100;
    public int currentToken;
    public TokenController tokenController;

    public string petName;

    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any value set in the Inspector, so the bar always starts at 100.
        maxToken = 100;
        tokenAmount = maxToken;
        token = GetComponent<TextMeshProUGUI>();
        currentToken = tokenAmount;
        // The TokenController must be assigned before Start runs, or this call fails.
        tokenController.SetMaxToken(maxToken);
    }

    /// <summary>
    /// The counter may go below zero here. Update clamps it to 0 on the next frame.
    /// </summary>
    public void OnFeed(GameObject pSummonField_go)
    {
        tokenAmount -= 10;
        ScoreManager.instance.usedTokenForFeedPet();
        Open.SetActive(true);
        // Checked before the egg's early return, so the last feed hides the buttons either way.
        if (tokenAmount <= 0)
        {
            Feed.SetActive(false);
            Open.SetActive(false);
        }

        List<string> pSummonsLst = new List<string>();

        pSummonsLst.Add("Eagle");
        pSummonsLst.Add("Octopus");
        pSummonsLst.Add("Peacock");
        pSummonsLst.Add("Ant");
        pSummonsLst.Add("Elephant");
        pSummonsLst.Add("Dragon");

        // Random.Range with int bounds excludes the upper bound, so i is 0 or 1, and 0 means an
        // egg.
        int i = Random.Range(0, 2); //high equal 2

        string selectedSummon = "";

        if (i == 0)
        {
            selectedSummon = "Egg";
            PlayerPrefs.SetString("petName", selectedSummon);
            Debug.Log("petName ==> " + selectedSummon);
            return;

        }

        // Picks an index from 0 to 5 across the six pet names.
        i = Random.Range(0, pSummonsLst.Count);

        selectedSummon = pSummonsLst[i];
        PlayerPrefs.SetString("petName", selectedSummon);
        Debug.Log("petName ==> " + selectedSummon);

        int childrenCount = pSummonField_go.transform.childCount;

        // Activates only the child whose name equals the chosen pet and hides every other child.
        // If no child has that name, all of them end up hidden.
        for (int j = 0; j < childrenCount; j++)
        {
            GameObject child_go = pSummonField_go.transform.GetChild(j).gameObject;
            if (child_go.name == selectedSummon)
            {
                child_go.SetActive(true);
            }
            else
            {
                child_go.SetActive(false);
            }
        }

    }
    

    // Update is called once per frame
    void Update()
    {
        // The text is set before the clamp. For example, 30 tokens minus a 50-token chest shows
        // -20 for one frame, then 0.
        token.text = tokenAmount.ToString();

        if (tokenAmount <= 0)
        {
            tokenAmount = 0;
        }

        currentToken = tokenAmount;
        tokenController.SetToken(currentToken);

    }

    /// <summary>
    /// Also re-enables Feed and hides Open, the same button state that existed before the first
    /// feed.
    /// </summary>
    public void RestartforPlayer()
    {
        tokenAmount = maxToken;
        Pet.SetActive(true);
        Eagle.SetActive(false);
        Octopus.SetActive(false);
        Peacock.SetActive(false);
        Ant.SetActive(false);
        Elephant.SetActive(false);
        Dragon.SetActive(false);
        Feed.SetActive(true);
        Open.SetActive(false);
    }

    /// <summary>
    /// Reports the same 50-token spend to ScoreManager, which persists the used total.
    /// </summary>
    public void MinusTokenForChest()
    {
        tokenAmount -= 50;
        ScoreManager.instance.usedTokenForOpenChest();

        if (tokenAmount <= 0)
        {
            Feed.SetActive(false);
            Open.SetActive(false);
        }
    }

}
