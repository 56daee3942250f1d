/*
 * Shows the player's token balance for a redemption store and lets them pick quantities of seven
 * fixed-price items. Start reads stats and a used-token count from PlayerPrefs, derives the mined
 * amount, then sets prices and zero quantities. Each plus or minus handler changes a single item's
 * quantity and line amount. Those line amounts reach the totals and the balance only when Total
 * runs, and Order calls Total before it checks the balance. Nothing in this class writes back to
 * PlayerPrefs.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;




public class RedeemManagement : MonoBehaviour
{

    public Text info;

    /// <summary>
    /// Price labels for the seven items, filled once in Start.
    /// </summary>
    public Text pItem1_Text;
    public Text pItem2_Text;
    public Text pItem3_Text;
    public Text pItem4_Text;
    public Text pItem5_Text;
    public Text pItem6_Text;
    public Text pItem7_Text;

    /// <summary>
    /// Quantity labels, set to 0 in Start and rewritten by the plus and minus handlers.
    /// </summary>
    public Text qItem1_Text;
    public Text qItem2_Text;
    public Text qItem3_Text;
    public Text qItem4_Text;
    public Text qItem5_Text;
    public Text qItem6_Text;
    public Text qItem7_Text;

    /// <summary>
    /// Line-amount labels, showing price times quantity for each item.
    /// </summary>
    public Text tItem1_Text;
    public Text tItem2_Text;
    public Text tItem3_Text;
    public Text tItem4_Text;
    public Text tItem5_Text;
    public Text tItem6_Text;
    public Text tItem7_Text;

    public Text totalQ_Text;
    public Text totalA_Text;

    int pItem1;
    int pItem2;
    int pItem3;
    int pItem4;
    int pItem5;
    int pItem6;
    int pItem7;

    int qItem1;
    int qItem2;
    int qItem3;
    int qItem4;
    int qItem5;
    int qItem6;
    int qItem7;

    /// <summary>
    /// Line amounts, recomputed from price and quantity on each plus click and set to 0 by the
    /// minus handlers. They feed totalA in Total.
    /// </summary>
    int tItem1;
    int tItem2;
    int tItem3;
    int tItem4;
    int tItem5;
    int tItem6;
    int tItem7;

    /// <summary>
    /// Sums over all seven items. They change only when Total runs.
    /// </summary>
    int totalQ;
    int totalA;

    public TextMeshProUGUI miningTokenText;
    public TextMeshProUGUI redeemTokenText;
    public TextMeshProUGUI balanceTokenText;


    public int miningToken;
    public int redeemToken;
    public int balanceToken;
    public int usedToken;

    public int playerhighscore;
    public int playermaxcombowin;
    public int playerwin;
    public int playerlose;

    /// <summary>
    /// Shown when an order fits within the balance and hidden when it does not.
    /// </summary>
    public GameObject CommingSoon;





    // Start is called before the first frame update
    void Start()
    {
        info.text = "Welcome to DorreNor Token Special Goods Exchange Shopping Store!";

        playerhighscore = PlayerPrefs.GetInt("playerhighscore", 0);
        playermaxcombowin = PlayerPrefs.GetInt("playermaxcombowin", 0);
        playerwin = PlayerPrefs.GetInt("playerwin", 0);
        playerlose = PlayerPrefs.GetInt("playerlose", 0);
        usedToken = PlayerPrefs.GetInt("usedToken", 0);

        // Example: high score 2000, 5 wins, max combo 2, 3 losses, 500 used gives 2000 + 1000 + 40
        // + 176 - 30 - 500 = 2686. A player with no stats starts at 1000.
        miningToken = playerhighscore + 1000 + playerwin *8 + playermaxcombowin *88 - playerlose *10 -usedToken;
        miningTokenText.text = miningToken.ToString();              //Mining Token 上enter使用TextMeshPro
        // Total has not run yet at this point, so totalA is still 0 and the label shows "- 0".
        redeemTokenText.text = "- " + totalA.ToString();            //consume Token 上enter使用TextMeshPro
        // redeemToken still holds whatever value the inspector gave it, because only Total sets
        // it. A nonzero inspector value therefore lowers the first balance shown.
        balanceToken = miningToken - redeemToken;                    //Balance Token 计算enter
        balanceTokenText.text = balanceToken.ToString();             //Balance Token 上enter使用TextMeshPro

        //Item Price
        pItem1 = 5000;
        pItem1_Text.text = pItem1.ToString();

        //Item Price
        pItem2 = 30000;
        pItem2_Text.text = pItem2.ToString();

        //Item Price
        pItem3 = 7500;
        pItem3_Text.text = pItem3.ToString();

        //Item Price
        pItem4 = 7500;
        pItem4_Text.text = pItem4.ToString();

        //Item Price
        pItem5 = 7500;
        pItem5_Text.text = pItem5.ToString();

        //Item Price
        pItem6 = 7500;
        pItem6_Text.text = pItem6.ToString();

        //Item Price
        pItem7 = 7500;
        pItem7_Text.text = pItem7.ToString();

        //Quantity
        qItem1 = 0;
        // Quantities start at zero on every scene load, so earlier selections are not kept.
        qItem2 = 0;
        qItem3 = 0;
        qItem4 = 0;
        qItem5 = 0;
        qItem6 = 0;
        qItem7 = 0;

        qItem1_Text.text = qItem1.ToString();
        qItem2_Text.text = qItem2.ToString();
        qItem3_Text.text = qItem3.ToString();
        qItem4_Text.text = qItem4.ToString();
        qItem5_Text.text = qItem5.ToString();
        qItem6_Text.text = qItem6.ToString();
        qItem7_Text.text = qItem7.ToString();

    }



    public void back()
    {
        // Leaves without calling Total, so the current selections are dropped.
        SceneManager.LoadScene("PlayerStatus");
    }


    public void plusButton1() //Item Quantity 点选增加per given
    {
        // The amount is rebuilt as price times quantity instead of being added to, so it always
        // matches the quantity shown. Example: item 2 at 30000 clicked three times gives 90000.
        // The int multiplication is unchecked, so after about 71,583 clicks on item 2 it wraps to
        // a negative number.
        qItem1++;
        qItem1_Text.text = qItem1.ToString();             //Update Item Quantity
        tItem1 = pItem1 * qItem1;                         //Calculate Item Amount
        tItem1_Text.text = tItem1.ToString();             //Update Item Amount
    }

    public void plusButton2() //Item Quantity 点选增加per given
    {
        qItem2++;
        qItem2_Text.text = qItem2.ToString();
        tItem2 = pItem2 * qItem2;
        tItem2_Text.text = tItem2.ToString();
    }

    public void plusButton3() //Item Quantity 点选增加per given
    {
        qItem3++;
        qItem3_Text.text = qItem3.ToString();
        tItem3 = pItem3 * qItem3;
        tItem3_Text.text = tItem3.ToString();
    }

    public void plusButton4() //Item Quantity 点选增加per given
    {
        qItem4++;
        qItem4_Text.text = qItem4.ToString();
        tItem4 = pItem4 * qItem4;
        tItem4_Text.text = tItem4.ToString();
    }

    public void plusButton5() //Item Quantity 点选增加per given
    {
        qItem5++;
        qItem5_Text.text = qItem5.ToString();
        tItem5 = pItem5 * qItem5;
        tItem5_Text.text = tItem5.ToString();
    }

    public void plusButton6() //Item Quantity 点选增加per given
    {
        qItem6++;
        qItem6_Text.text = qItem6.ToString();
        tItem6 = pItem6 * qItem6;
        tItem6_Text.text = tItem6.ToString();
    }

    public void plusButton7() //Item Quantity 点选增加per given
    {
        qItem7++;
        qItem7_Text.text = qItem7.ToString();
        tItem7 = pItem7 * qItem7;
        tItem7_Text.text = tItem7.ToString();
    }

//-------minus button-----------------
    public void minusButton1()
    {
        // Subtracting each value from itself sets the quantity and the line amount to 0. This
        // clears the item entirely rather than removing one unit, so a quantity of 3 becomes 0.
        qItem1 -= qItem1;
        tItem1 -= tItem1;
        qItem1_Text.text = qItem1.ToString();             //Update Item Quantity
        tItem1_Text.text = tItem1.ToString();             //Update Item Amount
    }

    public void minusButton2()
    {
        qItem2 -= qItem2;
        tItem2 -= tItem2;
        qItem2_Text.text = qItem2.ToString();
        tItem2_Text.text = tItem2.ToString();
    }

    public void minusButton3()
    {
        qItem3 -= qItem3;
        tItem3 -= tItem3;
        qItem3_Text.text = qItem3.ToString();
        tItem3_Text.text = tItem3.ToString();
    }

    public void minusButton4()
    {
        qItem4 -= qItem4;
        tItem4 -= tItem4;
        qItem4_Text.text = qItem4.ToString();
        tItem4_Text.text = tItem4.ToString();
    }

    public void minusButton5()
    {
        qItem5 -= qItem5;
        tItem5 -= tItem5;
        qItem5_Text.text = qItem5.ToString();
        tItem5_Text.text = tItem5.ToString();
    }

    public void minusButton6()
    {
        qItem6 -= qItem6;
        tItem6 -= tItem6;
        qItem6_Text.text = qItem6.ToString();
        tItem6_Text.text = tItem6.ToString();
    }

    public void minusButton7()
    {
        qItem7 -= qItem7;
        tItem7 -= tItem7;
        qItem7_Text.text = qItem7.ToString();
        tItem7_Text.text = tItem7.ToString();
    }



    



    /// <summary>
    /// Runs Total first, so the balance checked is that of the current selections. A balance of
    /// exactly 0 counts as enough.
    /// </summary>
    public void Order() {
        Total();

        // A negative balance means the selections cost more than the mined tokens, so the panel
        // stays hidden and a shortage message is shown.
        if (balanceToken < 0) {
            CommingSoon.SetActive(false);
            info.text = "Sorry, your DorreNor Token is insufficient amount!";
        }
        else {
            CommingSoon.SetActive(true);
            info.text = "Thanks for your trying to order, our shopping feature is coming soon!";



        }





    }


    public void Total()
    {
        // Sums the current quantities and line amounts. No handler updates these totals on its
        // own, so the total labels stay stale until this runs.
        totalQ = qItem1 + qItem2 + qItem3 + qItem4 + qItem5 + qItem6 + qItem7;
        totalQ_Text.text = totalQ.ToString();
        totalA= tItem1 + tItem2 + tItem3 + tItem4 + tItem5 + tItem6 + tItem7;
        totalA_Text.text = totalA.ToString();

        // Copying the grand total into redeemToken ties the balance to the current selections.
        // Example: 2686 mined with one item 1 at 5000 gives a balance of -2314, and Order then
        // reports a shortage.
        redeemToken = totalA;                                //Total Selected Item Price 计算enter
        redeemTokenText.text = "- " + totalA.ToString();  //Consumed Token 上enter使用TextMeshPro
        balanceToken = miningToken - redeemToken;             //Balance Token 计算enter-minus
        balanceTokenText.text = balanceToken.ToString();   //Balance Token 上-minus使用TextMeshPro

    }

}
