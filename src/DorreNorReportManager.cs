/*
 * Fetches the signed-in user's two result codes from a web endpoint, shows them, and lets the user
 * open a left or right result panel and then pick one of nine languages. Start launches a
 * coroutine that posts the stored username, and on success hands the reply to processData, which
 * stores code_L and code_R and sets the status text. Left and Right switch panels and turn on one
 * pet object for their side's code. The _L and _R language methods turn on one language group and
 * the object for that code and language. Every handler reads code_L or code_R, so they reflect the
 * server only after processData has run; before that they use whatever the inspector held.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using DG.Tweening;
using TMPro;

/// <summary>
/// Public parameterless methods can be wired to UI Button onClick events in the inspector; nothing
/// in this class calls them itself.
/// </summary>
public class DorreNorReportManager : MonoBehaviour
{
	
	/// <summary>
	/// Left result code as text, for example "3". processData overwrites it, and every left-side
	/// handler compares it by exact string match against "1" to "5".
	/// </summary>
	public string code_L;
	/// <summary>
	/// Right result code, handled like code_L but read only by Right and the _R language methods.
	/// </summary>
	public string code_R;
	/// <summary>
	/// Shows the raw code string as received, with no mapping to a name.
	/// </summary>
	public Text code_LText;
	public Text code_RText;

	/// <summary>
	/// Status line that processData fills with one of two fixed messages.
	/// </summary>
	public Text info;
	
	/// <summary>
	/// Shown again, together with petEgg, whenever a handler meets a code outside "1" to "5".
	/// </summary>
	public GameObject intro;
	/// <summary>
	/// Fallback picture for an unrecognised code; the five pet objects below stand for codes "1" to
	/// "5" in the order petEa, petOc, petPe, petAn, petEl.
	/// </summary>
	public GameObject petEgg;
	public GameObject petEa;
	public GameObject petOc;
	public GameObject petAn;
	public GameObject petPe;
	public GameObject petEl;
    /// <summary>
    /// Only one of the two panels is active after Left or Right runs.
    /// </summary>
    public GameObject panel_L;
    public GameObject panel_R;
    
    /// <summary>
    /// Language groups, nine per side (jp, kr, cn, tw, my, en, fr, mg, vn). Each language method
    /// turns on one group of its side and turns off the other eight.
    /// </summary>
    public GameObject jp_G_L;
    public GameObject jp_G_R;
    public GameObject kr_G_L;
    public GameObject kr_G_R;
    public GameObject cn_G_L;
    public GameObject cn_G_R;
    public GameObject tw_G_L;
    public GameObject tw_G_R;
    public GameObject my_G_L;
    public GameObject my_G_R;
    public GameObject en_G_L;
    public GameObject en_G_R;
    public GameObject fr_G_L;
    public GameObject fr_G_R;
    public GameObject mg_G_L;
    public GameObject mg_G_R;
    public GameObject vn_G_L;
    public GameObject vn_G_R;
    /// <summary>
    /// Result objects named pet_side_language. The left side has 45 of them (five pets times nine
    /// languages), and each language method turns on at most one.
    /// </summary>
    public GameObject ea_L_jp;
    public GameObject ea_L_kr;
    public GameObject ea_L_cn;
    public GameObject ea_L_tw;
    public GameObject ea_L_my;
    public GameObject ea_L_en;
    public GameObject ea_L_fr;
    public GameObject ea_L_mg;
    public GameObject ea_L_vn;
	public GameObject oc_L_jp;
    public GameObject oc_L_kr;
    public GameObject oc_L_cn;
    public GameObject oc_L_tw;
    public GameObject oc_L_my;
    public GameObject oc_L_en;
    public GameObject oc_L_fr;
    public GameObject oc_L_mg;
    public GameObject oc_L_vn;
	public GameObject pe_L_jp;
    public GameObject pe_L_kr;
    public GameObject pe_L_cn;
    public GameObject pe_L_tw;
    public GameObject pe_L_my;
    public GameObject pe_L_en;
    public GameObject pe_L_fr;
    public GameObject pe_L_mg;
    public GameObject pe_L_vn;
	public GameObject an_L_jp;
    public GameObject an_L_kr;
    public GameObject an_L_cn;
    public GameObject an_L_tw;
    public GameObject an_L_my;
    public GameObject an_L_en;
    public GameObject an_L_fr;
    public GameObject an_L_mg;
    public GameObject an_L_vn;
	public GameObject el_L_jp;
    public GameObject el_L_kr;
    public GameObject el_L_cn;
    public GameObject el_L_tw;
    public GameObject el_L_my;
    public GameObject el_L_en;
    public GameObject el_L_fr;
    public GameObject el_L_mg;
    public GameObject el_L_vn;
	/// <summary>
	/// Right-side result objects, the same 45-entry grid as the left side, read only by the _R
	/// methods.
	/// </summary>
	public GameObject ea_R_jp;
    public GameObject ea_R_kr;
    public GameObject ea_R_cn;
    public GameObject ea_R_tw;
    public GameObject ea_R_my;
    public GameObject ea_R_en;
    public GameObject ea_R_fr;
    public GameObject ea_R_mg;
    public GameObject ea_R_vn;
	public GameObject oc_R_jp;
    public GameObject oc_R_kr;
    public GameObject oc_R_cn;
    public GameObject oc_R_tw;
    public GameObject oc_R_my;
    public GameObject oc_R_en;
    public GameObject oc_R_fr;
    public GameObject oc_R_mg;
    public GameObject oc_R_vn;
	public GameObject pe_R_jp;
    public GameObject pe_R_kr;
    public GameObject pe_R_cn;
    public GameObject pe_R_tw;
    public GameObject pe_R_my;
    public GameObject pe_R_en;
    public GameObject pe_R_fr;
    public GameObject pe_R_mg;
    public GameObject pe_R_vn;
	public GameObject an_R_jp;
    public GameObject an_R_kr;
    public GameObject an_R_cn;
    public GameObject an_R_tw;
    public GameObject an_R_my;
    public GameObject an_R_en;
    public GameObject an_R_fr;
    public GameObject an_R_mg;
    public GameObject an_R_vn;
	public GameObject el_R_jp;
    public GameObject el_R_kr;
    public GameObject el_R_cn;
    public GameObject el_R_tw;
    public GameObject el_R_my;
    public GameObject el_R_en;
    public GameObject el_R_fr;
    public GameObject el_R_mg;
    public GameObject el_R_vn;

    /// <summary>
    /// The request starts once, when the component first runs; the codes stay at their inspector
    /// values until the reply arrives.
    /// </summary>
    void Start()
    {
        // Runs as a coroutine so the frame loop keeps going while the request is in flight.
        StartCoroutine(loadFromURL());
    }
    
    /// <summary>
    /// Posts a form to a fixed endpoint and, only when the request succeeds, passes the body text
    /// to processData.
    /// </summary>
    IEnumerator loadFromURL()
    {
        // Fixed address with a fixed query value; the username in the form body is the only
        // per-user input.
        string url = "https://assessment-portal.example/dorrenor-detail?p=1314520";

        WWWForm form = new WWWForm();
        // The username is read from PlayerPrefs under the key accountusername at the moment the
        // request is built.
        form.AddField("username", PlayerPrefs.GetString("accountusername"));

        // The using block disposes the request after the coroutine resumes and processData has
        // returned.
        using (UnityWebRequest www = UnityWebRequest.Post(url, form))
        {
            // A buffer handler keeps the whole response in memory so downloadHandler.text can be
            // read below.
            www.downloadHandler = new DownloadHandlerBuffer();
            
            // Wait for download to complete
            yield return www.SendWebRequest();

            // Any result other than Success, such as a connection or protocol error, only logs the
            // error; processData is skipped and the codes and info text keep their earlier values.
            if(www.result != UnityWebRequest.Result.Success) {
                Debug.Log(www.error);
            }else {
                // processData runs synchronously here, inside the using block, before the request
                // is disposed.
                processData(www.downloadHandler.text);
            }
        }
    }

    /// <summary>
    /// Parses a pipe-separated reply and takes fields 9 and 10 (zero-based) as the left and right
    /// codes. Example: "a|b|c|d|e|f|g|h|i|3|0" gives code_L "3", code_R "0", and the apology
    /// message.
    /// </summary>
    public void processData(string data)
    {
    	// Split keeps empty fields, so "x||y" gives three entries and field positions stay stable
    	// even when some fields are blank.
    	string[] loaded_data = data.Split('|');          // split all data into an array

    	// A reply with fewer than eleven fields throws IndexOutOfRangeException here, which ends
    	// the coroutine before any text is updated.
    	code_L = loaded_data[9];
    	code_LText.text = code_L;
    	// The code is stored as received, with no trimming; a trailing space or newline on this
    	// field stays part of code_R.
    	code_R = loaded_data[10];
    	code_RText.text = code_R;

    	// Only the exact string "0" on either side selects the apology. Any other value, including
    	// "7" or an empty field, gets the prompt text, and Left or Right will then show the egg
    	// for it.
    	if (code_L=="0" || code_R=="0")
    	{
    		info.text = "Sorry, you not yet apply for dorrenor analysis test, no result to show!";
    	}
    	else
    	{
    		info.text = "Click LEFT or RIGHT then choose language to view your result!";
    	}

    }

    /// <summary>
    /// Loads the PlayerStatus scene by name, so that scene must be in the build settings.
    /// </summary>
    public void Back()
    {
        SceneManager.LoadScene("PlayerStatus");
    }

    /// <summary>
    /// Shows the left panel and the pet for code_L. For example, code_L "3" leaves only petPe on,
    /// with intro hidden.
    /// </summary>
    public void Left()
	{
		// intro is hidden first and only the else branch below turns it back on, so it is visible
		// only for an unrecognised code.
		intro.SetActive(false);
		panel_L.SetActive(true);
		panel_R.SetActive(false);

		// All six pet objects go off before one is chosen, so exactly one of them is active when
		// Left returns.
		petEgg.SetActive(false);
		petEa.SetActive(false);
		petOc.SetActive(false);
		petPe.SetActive(false);
		petAn.SetActive(false);
		petEl.SetActive(false);

		// The match is exact and ordinal, so "3 " or "03" falls through to the egg branch.
		if(code_L == "1") //EAGLE
		{
			petEa.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			petOc.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			petPe.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			petAn.SetActive(true);
		}
		else if (code_L == "5") //ELEPHANT
		{
			petEl.SetActive(true);
		}
		else
		{
			// This branch covers "0", empty strings and every value outside "1" to "5".
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
		
	}

	/// <summary>
	/// Mirrors Left for code_R and the right panel. The pet objects are shared between sides, so
	/// Right replaces whatever pet Left showed.
	/// </summary>
	public void Right()
	{
		// Both panels are set explicitly here, which hides panel_L even if Left ran last.
		intro.SetActive(false);
		panel_L.SetActive(false);
		panel_R.SetActive(true);

		// Same reset as in Left: afterwards exactly one of the six shared pet objects is on.
		petEgg.SetActive(false);
		petEa.SetActive(false);
		petOc.SetActive(false);
		petPe.SetActive(false);
		petAn.SetActive(false);
		petEl.SetActive(false);

		// Checked against code_R only; code_L has no effect on this method.
		if(code_R == "1") //EAGLE
		{
			petEa.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			petOc.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			petPe.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			petAn.SetActive(true);
		}
		else if (code_R == "5") //ELEPHANT
		{
			petEl.SetActive(true);
		}
		else
		{
			// Egg and intro return for any right code outside "1" to "5", including "0".
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
	}
   
   //LEFT
    public void Japanese_L()
    {
        // Selects Japanese for the left side. It hides the egg and intro, leaves the pet chosen by
        // Left and both panels as they were, and switches the left language groups.
        petEgg.SetActive(false);
        intro.SetActive(false);

        // Exactly one left language group is on after this block. The right-side groups are not
        // touched.
        jp_G_L.SetActive(true);
        kr_G_L.SetActive(false);
        cn_G_L.SetActive(false);
        tw_G_L.SetActive(false);
        my_G_L.SetActive(false);
        en_G_L.SetActive(false);
        fr_G_L.SetActive(false);
        mg_G_L.SetActive(false);
        vn_G_L.SetActive(false);

        // Codes are tested from "5" down to "1". The values are mutually exclusive, so the order
        // does not change the result.
        if(code_L == "5") //ELEPHANT
		{
			el_L_jp.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_jp.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_jp.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_jp.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_jp.SetActive(true);
		}
		else
		{
			// For an unrecognised code the Japanese group stays selected, but egg and intro come
			// back in place of a result object.
			petEgg.SetActive(true);
			intro.SetActive(true);
		}

    }
    
    public void Korean_L()
    {
        // Same steps as Japanese_L, with kr_G_L as the selected group and the _kr result objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_L.SetActive(false);
        kr_G_L.SetActive(true);
        cn_G_L.SetActive(false);
        tw_G_L.SetActive(false);
        my_G_L.SetActive(false);
        en_G_L.SetActive(false);
        fr_G_L.SetActive(false);
        mg_G_L.SetActive(false);
        vn_G_L.SetActive(false);

        // For example, code_L "4" turns on an_L_kr and no other pet's Korean object.
        if(code_L == "5") //ELEPHANT
		{
			el_L_kr.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_kr.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_kr.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_kr.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_kr.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Chinese_L()
    {
        // Same steps as Japanese_L, with cn_G_L and the _cn result objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_L.SetActive(false);
        kr_G_L.SetActive(false);
        cn_G_L.SetActive(true);
        tw_G_L.SetActive(false);
        my_G_L.SetActive(false);
        en_G_L.SetActive(false);
        fr_G_L.SetActive(false);
        mg_G_L.SetActive(false);
        vn_G_L.SetActive(false);

        if(code_L == "5") //ELEPHANT
		{
			el_L_cn.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_cn.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_cn.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_cn.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_cn.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Taiwan_L()
    {
        // Same steps as Japanese_L, with tw_G_L and the _tw result objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_L.SetActive(false);
        kr_G_L.SetActive(false);
        cn_G_L.SetActive(false);
        tw_G_L.SetActive(true);
        my_G_L.SetActive(false);
        en_G_L.SetActive(false);
        fr_G_L.SetActive(false);
        mg_G_L.SetActive(false);
        vn_G_L.SetActive(false);

        if(code_L == "5") //ELEPHANT
		{
			el_L_tw.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_tw.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_tw.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_tw.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_tw.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }

    public void Malaysia_L()
    {
        // Same steps as Japanese_L, with my_G_L and the _my result objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_L.SetActive(false);
        kr_G_L.SetActive(false);
        cn_G_L.SetActive(false);
        tw_G_L.SetActive(false);
        my_G_L.SetActive(true);
        en_G_L.SetActive(false);
        fr_G_L.SetActive(false);
        mg_G_L.SetActive(false);
        vn_G_L.SetActive(false);

        if(code_L == "5") //ELEPHANT
		{
			el_L_my.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_my.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_my.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_my.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_my.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void English_L()
    {
        // Same steps as Japanese_L, with en_G_L and the _en result objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_L.SetActive(false);
        kr_G_L.SetActive(false);
        cn_G_L.SetActive(false);
        tw_G_L.SetActive(false);
        my_G_L.SetActive(false);
        en_G_L.SetActive(true);
        fr_G_L.SetActive(false);
        mg_G_L.SetActive(false);
        vn_G_L.SetActive(false);

        // For example, code_L "1" turns on ea_L_en; "0" skips every branch and restores egg and
        // intro.
        if(code_L == "5") //ELEPHANT
		{
			el_L_en.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_en.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_en.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_en.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_en.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void French_L()
    {
        // Same steps as Japanese_L, with fr_G_L and the _fr result objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_L.SetActive(false);
        kr_G_L.SetActive(false);
        cn_G_L.SetActive(false);
        tw_G_L.SetActive(false);
        my_G_L.SetActive(false);
        en_G_L.SetActive(false);
        fr_G_L.SetActive(true);
        mg_G_L.SetActive(false);
        vn_G_L.SetActive(false);



        if(code_L == "5") //ELEPHANT
		{
			el_L_fr.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_fr.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_fr.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_fr.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_fr.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Malagasy_L()
    {
        // Same steps as Japanese_L, with mg_G_L and the _mg result objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_L.SetActive(false);
        kr_G_L.SetActive(false);
        cn_G_L.SetActive(false);
        tw_G_L.SetActive(false);
        my_G_L.SetActive(false);
        en_G_L.SetActive(false);
        fr_G_L.SetActive(false);
        mg_G_L.SetActive(true);
        vn_G_L.SetActive(false);

        if(code_L == "5") //ELEPHANT
		{
			el_L_mg.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_mg.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_mg.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_mg.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_mg.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Vietnamese_L()
    {
        // Same steps as Japanese_L, with vn_G_L and the _vn result objects. It is the last
        // left-side language.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_L.SetActive(false);
        kr_G_L.SetActive(false);
        cn_G_L.SetActive(false);
        tw_G_L.SetActive(false);
        my_G_L.SetActive(false);
        en_G_L.SetActive(false);
        fr_G_L.SetActive(false);
        mg_G_L.SetActive(false);
        vn_G_L.SetActive(true);

        if(code_L == "5") //ELEPHANT
		{
			el_L_vn.SetActive(true);
		}
		else if (code_L == "4") //ANT
		{
			an_L_vn.SetActive(true);
		}
		else if (code_L == "3") //PEACOCK
		{
			pe_L_vn.SetActive(true);
		}
		else if (code_L == "2") //OCTOPUS
		{
			oc_L_vn.SetActive(true);
		}
		else if(code_L == "1") //EAGLE
		{
			ea_L_vn.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }

    //RIGHT
    public void Japanese_R()
    {
        // Selects Japanese for the right side. It works like Japanese_L but reads code_R and uses
        // only the _G_R groups and _R result objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        // Exactly one right language group is on after this block. The left groups keep their
        // state.
        jp_G_R.SetActive(true);
        kr_G_R.SetActive(false);
        cn_G_R.SetActive(false);
        tw_G_R.SetActive(false);
        my_G_R.SetActive(false);
        en_G_R.SetActive(false);
        fr_G_R.SetActive(false);
        mg_G_R.SetActive(false);
        vn_G_R.SetActive(false);

        // For example, code_R "2" turns on oc_R_jp.
        if(code_R == "5") //ELEPHANT
		{
			el_R_jp.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_jp.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_jp.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_jp.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_jp.SetActive(true);
		}
		else
		{
			// An unrecognised right code brings the shared egg and intro back on top of the right
			// panel.
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Korean_R()
    {
        // Same steps as Japanese_R, with kr_G_R and the _kr right objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_R.SetActive(false);
        kr_G_R.SetActive(true);
        cn_G_R.SetActive(false);
        tw_G_R.SetActive(false);
        my_G_R.SetActive(false);
        en_G_R.SetActive(false);
        fr_G_R.SetActive(false);
        mg_G_R.SetActive(false);
        vn_G_R.SetActive(false);

        if(code_R == "5") //ELEPHANT
		{
			el_R_kr.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_kr.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_kr.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_kr.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_kr.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Chinese_R()
    {
        // Same steps as Japanese_R, with cn_G_R and the _cn right objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_R.SetActive(false);
        kr_G_R.SetActive(false);
        cn_G_R.SetActive(true);
        tw_G_R.SetActive(false);
        my_G_R.SetActive(false);
        en_G_R.SetActive(false);
        fr_G_R.SetActive(false);
        mg_G_R.SetActive(false);
        vn_G_R.SetActive(false);

        if(code_R == "5") //ELEPHANT
		{
			el_R_cn.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_cn.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_cn.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_cn.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_cn.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Taiwan_R()
    {
        // Same steps as Japanese_R, with tw_G_R and the _tw right objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_R.SetActive(false);
        kr_G_R.SetActive(false);
        cn_G_R.SetActive(false);
        tw_G_R.SetActive(true);
        my_G_R.SetActive(false);
        en_G_R.SetActive(false);
        fr_G_R.SetActive(false);
        mg_G_R.SetActive(false);
        vn_G_R.SetActive(false);

        if(code_R == "5") //ELEPHANT
		{
			el_R_tw.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_tw.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_tw.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_tw.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_tw.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }

    public void Malaysia_R()
    {
        // Same steps as Japanese_R, with my_G_R and the _my right objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_R.SetActive(false);
        kr_G_R.SetActive(false);
        cn_G_R.SetActive(false);
        tw_G_R.SetActive(false);
        my_G_R.SetActive(true);
        en_G_R.SetActive(false);
        fr_G_R.SetActive(false);
        mg_G_R.SetActive(false);
        vn_G_R.SetActive(false);

        if(code_R == "5") //ELEPHANT
		{
			el_R_my.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_my.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_my.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_my.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_my.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void English_R()
    {
        // Same steps as Japanese_R, with en_G_R and the _en right objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_R.SetActive(false);
        kr_G_R.SetActive(false);
        cn_G_R.SetActive(false);
        tw_G_R.SetActive(false);
        my_G_R.SetActive(false);
        en_G_R.SetActive(true);
        fr_G_R.SetActive(false);
        mg_G_R.SetActive(false);
        vn_G_R.SetActive(false);

        if(code_R == "5") //ELEPHANT
		{
			el_R_en.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_en.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_en.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_en.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_en.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void French_R()
    {
        // Same steps as Japanese_R, with fr_G_R and the _fr right objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_R.SetActive(false);
        kr_G_R.SetActive(false);
        cn_G_R.SetActive(false);
        tw_G_R.SetActive(false);
        my_G_R.SetActive(false);
        en_G_R.SetActive(false);
        fr_G_R.SetActive(true);
        mg_G_R.SetActive(false);
        vn_G_R.SetActive(false);

        if(code_R == "5") //ELEPHANT
		{
			el_R_fr.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_fr.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_fr.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_fr.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_fr.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Malagasy_R()
    {
        // Same steps as Japanese_R, with mg_G_R and the _mg right objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_R.SetActive(false);
        kr_G_R.SetActive(false);
        cn_G_R.SetActive(false);
        tw_G_R.SetActive(false);
        my_G_R.SetActive(false);
        en_G_R.SetActive(false);
        fr_G_R.SetActive(false);
        mg_G_R.SetActive(true);
        vn_G_R.SetActive(false);

        if(code_R == "5") //ELEPHANT
		{
			el_R_mg.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_mg.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_mg.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_mg.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_mg.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }
    
    public void Vietnamese_R()
    {
        // Same steps as Japanese_R, with vn_G_R and the _vn right objects.
        petEgg.SetActive(false);
        intro.SetActive(false);

        jp_G_R.SetActive(false);
        kr_G_R.SetActive(false);
        cn_G_R.SetActive(false);
        tw_G_R.SetActive(false);
        my_G_R.SetActive(false);
        en_G_R.SetActive(false);
        fr_G_R.SetActive(false);
        mg_G_R.SetActive(false);
        vn_G_R.SetActive(true);

        // For example, code_R "5" turns on el_R_vn. Any value outside "1" to "5" reaches the egg
        // branch below.
        if(code_R == "5") //ELEPHANT
		{
			el_R_vn.SetActive(true);
		}
		else if (code_R == "4") //ANT
		{
			an_R_vn.SetActive(true);
		}
		else if (code_R == "3") //PEACOCK
		{
			pe_R_vn.SetActive(true);
		}
		else if (code_R == "2") //OCTOPUS
		{
			oc_R_vn.SetActive(true);
		}
		else if(code_R == "1") //EAGLE
		{
			ea_R_vn.SetActive(true);
		}
		else
		{
			petEgg.SetActive(true);
			intro.SetActive(true);
		}
    }

}
