/*
 * Fills a 30-slot leaderboard screen from one server response, and shows the local player's rank,
 * deck number and the current time. Start reads the rank and deck number from PlayerPrefs, formats
 * them into labels, stamps the clock, and then starts loadFromURL. loadFromURL POSTs an empty form
 * and, on success, passes the body text to processData. processData cuts the body into
 * '*'-separated records and '|'-separated fields, fills slots A through Z and AA through AD in
 * record order, and starts two image coroutines per slot. Each DownloadImage coroutine fetches one
 * texture, turns it into a sprite through SpriteFromTexture2D and puts it on that slot's Image, so
 * pictures appear independently and in no fixed order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;
using DG.Tweening;
using System;
using System.Text;

/// <summary>
/// MonoBehaviour whose public fields are wired in the Inspector. Every slot repeats the same set: a
/// legacy Text for the name, three TextMeshPro labels, two GameObjects that hold UI Images, and
/// string copies of the fields parsed from the response.
/// </summary>
public class LeaderboardController : MonoBehaviour
{
	//Player A Datas
	public Text playerAname_Text;
	/// <summary>
	/// Slot A takes record index 0 of the response. processData writes to these labels with no null
	/// checks, so each one must be assigned in the scene. countryFlagAImage and playerAImage must
	/// carry a UI Image component, because the download coroutines call GetComponent&lt;Image&gt;()
	/// on them.
	/// </summary>
	public TextMeshProUGUI countryAText;
	public TextMeshProUGUI highscoreAText;
	public TextMeshProUGUI maxcombowinAText;
	public GameObject countryFlagAImage;
	public GameObject playerAImage;
	public string playerA;
	public string countryA;
	public string highscoreA;
	public string maxcombowinA;
	/// <summary>
	/// countryFlagAurl holds field 5 of the record and playerAurl holds field 7; field 6 is never
	/// read. Both are overwritten on every processData call.
	/// </summary>
	public string countryFlagAurl;
	public string playerAurl;
	public int highscoreA_Value;
	public int maxcombowinA_Value;
	
	//Player B Datas
	public Text playerBname_Text;
	/// <summary>
	/// Slot B takes record index 1 and has the same layout and field positions as slot A.
	/// </summary>
	public TextMeshProUGUI countryBText;
	public TextMeshProUGUI highscoreBText;
	public TextMeshProUGUI maxcombowinBText;
	public GameObject countryFlagBImage;
	public GameObject playerBImage;
	public string playerB;
	public string countryB;
	public string highscoreB;
	public string maxcombowinB;
	public string countryFlagBurl;
	public string playerBurl;
	public int highscoreB_Value;
	public int maxcombowinB_Value;
	
	//Player C Datas
	public Text playerCname_Text;
	/// <summary>
	/// Slot C takes record index 2.
	/// </summary>
	public TextMeshProUGUI countryCText;
	public TextMeshProUGUI highscoreCText;
	public TextMeshProUGUI maxcombowinCText;
	public GameObject countryFlagCImage;
	public GameObject playerCImage;
	public string playerC;
	public string countryC;
	public string highscoreC;
	public string maxcombowinC;
	public string countryFlagCurl;
	public string playerCurl;
	public int highscoreC_Value;
	public int maxcombowinC_Value;
	
	//Player D Datas
	public Text playerDname_Text;
	/// <summary>
	/// Slot D takes record index 3.
	/// </summary>
	public TextMeshProUGUI countryDText;
	public TextMeshProUGUI highscoreDText;
	public TextMeshProUGUI maxcombowinDText;
	public GameObject countryFlagDImage;
	public GameObject playerDImage;
	public string playerD;
	public string countryD;
	public string highscoreD;
	public string maxcombowinD;
	public string countryFlagDurl;
	public string playerDurl;
	public int highscoreD_Value;
	public int maxcombowinD_Value;
	
	//Player E Datas
	public Text playerEname_Text;
	/// <summary>
	/// Slot E takes record index 4.
	/// </summary>
	public TextMeshProUGUI countryEText;
	public TextMeshProUGUI highscoreEText;
	public TextMeshProUGUI maxcombowinEText;
	public GameObject countryFlagEImage;
	public GameObject playerEImage;
	public string playerE;
	public string countryE;
	public string highscoreE;
	public string maxcombowinE;
	public string countryFlagEurl;
	public string playerEurl;
	public int highscoreE_Value;
	public int maxcombowinE_Value;
	
	//Player F Datas
	public Text playerFname_Text;
	/// <summary>
	/// Slot F takes record index 5. Its name goes to playerFname_Text, like the name in every other
	/// slot.
	/// </summary>
	public TextMeshProUGUI playerFText;
	public TextMeshProUGUI countryFText;
	public TextMeshProUGUI highscoreFText;
	public TextMeshProUGUI maxcombowinFText;
	public GameObject countryFlagFImage;
	public GameObject playerFImage;
	public string playerF;
	public string countryF;
	public string highscoreF;
	public string maxcombowinF;
	public string countryFlagFurl;
	public string playerFurl;
	public int highscoreF_Value;
	public int maxcombowinF_Value;
	
	//Player G Datas
	public Text playerGname_Text;
	/// <summary>
	/// Slot G takes record index 6.
	/// </summary>
	public TextMeshProUGUI countryGText;
	public TextMeshProUGUI highscoreGText;
	public TextMeshProUGUI maxcombowinGText;
	public GameObject countryFlagGImage;
	public GameObject playerGImage;
	public string playerG;
	public string countryG;
	public string highscoreG;
	public string maxcombowinG;
	public string countryFlagGurl;
	public string playerGurl;
	public int highscoreG_Value;
	public int maxcombowinG_Value;
	
	//Player H Datas
	public Text playerHname_Text;
	/// <summary>
	/// Slot H takes record index 7.
	/// </summary>
	public TextMeshProUGUI countryHText;
	public TextMeshProUGUI highscoreHText;
	public TextMeshProUGUI maxcombowinHText;
	public GameObject countryFlagHImage;
	public GameObject playerHImage;
	public string playerH;
	public string countryH;
	public string highscoreH;
	public string maxcombowinH;
	public string countryFlagHurl;
	public string playerHurl;
	public int highscoreH_Value;
	public int maxcombowinH_Value;
	
	//Player I Datas
	public Text playerIname_Text;
	public TextMeshProUGUI countryIText;
	public TextMeshProUGUI highscoreIText;
	public TextMeshProUGUI maxcombowinIText;
	public GameObject countryFlagIImage;
	public GameObject playerIImage;
	public string playerI;
	public string countryI;
	public string highscoreI;
	public string maxcombowinI;
	public string countryFlagIurl;
	public string playerIurl;
	public int highscoreI_Value;
	public int maxcombowinI_Value;
	
	//Player J Datas
	public Text playerJname_Text;
	/// <summary>
	/// Slot J takes record index 9.
	/// </summary>
	public TextMeshProUGUI countryJText;
	public TextMeshProUGUI highscoreJText;
	public TextMeshProUGUI maxcombowinJText;
	public GameObject countryFlagJImage;
	public GameObject playerJImage;
	public string playerJ;
	public string countryJ;
	public string highscoreJ;
	public string maxcombowinJ;
	public string countryFlagJurl;
	public string playerJurl;
	public int highscoreJ_Value;
	public int maxcombowinJ_Value;
	
	//Player K Datas
	public Text playerKname_Text;
	/// <summary>
	/// Slot K takes record index 10.
	/// </summary>
	public TextMeshProUGUI countryKText;
	public TextMeshProUGUI highscoreKText;
	public TextMeshProUGUI maxcombowinKText;
	public GameObject countryFlagKImage;
	public GameObject playerKImage;
	public string playerK;
	public string countryK;
	public string highscoreK;
	public string maxcombowinK;
	public string countryFlagKurl;
	public string playerKurl;
	public int highscoreK_Value;
	public int maxcombowinK_Value;
	
	//Player L Datas
	public Text playerLname_Text;
	/// <summary>
	/// Slot L takes record index 11.
	/// </summary>
	public TextMeshProUGUI countryLText;
	public TextMeshProUGUI highscoreLText;
	public TextMeshProUGUI maxcombowinLText;
	public GameObject countryFlagLImage;
	public GameObject playerLImage;
	public string playerL;
	public string countryL;
	public string highscoreL;
	public string maxcombowinL;
	public string countryFlagLurl;
	public string playerLurl;
	public int highscoreL_Value;
	public int maxcombowinL_Value;
	
	//Player M Datas
	public Text playerMname_Text;
	/// <summary>
	/// Slot M takes record index 12.
	/// </summary>
	public TextMeshProUGUI countryMText;
	public TextMeshProUGUI highscoreMText;
	public TextMeshProUGUI maxcombowinMText;
	public GameObject countryFlagMImage;
	public GameObject playerMImage;
	public string playerM;
	public string countryM;
	public string highscoreM;
	public string maxcombowinM;
	public string countryFlagMurl;
	public string playerMurl;
	public int highscoreM_Value;
	public int maxcombowinM_Value;
	
	//Player N Datas
	public Text playerNname_Text;
	/// <summary>
	/// Slot N takes record index 13.
	/// </summary>
	public TextMeshProUGUI countryNText;
	public TextMeshProUGUI highscoreNText;
	public TextMeshProUGUI maxcombowinNText;
	public GameObject countryFlagNImage;
	public GameObject playerNImage;
	public string playerN;
	public string countryN;
	public string highscoreN;
	public string maxcombowinN;
	public string countryFlagNurl;
	public string playerNurl;
	public int highscoreN_Value;
	public int maxcombowinN_Value;
	
	//Player O Datas
	public Text playerOname_Text;
	/// <summary>
	/// Slot O takes record index 14.
	/// </summary>
	public TextMeshProUGUI countryOText;
	public TextMeshProUGUI highscoreOText;
	public TextMeshProUGUI maxcombowinOText;
	public GameObject countryFlagOImage;
	public GameObject playerOImage;
	public string playerO;
	public string countryO;
	public string highscoreO;
	public string maxcombowinO;
	public string countryFlagOurl;
	public string playerOurl;
	public int highscoreO_Value;
	public int maxcombowinO_Value;
	
	//Player P Datas
	public Text playerPname_Text;
	/// <summary>
	/// Slot P takes record index 15.
	/// </summary>
	public TextMeshProUGUI countryPText;
	public TextMeshProUGUI highscorePText;
	public TextMeshProUGUI maxcombowinPText;
	public GameObject countryFlagPImage;
	public GameObject playerPImage;
	public string playerP;
	public string countryP;
	public string highscoreP;
	public string maxcombowinP;
	public string countryFlagPurl;
	public string playerPurl;
	public int highscoreP_Value;
	public int maxcombowinP_Value;
	
	//Player Q Datas
	public Text playerQname_Text;
	/// <summary>
	/// Slot Q takes record index 16.
	/// </summary>
	public TextMeshProUGUI countryQText;
	public TextMeshProUGUI highscoreQText;
	public TextMeshProUGUI maxcombowinQText;
	public GameObject countryFlagQImage;
	public GameObject playerQImage;
	public string playerQ;
	public string countryQ;
	public string highscoreQ;
	public string maxcombowinQ;
	public string countryFlagQurl;
	public string playerQurl;
	public int highscoreQ_Value;
	public int maxcombowinQ_Value;
	
	//Player R Datas
	public Text playerRname_Text;
	/// <summary>
	/// Slot R takes record index 17.
	/// </summary>
	public TextMeshProUGUI countryRText;
	public TextMeshProUGUI highscoreRText;
	public TextMeshProUGUI maxcombowinRText;
	public GameObject countryFlagRImage;
	public GameObject playerRImage;
	public string playerR;
	public string countryR;
	public string highscoreR;
	public string maxcombowinR;
	public string countryFlagRurl;
	public string playerRurl;
	public int highscoreR_Value;
	public int maxcombowinR_Value;
	
	//Player S Datas
	public Text playerSname_Text;
	/// <summary>
	/// Slot S takes record index 18.
	/// </summary>
	public TextMeshProUGUI countrySText;
	public TextMeshProUGUI highscoreSText;
	public TextMeshProUGUI maxcombowinSText;
	public GameObject countryFlagSImage;
	public GameObject playerSImage;
	public string playerS;
	public string countryS;
	public string highscoreS;
	public string maxcombowinS;
	public string countryFlagSurl;
	public string playerSurl;
	public int highscoreS_Value;
	public int maxcombowinS_Value;
	
	//Player T Datas
	public Text playerTname_Text;
	/// <summary>
	/// Slot T takes record index 19.
	/// </summary>
	public TextMeshProUGUI countryTText;
	public TextMeshProUGUI highscoreTText;
	public TextMeshProUGUI maxcombowinTText;
	public GameObject countryFlagTImage;
	public GameObject playerTImage;
	public string playerT;
	public string countryT;
	public string highscoreT;
	public string maxcombowinT;
	public string countryFlagTurl;
	public string playerTurl;
	public int highscoreT_Value;
	public int maxcombowinT_Value;
	
	//Player U Datas
	public Text playerUname_Text;
	/// <summary>
	/// Slot U takes record index 20.
	/// </summary>
	public TextMeshProUGUI countryUText;
	public TextMeshProUGUI highscoreUText;
	public TextMeshProUGUI maxcombowinUText;
	public GameObject countryFlagUImage;
	public GameObject playerUImage;
	public string playerU;
	public string countryU;
	public string highscoreU;
	public string maxcombowinU;
	public string countryFlagUurl;
	public string playerUurl;
	public int highscoreU_Value;
	public int maxcombowinU_Value;
	
	//Player V Datas
	public Text playerVname_Text;
	/// <summary>
	/// Slot V takes record index 21.
	/// </summary>
	public TextMeshProUGUI countryVText;
	public TextMeshProUGUI highscoreVText;
	public TextMeshProUGUI maxcombowinVText;
	public GameObject countryFlagVImage;
	public GameObject playerVImage;
	public string playerV;
	public string countryV;
	public string highscoreV;
	public string maxcombowinV;
	public string countryFlagVurl;
	public string playerVurl;
	public int highscoreV_Value;
	public int maxcombowinV_Value;
	
	//Player W Datas
	public Text playerWname_Text;
	/// <summary>
	/// Slot W takes record index 22.
	/// </summary>
	public TextMeshProUGUI countryWText;
	public TextMeshProUGUI highscoreWText;
	public TextMeshProUGUI maxcombowinWText;
	public GameObject countryFlagWImage;
	public GameObject playerWImage;
	public string playerW;
	public string countryW;
	public string highscoreW;
	public string maxcombowinW;
	public string countryFlagWurl;
	public string playerWurl;
	public int highscoreW_Value;
	public int maxcombowinW_Value;
	
	//Player X Datas
	public Text playerXname_Text;
	/// <summary>
	/// Slot X takes record index 23.
	/// </summary>
	public TextMeshProUGUI countryXText;
	public TextMeshProUGUI highscoreXText;
	public TextMeshProUGUI maxcombowinXText;
	public GameObject countryFlagXImage;
	public GameObject playerXImage;
	public string playerX;
	public string countryX;
	public string highscoreX;
	public string maxcombowinX;
	public string countryFlagXurl;
	public string playerXurl;
	public int highscoreX_Value;
	public int maxcombowinX_Value;
	
	//Player Y Datas
	public Text playerYname_Text;
	/// <summary>
	/// Slot Y takes record index 24.
	/// </summary>
	public TextMeshProUGUI countryYText;
	public TextMeshProUGUI highscoreYText;
	public TextMeshProUGUI maxcombowinYText;
	public GameObject countryFlagYImage;
	public GameObject playerYImage;
	public string playerY;
	public string countryY;
	public string highscoreY;
	public string maxcombowinY;
	public string countryFlagYurl;
	public string playerYurl;
	public int highscoreY_Value;
	public int maxcombowinY_Value;
	
	//Player Z Datas
	public Text playerZname_Text;
	/// <summary>
	/// Slot Z takes record index 25.
	/// </summary>
	public TextMeshProUGUI countryZText;
	public TextMeshProUGUI highscoreZText;
	public TextMeshProUGUI maxcombowinZText;
	public GameObject countryFlagZImage;
	public GameObject playerZImage;
	public string playerZ;
	public string countryZ;
	public string highscoreZ;
	public string maxcombowinZ;
	public string countryFlagZurl;
	public string playerZurl;
	public int highscoreZ_Value;
	public int maxcombowinZ_Value;
	
	//Player AA Datas
	public Text playerAAname_Text;
	/// <summary>
	/// Slot AA takes record index 26; the letters continue in two-letter form after Z.
	/// </summary>
	public TextMeshProUGUI countryAAText;
	public TextMeshProUGUI highscoreAAText;
	public TextMeshProUGUI maxcombowinAAText;
	public GameObject countryFlagAAImage;
	public GameObject playerAAImage;
	public string playerAA;
	public string countryAA;
	public string highscoreAA;
	public string maxcombowinAA;
	public string countryFlagAAurl;
	public string playerAAurl;
	public int highscoreAA_Value;
	public int maxcombowinAA_Value;
	
	//Player AB Datas
	public Text playerABname_Text;
	/// <summary>
	/// Slot AB takes record index 27.
	/// </summary>
	public TextMeshProUGUI countryABText;
	public TextMeshProUGUI highscoreABText;
	public TextMeshProUGUI maxcombowinABText;
	public GameObject countryFlagABImage;
	public GameObject playerABImage;
	public string playerAB;
	public string countryAB;
	public string highscoreAB;
	public string maxcombowinAB;
	public string countryFlagABurl;
	public string playerABurl;
	public int highscoreAB_Value;
	public int maxcombowinAB_Value;
	
	//Player AC Datas
	public Text playerACname_Text;
	/// <summary>
	/// Slot AC takes record index 28.
	/// </summary>
	public TextMeshProUGUI countryACText;
	public TextMeshProUGUI highscoreACText;
	public TextMeshProUGUI maxcombowinACText;
	public GameObject countryFlagACImage;
	public GameObject playerACImage;
	public string playerAC;
	public string countryAC;
	public string highscoreAC;
	public string maxcombowinAC;
	public string countryFlagACurl;
	public string playerACurl;
	public int highscoreAC_Value;
	public int maxcombowinAC_Value;
	
	//Player AD Datas
	public Text playerADname_Text;
	/// <summary>
	/// Slot AD takes record index 29, the last record processData reads. Any records after it in
	/// the response are ignored.
	/// </summary>
	public TextMeshProUGUI countryADText;
	public TextMeshProUGUI highscoreADText;
	public TextMeshProUGUI maxcombowinADText;
	public GameObject countryFlagADImage;
	public GameObject playerADImage;
	public string playerAD;
	public string countryAD;
	public string highscoreAD;
	public string maxcombowinAD;
	public string countryFlagADurl;
	public string playerADurl;
	
	/// <summary>
	/// Start passes this as the fallback to PlayerPrefs.GetString, so a value set in the Inspector
	/// is used when no deck number has been saved. Start then overwrites it with whatever string
	/// was read.
	/// </summary>
	public string playerDeckNumber;
	public int highscoreAD_Value;
	public int maxcombowinAD_Value;
	
	/// <summary>
	/// Set once in Start to the local time and not refreshed afterwards.
	/// </summary>
	public TextMeshProUGUI dateText;
	/// <summary>
	/// Shows playerRanking as a plain integer, or "0" when nothing was saved.
	/// </summary>
	public TextMeshProUGUI playerRankingText;
	/// <summary>
	/// Shows the deck number padded to three digits by the branch chain in Start.
	/// </summary>
	public TextMeshProUGUI playerDeckNumberText;
	
	/// <summary>
	/// Read from PlayerPrefs in Start. GetInt returns 0 when the key was never saved.
	/// </summary>
	private int playerRanking;
	/// <summary>
	/// Parsed form of playerDeckNumber. It is used only to choose how many zeros go in front of the
	/// text.
	/// </summary>
	private int playerDeckNumber_Value;
	
	// Start is called before the first frame update
	void Start()
	{
		// A missing key yields 0, so a player with no saved ranking sees "0" in the rank label.
		playerRanking= PlayerPrefs.GetInt("playerRanking");
		
		Debug.Log("playerRanking ==> " + playerRanking);
		
		
		playerRankingText.text=playerRanking.ToString();
		
		
		// The stored string must be a plain decimal integer. Int32.Parse throws on anything else
		// or on values beyond the int range, which ends Start at this point, so the date label is
		// never set and loadFromURL is never started.
		playerDeckNumber=PlayerPrefs.GetString("playerDeckNumber", playerDeckNumber);
		playerDeckNumber_Value=Int32.Parse(playerDeckNumber);
		
		Debug.Log("PlayerDeckNumber ==> " + playerDeckNumber_Value);
		
		// The padding is chosen from the parsed value, but the raw stored string is what gets
		// appended. Stored "7" gives 7 and falls to the last branch: "No.00" + "7" = "No.007 Deck
		// Player". Stored "42" gives "No.042 Deck Player", and "150" takes the >99 branch to give
		// "No.150 Deck Player". Zero gets its own fixed text, which has a space after "No.".
		if(playerDeckNumber_Value == 0)
		{
			playerDeckNumberText.text="No. 000 Deck Player";
		}else if(playerDeckNumber_Value > 99)
		{
			playerDeckNumberText.text="No."+playerDeckNumber+" Deck Player";
		}else if(playerDeckNumber_Value > 9)
		{
			playerDeckNumberText.text="No.0"+playerDeckNumber+" Deck Player";
			}else{
			playerDeckNumberText.text="No.00"+playerDeckNumber+" Deck Player";
		}
		
		
		// When both the deck number and the rank are zero, both labels are set to their zero forms
		// after the branch chain has run.
		if(playerDeckNumber_Value == 0 && playerRanking == 0)
		{
			playerDeckNumberText.text="No. 000 Deck Player";
			playerRankingText.text="0";
		}
		
		
		
		
		// Custom format with a two-digit day and month and a 24-hour clock. In .NET the '/' here
		// is replaced by the current culture's date separator, so the text can differ by device
		// locale.
		string dateTime= DateTime.Now.ToString("dd/MM/yyyy HH:mm");
		dateText.text=dateTime;
		
		// Started last, so the rank, deck and date labels are filled before any network wait. The
		// 30 slots keep whatever the scene shows until the response is processed.
		StartCoroutine(loadFromURL());
	}
	
	/// <summary>
	/// Coroutine that makes one request for the whole board and parses it only if the request
	/// succeeds. Nothing in the code retries or refreshes it.
	/// </summary>
	IEnumerator loadFromURL()
	{
		string url= "https://leaderboard.example/ranking?p=1314520";
		
		// An empty WWWForm makes UnityWebRequest.Post send a POST that carries no form fields.
		WWWForm webForm= new WWWForm();
		
		// The using block disposes the request when it ends. processData runs inside the block, so
		// the body text is read before the request is released.
		using (UnityWebRequest www = UnityWebRequest.Post(url,webForm)){
			// A buffer handler keeps the whole body in memory so that downloadHandler.text can be
			// read in one piece.
			www.downloadHandler = new DownloadHandlerBuffer();
			// Suspends the coroutine until the request finishes. Execution resumes on the main
			// thread, which lets processData change UI components directly.
			yield return www.SendWebRequest();
			
			
			// Any result other than Success, such as a connection failure, an HTTP error status or
			// a data processing error, only logs the error. The board keeps its scene contents.
			if (www.result != UnityWebRequest.Result.Success)
			{
				Debug.Log(www.error);
			}else
			{
				
				// processData runs synchronously in this frame. An exception it throws ends this
				// coroutine, and the using block still disposes the request.
				processData(www.downloadHandler.text);
			}
		}
	}
	
	
	
	/// <summary>
	/// Public entry point that takes the raw body. Records are separated by '*' and fields by '|'.
	/// Within a record, field 1 is the name, 2 the country, 3 the high score, 4 the max combo win
	/// count, 5 the flag image URL and 7 the player image URL; fields 0 and 6 are skipped. Record i
	/// fills the i-th slot in the order A..Z, AA..AD. Each call overwrites the labels and strings,
	/// and it starts fresh downloads even when earlier ones are still running.
	/// </summary>
	public void processData(string data)
	{
		// Split keeps empty entries, so a trailing '*' adds one empty record at the end, which is
		// ignored if it falls past index 29. Fewer than 30 records make a later splitUrlArray
		// lookup throw IndexOutOfRangeException. The slots before that point are already filled
		// and their downloads already started.
		string[] splitUrlArray=data.Split('*');
		
		/// Player A Data
		string[] splitStringA = splitUrlArray[0].Split('|');
		//Name
		playerA=splitStringA[1];
		// Field 1 goes to the label untrimmed, so spaces around a '|' show up in the name. A
		// record with fewer than eight fields throws when a missing index is read.
		playerAname_Text.text=playerA;
		//Country
		countryA = splitStringA[2];
		countryAText.text=countryA;
		//Highscore
		int highscoreAParsed= Int32.Parse(splitStringA[3]);
		// The parse-then-ToString round trip normalizes the number: "007" shows as "7", "+12" as
		// "12", and " 42 " as "42", because Int32.Parse allows surrounding whitespace and a sign.
		// Non-numeric text or a value outside the int range throws and stops processData, and all
		// later slots stay unfilled.
		highscoreAText.text=highscoreAParsed.ToString();
		//MaxComboWin
		int maxcombowinAParsed= Int32.Parse(splitStringA[4]);
		// Goes through the same normalizing parse as the high score. For example, field 4 "05"
		// shows as "5".
		maxcombowinAText.text=maxcombowinAParsed.ToString();
		//CountryFalg URl
		countryFlagAurl = splitStringA[5];
		//Player Image URL
		playerAurl = splitStringA[7];
		
		// Both downloads for a slot start without waiting for each other or for later slots. One
		// call can therefore have up to 60 requests in flight, and they finish in any order.
		StartCoroutine(DownloadImageAC(countryFlagAurl));
		StartCoroutine(DownloadImageAI(playerAurl));
		
		
		/// Player B Data
		string[] splitStringB = splitUrlArray[1].Split('|');
		//Name
		playerB=splitStringB[1];
		// Record index 1 feeds slot B. The field positions are the same as for slot A.
		playerBname_Text.text=playerB;
		//Country
		countryB = splitStringB[2];
		countryBText.text=countryB;
		//Highscore
		int highscoreBParsed= Int32.Parse(splitStringB[3]);
		highscoreBText.text=highscoreBParsed.ToString();
		//MaxComboWin
		int maxcombowinBParsed= Int32.Parse(splitStringB[4]);
		maxcombowinBText.text=maxcombowinBParsed.ToString();
		//CountryFalg URl
		countryFlagBurl = splitStringB[5];
		//Player Image URL
		playerBurl = splitStringB[7];
		
		// Flag and portrait for slot B. A failure in one download leaves the other unaffected.
		StartCoroutine(DownloadImageBC(countryFlagBurl));
		StartCoroutine(DownloadImageBI(playerBurl));
		
		/// Player C Data
		string[] splitStringC = splitUrlArray[2].Split('|');
		//Name
		playerC=splitStringC[1];
		// Record index 2 feeds slot C.
		playerCname_Text.text=playerC;
		//Country
		countryC = splitStringC[2];
		countryCText.text=countryC;
		//Highscore
		int highscoreCParsed= Int32.Parse(splitStringC[3]);
		highscoreCText.text=highscoreCParsed.ToString();
		//MaxComboWin
		int maxcombowinCParsed= Int32.Parse(splitStringC[4]);
		maxcombowinCText.text=maxcombowinCParsed.ToString();
		//CountryFalg URl
		countryFlagCurl = splitStringC[5];
		//Player Image URL
		playerCurl = splitStringC[7];
		
		// The coroutines get the URL strings just stored. Reassigning the countryFlagCurl field
		// later does not change a request that has already started.
		StartCoroutine(DownloadImageCC(countryFlagCurl));
		StartCoroutine(DownloadImageCI(playerCurl));
		
		/// Player D Data
		string[] splitStringD = splitUrlArray[3].Split('|');
		//Name
		playerD=splitStringD[1];
		// Record index 3 feeds slot D.
		playerDname_Text.text=playerD;
		//Country
		countryD = splitStringD[2];
		countryDText.text=countryD;
		//Highscore
		int highscoreDParsed= Int32.Parse(splitStringD[3]);
		highscoreDText.text=highscoreDParsed.ToString();
		//MaxComboWin
		int maxcombowinDParsed= Int32.Parse(splitStringD[4]);
		maxcombowinDText.text=maxcombowinDParsed.ToString();
		//CountryFalg URl
		countryFlagDurl = splitStringD[5];
		//Player Image URL
		playerDurl = splitStringD[7];
		
		StartCoroutine(DownloadImageDC(countryFlagDurl));
		StartCoroutine(DownloadImageDI(playerDurl));
		
		/// Player E Data
		string[] splitStringE = splitUrlArray[4].Split('|');
		//Name
		playerE=splitStringE[1];
		// Record index 4 feeds slot E.
		playerEname_Text.text=playerE;
		//Country
		countryE = splitStringE[2];
		countryEText.text=countryE;
		//Highscore
		int highscoreEParsed= Int32.Parse(splitStringE[3]);
		highscoreEText.text=highscoreEParsed.ToString();
		//MaxComboWin
		int maxcombowinEParsed= Int32.Parse(splitStringE[4]);
		maxcombowinEText.text=maxcombowinEParsed.ToString();
		//CountryFalg URl
		countryFlagEurl = splitStringE[5];
		//Player Image URL
		playerEurl = splitStringE[7];
		
		StartCoroutine(DownloadImageEC(countryFlagEurl));
		StartCoroutine(DownloadImageEI(playerEurl));
		
		/// Player F Data
		string[] splitStringF = splitUrlArray[5].Split('|');
		//Name
		playerF=splitStringF[1];
		// For slot F the country is stored before the name label is written. The labels are
		// independent, so this order does not change the result.
		countryF = splitStringF[2];
		countryFText.text=countryF;
		playerFname_Text.text=playerF;
		//Highscore
		int highscoreFParsed= Int32.Parse(splitStringF[3]);
		highscoreFText.text=highscoreFParsed.ToString();
		//MaxComboWin
		int maxcombowinFParsed= Int32.Parse(splitStringF[4]);
		maxcombowinFText.text=maxcombowinFParsed.ToString();
		//CountryFalg URl
		countryFlagFurl = splitStringF[5];
		//Player Image URL
		playerFurl = splitStringF[7];
		
		StartCoroutine(DownloadImageFC(countryFlagFurl));
		StartCoroutine(DownloadImageFI(playerFurl));
		
		/// Player G Data
		string[] splitStringG = splitUrlArray[6].Split('|');
		//Name
		playerG=splitStringG[1];
		// Record index 6 feeds slot G.
		playerGname_Text.text=playerG;
		//Country
		countryG = splitStringG[2];
		countryGText.text=countryG;
		//Highscore
		int highscoreGParsed= Int32.Parse(splitStringG[3]);
		highscoreGText.text=highscoreGParsed.ToString();
		//MaxComboWin
		int maxcombowinGParsed= Int32.Parse(splitStringG[4]);
		maxcombowinGText.text=maxcombowinGParsed.ToString();
		//CountryFalg URl
		countryFlagGurl = splitStringG[5];
		//Player Image URL
		playerGurl = splitStringG[7];
		
		StartCoroutine(DownloadImageGC(countryFlagGurl));
		StartCoroutine(DownloadImageGI(playerGurl));
		
		/// Player H Data
		string[] splitStringH = splitUrlArray[7].Split('|');
		//Name
		playerH=splitStringH[1];
		// Record index 7 feeds slot H.
		playerHname_Text.text=playerH;
		//Country
		countryH = splitStringH[2];
		countryHText.text=countryH;
		//Highscore
		int highscoreHParsed= Int32.Parse(splitStringH[3]);
		highscoreHText.text=highscoreHParsed.ToString();
		//MaxComboWin
		int maxcombowinHParsed= Int32.Parse(splitStringH[4]);
		maxcombowinHText.text=maxcombowinHParsed.ToString();
		//CountryFalg URl
		countryFlagHurl = splitStringH[5];
		//Player Image URL
		playerHurl = splitStringH[7];
		
		StartCoroutine(DownloadImageHC(countryFlagHurl));
		StartCoroutine(DownloadImageHI(playerHurl));
		
		/// Player I Data
		string[] splitStringI = splitUrlArray[8].Split('|');
		//Name
		playerI=splitStringI[1];
		// Record index 8 feeds slot I.
		playerIname_Text.text=playerI;
		//Country
		countryI = splitStringI[2];
		countryIText.text=countryI;
		//Highscore
		int highscoreIParsed= Int32.Parse(splitStringI[3]);
		highscoreIText.text=highscoreIParsed.ToString();
		//MaxComboWin
		int maxcombowinIParsed= Int32.Parse(splitStringI[4]);
		maxcombowinIText.text=maxcombowinIParsed.ToString();
		//CountryFalg URl
		countryFlagIurl = splitStringI[5];
		//Player Image URL
		playerIurl = splitStringI[7];
		
		StartCoroutine(DownloadImageIC(countryFlagIurl));
		StartCoroutine(DownloadImageII(playerIurl));
		
		/// Player J Data
		string[] splitStringJ = splitUrlArray[9].Split('|');
		//Name
		playerJ=splitStringJ[1];
		// Record index 9 feeds slot J.
		playerJname_Text.text=playerJ;
		//Country
		countryJ = splitStringJ[2];
		countryJText.text=countryJ;
		//Highscore
		int highscoreJParsed= Int32.Parse(splitStringJ[3]);
		highscoreJText.text=highscoreJParsed.ToString();
		//MaxComboWin
		int maxcombowinJParsed= Int32.Parse(splitStringJ[4]);
		maxcombowinJText.text=maxcombowinJParsed.ToString();
		//CountryFalg URl
		countryFlagJurl = splitStringJ[5];
		//Player Image URL
		playerJurl = splitStringJ[7];
		
		StartCoroutine(DownloadImageJC(countryFlagJurl));
		StartCoroutine(DownloadImageJI(playerJurl));
		
		/// Player K Data
		string[] splitStringK = splitUrlArray[10].Split('|');
		//Name
		playerK=splitStringK[1];
		// Record index 10 feeds slot K.
		playerKname_Text.text=playerK;
		//Country
		countryK = splitStringK[2];
		countryKText.text=countryK;
		//Highscore
		int highscoreKParsed= Int32.Parse(splitStringK[3]);
		highscoreKText.text=highscoreKParsed.ToString();
		//MaxComboWin
		int maxcombowinKParsed= Int32.Parse(splitStringK[4]);
		maxcombowinKText.text=maxcombowinKParsed.ToString();
		//CountryFalg URl
		countryFlagKurl = splitStringK[5];
		//Player Image URL
		playerKurl = splitStringK[7];
		
		StartCoroutine(DownloadImageKC(countryFlagKurl));
		StartCoroutine(DownloadImageKI(playerKurl));
		
		/// Player L Data
		string[] splitStringL = splitUrlArray[11].Split('|');
		//Name
		playerL=splitStringL[1];
		// Record index 11 feeds slot L.
		playerLname_Text.text=playerL;
		//Country
		countryL = splitStringL[2];
		countryLText.text=countryL;
		//Highscore
		int highscoreLParsed= Int32.Parse(splitStringL[3]);
		highscoreLText.text=highscoreLParsed.ToString();
		//MaxComboWin
		int maxcombowinLParsed= Int32.Parse(splitStringL[4]);
		maxcombowinLText.text=maxcombowinLParsed.ToString();
		//CountryFalg URl
		countryFlagLurl = splitStringL[5];
		//Player Image URL
		playerLurl = splitStringL[7];
		
		StartCoroutine(DownloadImageLC(countryFlagLurl));
		StartCoroutine(DownloadImageLI(playerLurl));
		
		/// Player M Data
		string[] splitStringM = splitUrlArray[12].Split('|');
		//Name
		playerM=splitStringM[1];
		// Record index 12 feeds slot M.
		playerMname_Text.text=playerM;
		//Country
		countryM = splitStringM[2];
		countryMText.text=countryM;
		//Highscore
		int highscoreMParsed= Int32.Parse(splitStringM[3]);
		highscoreMText.text=highscoreMParsed.ToString();
		//MaxComboWin
		int maxcombowinMParsed= Int32.Parse(splitStringM[4]);
		maxcombowinMText.text=maxcombowinMParsed.ToString();
		//CountryFalg URl
		countryFlagMurl = splitStringM[5];
		//Player Image URL
		playerMurl = splitStringM[7];
		
		StartCoroutine(DownloadImageMC(countryFlagMurl));
		StartCoroutine(DownloadImageMI(playerMurl));
		
		/// Player N Data
		string[] splitStringN = splitUrlArray[13].Split('|');
		//Name
		playerN=splitStringN[1];
		// Record index 13 feeds slot N.
		playerNname_Text.text=playerN;
		//Country
		countryN = splitStringN[2];
		countryNText.text=countryN;
		//Highscore
		int highscoreNParsed= Int32.Parse(splitStringN[3]);
		highscoreNText.text=highscoreNParsed.ToString();
		//MaxComboWin
		int maxcombowinNParsed= Int32.Parse(splitStringN[4]);
		maxcombowinNText.text=maxcombowinNParsed.ToString();
		//CountryFalg URl
		countryFlagNurl = splitStringN[5];
		//Player Image URL
		playerNurl = splitStringN[7];
		
		StartCoroutine(DownloadImageNC(countryFlagNurl));
		StartCoroutine(DownloadImageNI(playerNurl));
		
		/// Player O Data
		string[] splitStringO = splitUrlArray[14].Split('|');
		//Name
		playerO=splitStringO[1];
		// Record index 14 feeds slot O.
		playerOname_Text.text=playerO;
		//Country
		countryO = splitStringO[2];
		countryOText.text=countryO;
		//Highscore
		int highscoreOParsed= Int32.Parse(splitStringO[3]);
		highscoreOText.text=highscoreOParsed.ToString();
		//MaxComboWin
		int maxcombowinOParsed= Int32.Parse(splitStringO[4]);
		maxcombowinOText.text=maxcombowinOParsed.ToString();
		//CountryFalg URl
		countryFlagOurl = splitStringO[5];
		//Player Image URL
		playerOurl = splitStringO[7];
		
		StartCoroutine(DownloadImageOC(countryFlagOurl));
		StartCoroutine(DownloadImageOI(playerOurl));
		
		/// Player P Data
		string[] splitStringP = splitUrlArray[15].Split('|');
		//Name
		playerP=splitStringP[1];
		// Record index 15 feeds slot P.
		playerPname_Text.text=playerP;
		//Country
		countryP = splitStringP[2];
		countryPText.text=countryP;
		//Highscore
		int highscorePParsed= Int32.Parse(splitStringP[3]);
		highscorePText.text=highscorePParsed.ToString();
		//MaxComboWin
		int maxcombowinPParsed= Int32.Parse(splitStringP[4]);
		maxcombowinPText.text=maxcombowinPParsed.ToString();
		//CountryFalg URl
		countryFlagPurl = splitStringP[5];
		//Player Image URL
		playerPurl = splitStringP[7];
		
		StartCoroutine(DownloadImagePC(countryFlagPurl));
		StartCoroutine(DownloadImagePI(playerPurl));
		
		/// Player Q Data
		string[] splitStringQ = splitUrlArray[16].Split('|');
		//Name
		playerQ=splitStringQ[1];
		// Record index 16 feeds slot Q.
		playerQname_Text.text=playerQ;
		//Country
		countryQ = splitStringQ[2];
		countryQText.text=countryQ;
		//Highscore
		int highscoreQParsed= Int32.Parse(splitStringQ[3]);
		highscoreQText.text=highscoreQParsed.ToString();
		//MaxComboWin
		int maxcombowinQParsed= Int32.Parse(splitStringQ[4]);
		maxcombowinQText.text=maxcombowinQParsed.ToString();
		//CountryFalg URl
		countryFlagQurl = splitStringQ[5];
		//Player Image URL
		playerQurl = splitStringQ[7];
		
		StartCoroutine(DownloadImageQC(countryFlagQurl));
		StartCoroutine(DownloadImageQI(playerQurl));
		
		/// Player R Data
		string[] splitStringR = splitUrlArray[17].Split('|');
		//Name
		playerR=splitStringR[1];
		// Record index 17 feeds slot R.
		playerRname_Text.text=playerR;
		//Country
		countryR = splitStringR[2];
		countryRText.text=countryR;
		//Highscore
		int highscoreRParsed= Int32.Parse(splitStringR[3]);
		highscoreRText.text=highscoreRParsed.ToString();
		//MaxComboWin
		int maxcombowinRParsed= Int32.Parse(splitStringR[4]);
		maxcombowinRText.text=maxcombowinRParsed.ToString();
		//CountryFalg URl
		countryFlagRurl = splitStringR[5];
		//Player Image URL
		playerRurl = splitStringR[7];
		
		StartCoroutine(DownloadImageRC(countryFlagRurl));
		StartCoroutine(DownloadImageRI(playerRurl));
		
		/// Player S Data
		string[] splitStringS = splitUrlArray[18].Split('|');
		//Name
		playerS=splitStringS[1];
		// Record index 18 feeds slot S.
		playerSname_Text.text=playerS;
		//Country
		countryS = splitStringS[2];
		countrySText.text=countryS;
		//Highscore
		int highscoreSParsed= Int32.Parse(splitStringS[3]);
		highscoreSText.text=highscoreSParsed.ToString();
		//MaxComboWin
		int maxcombowinSParsed= Int32.Parse(splitStringS[4]);
		maxcombowinSText.text=maxcombowinSParsed.ToString();
		//CountryFalg URl
		countryFlagSurl = splitStringS[5];
		//Player Image URL
		playerSurl = splitStringS[7];
		
		StartCoroutine(DownloadImageSC(countryFlagSurl));
		StartCoroutine(DownloadImageSI(playerSurl));
		
		/// Player T Data
		string[] splitStringT = splitUrlArray[19].Split('|');
		//Name
		playerT=splitStringT[1];
		// Record index 19 feeds slot T.
		playerTname_Text.text=playerT;
		//Country
		countryT = splitStringT[2];
		countryTText.text=countryT;
		//Highscore
		int highscoreTParsed= Int32.Parse(splitStringT[3]);
		highscoreTText.text=highscoreTParsed.ToString();
		//MaxComboWin
		int maxcombowinTParsed= Int32.Parse(splitStringT[4]);
		maxcombowinTText.text=maxcombowinTParsed.ToString();
		//CountryFalg URl
		countryFlagTurl = splitStringT[5];
		//Player Image URL
		playerTurl = splitStringT[7];
		
		StartCoroutine(DownloadImageTC(countryFlagTurl));
		StartCoroutine(DownloadImageTI(playerTurl));
		
		/// Player U Data
		string[] splitStringU = splitUrlArray[20].Split('|');
		//Name
		playerU=splitStringU[1];
		// Record index 20 feeds slot U.
		playerUname_Text.text=playerU;
		//Country
		countryU = splitStringU[2];
		countryUText.text=countryU;
		//Highscore
		int highscoreUParsed= Int32.Parse(splitStringU[3]);
		highscoreUText.text=highscoreUParsed.ToString();
		//MaxComboWin
		int maxcombowinUParsed= Int32.Parse(splitStringU[4]);
		maxcombowinUText.text=maxcombowinUParsed.ToString();
		//CountryFalg URl
		countryFlagUurl = splitStringU[5];
		//Player Image URL
		playerUurl = splitStringU[7];
		
		StartCoroutine(DownloadImageUC(countryFlagUurl));
		StartCoroutine(DownloadImageUI(playerUurl));
		
		/// Player V Data
		string[] splitStringV = splitUrlArray[21].Split('|');
		//Name
		playerV=splitStringV[1];
		// Record index 21 feeds slot V.
		playerVname_Text.text=playerV;
		//Country
		countryV = splitStringV[2];
		countryVText.text=countryV;
		//Highscore
		int highscoreVParsed= Int32.Parse(splitStringV[3]);
		highscoreVText.text=highscoreVParsed.ToString();
		//MaxComboWin
		int maxcombowinVParsed= Int32.Parse(splitStringV[4]);
		maxcombowinVText.text=maxcombowinVParsed.ToString();
		//CountryFalg URl
		countryFlagVurl = splitStringV[5];
		//Player Image URL
		playerVurl = splitStringV[7];
		
		StartCoroutine(DownloadImageVC(countryFlagVurl));
		StartCoroutine(DownloadImageVI(playerVurl));
		
		/// Player W Data
		string[] splitStringW = splitUrlArray[22].Split('|');
		//Name
		playerW=splitStringW[1];
		// Record index 22 feeds slot W.
		playerWname_Text.text=playerW;
		//Country
		countryW = splitStringW[2];
		countryWText.text=countryW;
		//Highscore
		int highscoreWParsed= Int32.Parse(splitStringW[3]);
		highscoreWText.text=highscoreWParsed.ToString();
		//MaxComboWin
		int maxcombowinWParsed= Int32.Parse(splitStringW[4]);
		maxcombowinWText.text=maxcombowinWParsed.ToString();
		//CountryFalg URl
		countryFlagWurl = splitStringW[5];
		//Player Image URL
		playerWurl = splitStringW[7];
		
		StartCoroutine(DownloadImageWC(countryFlagWurl));
		StartCoroutine(DownloadImageWI(playerWurl));
		
		/// Player X Data
		string[] splitStringX = splitUrlArray[23].Split('|');
		//Name
		playerX=splitStringX[1];
		// Record index 23 feeds slot X.
		playerXname_Text.text=playerX;
		//Country
		countryX = splitStringX[2];
		countryXText.text=countryX;
		//Highscore
		int highscoreXParsed= Int32.Parse(splitStringX[3]);
		highscoreXText.text=highscoreXParsed.ToString();
		//MaxComboWin
		int maxcombowinXParsed= Int32.Parse(splitStringX[4]);
		maxcombowinXText.text=maxcombowinXParsed.ToString();
		//CountryFalg URl
		countryFlagXurl = splitStringX[5];
		//Player Image URL
		playerXurl = splitStringX[7];
		
		StartCoroutine(DownloadImageXC(countryFlagXurl));
		StartCoroutine(DownloadImageXI(playerXurl));
		
		/// Player Y Data
		string[] splitStringY = splitUrlArray[24].Split('|');
		//Name
		playerY=splitStringY[1];
		// Record index 24 feeds slot Y.
		playerYname_Text.text=playerY;
		//Country
		countryY = splitStringY[2];
		countryYText.text=countryY;
		//Highscore
		int highscoreYParsed= Int32.Parse(splitStringY[3]);
		highscoreYText.text=highscoreYParsed.ToString();
		//MaxComboWin
		int maxcombowinYParsed= Int32.Parse(splitStringY[4]);
		maxcombowinYText.text=maxcombowinYParsed.ToString();
		//CountryFalg URl
		countryFlagYurl = splitStringY[5];
		//Player Image URL
		playerYurl = splitStringY[7];
		
		StartCoroutine(DownloadImageYC(countryFlagYurl));
		StartCoroutine(DownloadImageYI(playerYurl));
		
		/// Player Z Data
		string[] splitStringZ = splitUrlArray[25].Split('|');
		//Name
		playerZ=splitStringZ[1];
		// Record index 25 feeds slot Z.
		playerZname_Text.text=playerZ;
		//Country
		countryZ = splitStringZ[2];
		countryZText.text=countryZ;
		//Highscore
		int highscoreZParsed= Int32.Parse(splitStringZ[3]);
		highscoreZText.text=highscoreZParsed.ToString();
		//MaxComboWin
		int maxcombowinZParsed= Int32.Parse(splitStringZ[4]);
		maxcombowinZText.text=maxcombowinZParsed.ToString();
		//CountryFalg URl
		countryFlagZurl = splitStringZ[5];
		//Player Image URL
		playerZurl = splitStringZ[7];
		
		StartCoroutine(DownloadImageZC(countryFlagZurl));
		StartCoroutine(DownloadImageZI(playerZurl));
		
		/// Player AA Data
		string[] splitStringAA = splitUrlArray[26].Split('|');
		//Name
		playerAA=splitStringAA[1];
		// Record index 26 feeds slot AA, the first of the two-letter slots.
		playerAAname_Text.text=playerAA;
		//Country
		countryAA = splitStringAA[2];
		countryAAText.text=countryAA;
		//Highscore
		int highscoreAAParsed= Int32.Parse(splitStringAA[3]);
		highscoreAAText.text=highscoreAAParsed.ToString();
		//MaxComboWin
		int maxcombowinAAParsed= Int32.Parse(splitStringAA[4]);
		maxcombowinAAText.text=maxcombowinAAParsed.ToString();
		//CountryFalg URl
		countryFlagAAurl = splitStringAA[5];
		//Player Image URL
		playerAAurl = splitStringAA[7];
		
		StartCoroutine(DownloadImageAAC(countryFlagAAurl));
		StartCoroutine(DownloadImageAAI(playerAAurl));
		
		/// Player AB Data
		string[] splitStringAB = splitUrlArray[27].Split('|');
		//Name
		playerAB=splitStringAB[1];
		// Record index 27 feeds slot AB.
		playerABname_Text.text=playerAB;
		//Country
		countryAB = splitStringAB[2];
		countryABText.text=countryAB;
		//Highscore
		int highscoreABParsed= Int32.Parse(splitStringAB[3]);
		highscoreABText.text=highscoreABParsed.ToString();
		//MaxComboWin
		int maxcombowinABParsed= Int32.Parse(splitStringAB[4]);
		maxcombowinABText.text=maxcombowinABParsed.ToString();
		//CountryFalg URl
		countryFlagABurl = splitStringAB[5];
		//Player Image URL
		playerABurl = splitStringAB[7];
		
		StartCoroutine(DownloadImageABC(countryFlagABurl));
		StartCoroutine(DownloadImageABI(playerABurl));
		
		/// Player AC Data
		string[] splitStringAC = splitUrlArray[28].Split('|');
		//Name
		playerAC=splitStringAC[1];
		// Record index 28 feeds slot AC.
		playerACname_Text.text=playerAC;
		//Country
		countryAC = splitStringAC[2];
		countryACText.text=countryAC;
		//Highscore
		int highscoreACParsed= Int32.Parse(splitStringAC[3]);
		highscoreACText.text=highscoreACParsed.ToString();
		//MaxComboWin
		int maxcombowinACParsed= Int32.Parse(splitStringAC[4]);
		maxcombowinACText.text=maxcombowinACParsed.ToString();
		//CountryFalg URl
		countryFlagACurl = splitStringAC[5];
		//Player Image URL
		playerACurl = splitStringAC[7];
		
		StartCoroutine(DownloadImageACC(countryFlagACurl));
		StartCoroutine(DownloadImageACI(playerACurl));
		
		/// Player AD Data
		string[] splitStringAD = splitUrlArray[29].Split('|');
		//Name
		playerAD=splitStringAD[1];
		// Record index 29 feeds slot AD. This is the highest index read, so a body needs at least
		// 30 records to be processed in full.
		playerADname_Text.text=playerAD;
		//Country
		countryAD = splitStringAD[2];
		countryADText.text=countryAD;
		//Highscore
		int highscoreADParsed= Int32.Parse(splitStringAD[3]);
		highscoreADText.text=highscoreADParsed.ToString();
		//MaxComboWin
		
		int maxcombowinADParsed= Int32.Parse(splitStringAD[4]);
		maxcombowinADText.text=maxcombowinADParsed.ToString();
		
		//CountryFalg URl
		countryFlagADurl = splitStringAD[5];
		//Player Image URL
		playerADurl = splitStringAD[7];
		
		// The last two coroutines started by processData. Because downloads finish out of order,
		// slot AD's images may still appear before slot A's.
		StartCoroutine(DownloadImageADC(countryFlagADurl));
		StartCoroutine(DownloadImageADI(playerADurl));
		
	}
	
	
	/// <summary>
	/// Called from UI, such as a button's OnClick. It loads the Login scene by name, so that scene
	/// must be in the build's scene list. A single-mode load destroys this scene's objects, which
	/// stops any download coroutines still waiting.
	/// </summary>
	public void Back()
	{
		
		SceneManager.LoadScene("Login");
	}
	
	/// <summary>
	/// Wraps the whole texture in a sprite with its pivot at the centre and 100 pixels per unit.
	/// For example, a 200x100 texture gets the rect (0,0,200,100) and measures 2 by 1 world units.
	/// The texture must not be null.
	/// </summary>
	private Sprite SpriteFromTexture2D(Texture2D texture)
	{
		return Sprite.Create(texture, 
		                     new Rect(0, 0, texture.width, texture.height), 
		                     new Vector2(0.5f, 0.5f), 100);
	}
	
	
	
	
	/// <summary>
	/// Flag download for slot A; the portrait and every other slot use the same pattern. GetTexture
	/// builds a GET request with a texture download handler. On failure, only the error is logged,
	/// and the Image keeps the sprite it already had. Without braces, the if branch holds only the
	/// Debug.Log call.
	/// </summary>
	IEnumerator DownloadImageAC(string countryFlagAurl)
	{
		// The argument is fetched exactly as given; no URL check or escaping is done here.
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagAurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			// On success, GetContent returns the Texture2D decoded from the response bytes.
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			// Replaces whatever sprite the flag Image was showing. GetComponent<Image>() returns
			// null if the GameObject has no Image, and the assignment then throws.
			countryFlagAImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot B flag: field 5 of record 1, shown on countryFlagBImage.
	/// </summary>
	IEnumerator DownloadImageBC(string countryFlagBurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagBurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagBImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot C flag: field 5 of record 2.
	/// </summary>
	IEnumerator DownloadImageCC(string countryFlagCurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagCurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagCImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot D flag: field 5 of record 3.
	/// </summary>
	IEnumerator DownloadImageDC(string countryFlagDurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagDurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagDImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot E flag: field 5 of record 4.
	/// </summary>
	IEnumerator DownloadImageEC(string countryFlagEurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagEurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagEImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot F flag: field 5 of record 5.
	/// </summary>
	IEnumerator DownloadImageFC(string countryFlagFurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagFurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagFImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot G flag: field 5 of record 6.
	/// </summary>
	IEnumerator DownloadImageGC(string countryFlagGurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagGurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagGImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot H flag: field 5 of record 7.
	/// </summary>
	IEnumerator DownloadImageHC(string countryFlagHurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagHurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagHImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	IEnumerator DownloadImageIC(string countryFlagIurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagIurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagIImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot J flag: field 5 of record 9.
	/// </summary>
	IEnumerator DownloadImageJC(string countryFlagJurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagJurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagJImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot K flag: field 5 of record 10.
	/// </summary>
	IEnumerator DownloadImageKC(string countryFlagKurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagKurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagKImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot L flag: field 5 of record 11.
	/// </summary>
	IEnumerator DownloadImageLC(string countryFlagLurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagLurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagLImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot M flag: field 5 of record 12.
	/// </summary>
	IEnumerator DownloadImageMC(string countryFlagMurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagMurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagMImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot N flag: field 5 of record 13.
	/// </summary>
	IEnumerator DownloadImageNC(string countryFlagNurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagNurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagNImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot O flag: field 5 of record 14.
	/// </summary>
	IEnumerator DownloadImageOC(string countryFlagOurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagOurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagOImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot P flag: field 5 of record 15.
	/// </summary>
	IEnumerator DownloadImagePC(string countryFlagPurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagPurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagPImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot Q flag: field 5 of record 16.
	/// </summary>
	IEnumerator DownloadImageQC(string countryFlagQurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagQurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagQImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot R flag: field 5 of record 17.
	/// </summary>
	IEnumerator DownloadImageRC(string countryFlagRurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagRurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagRImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot S flag: field 5 of record 18.
	/// </summary>
	IEnumerator DownloadImageSC(string countryFlagSurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagSurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagSImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot T flag: field 5 of record 19.
	/// </summary>
	IEnumerator DownloadImageTC(string countryFlagTurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagTurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagTImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot U flag: field 5 of record 20.
	/// </summary>
	IEnumerator DownloadImageUC(string countryFlagUurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagUurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagUImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot V flag: field 5 of record 21.
	/// </summary>
	IEnumerator DownloadImageVC(string countryFlagVurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagVurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagVImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot W flag: field 5 of record 22.
	/// </summary>
	IEnumerator DownloadImageWC(string countryFlagWurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagWurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagWImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot X flag: field 5 of record 23.
	/// </summary>
	IEnumerator DownloadImageXC(string countryFlagXurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagXurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagXImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot Y flag: field 5 of record 24.
	/// </summary>
	IEnumerator DownloadImageYC(string countryFlagYurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagYurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagYImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot Z flag: field 5 of record 25.
	/// </summary>
	IEnumerator DownloadImageZC(string countryFlagZurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagZurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagZImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot AA flag: field 5 of record 26.
	/// </summary>
	IEnumerator DownloadImageAAC(string countryFlagAAurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagAAurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagAAImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot AB flag: field 5 of record 27.
	/// </summary>
	IEnumerator DownloadImageABC(string countryFlagABurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagABurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagABImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot AC flag: field 5 of record 28.
	/// </summary>
	IEnumerator DownloadImageACC(string countryFlagACurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagACurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagACImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot AD flag: field 5 of record 29, the last flag processData starts.
	/// </summary>
	IEnumerator DownloadImageADC(string countryFlagADurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(countryFlagADurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			countryFlagADImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Portrait download for slot A. It follows the same flow as the flag downloads, but its URL
	/// comes from field 7 and the sprite goes to playerAImage. A successful result overwrites the
	/// portrait even if processData has been called again since this request started.
	/// </summary>
	IEnumerator DownloadImageAI(string playerAurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerAurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			// The texture is handed to SpriteFromTexture2D unscaled, so a large portrait gives a
			// large sprite rect. How it is drawn depends on the Image component's settings in the
			// scene.
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerAImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot B portrait: field 7 of record 1.
	/// </summary>
	IEnumerator DownloadImageBI(string playerBurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerBurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerBImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot C portrait: field 7 of record 2.
	/// </summary>
	IEnumerator DownloadImageCI(string playerCurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerCurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerCImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot D portrait: field 7 of record 3.
	/// </summary>
	IEnumerator DownloadImageDI(string playerDurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerDurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerDImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot E portrait: field 7 of record 4.
	/// </summary>
	IEnumerator DownloadImageEI(string playerEurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerEurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerEImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot F portrait: field 7 of record 5.
	/// </summary>
	IEnumerator DownloadImageFI(string playerFurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerFurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerFImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot G portrait: field 7 of record 6.
	/// </summary>
	IEnumerator DownloadImageGI(string playerGurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerGurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerGImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot H portrait: field 7 of record 7.
	/// </summary>
	IEnumerator DownloadImageHI(string playerHurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerHurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerHImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	IEnumerator DownloadImageII(string playerIurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerIurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerIImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot J portrait: field 7 of record 9.
	/// </summary>
	IEnumerator DownloadImageJI(string playerJurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerJurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerJImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot K portrait: field 7 of record 10.
	/// </summary>
	IEnumerator DownloadImageKI(string playerKurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerKurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerKImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot L portrait: field 7 of record 11.
	/// </summary>
	IEnumerator DownloadImageLI(string playerLurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerLurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerLImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot M portrait: field 7 of record 12.
	/// </summary>
	IEnumerator DownloadImageMI(string playerMurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerMurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerMImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot N portrait: field 7 of record 13.
	/// </summary>
	IEnumerator DownloadImageNI(string playerNurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerNurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerNImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot O portrait: field 7 of record 14.
	/// </summary>
	IEnumerator DownloadImageOI(string playerOurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerOurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerOImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot P portrait: field 7 of record 15.
	/// </summary>
	IEnumerator DownloadImagePI(string playerPurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerPurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerPImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot Q portrait: field 7 of record 16.
	/// </summary>
	IEnumerator DownloadImageQI(string playerQurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerQurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerQImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot R portrait: field 7 of record 17.
	/// </summary>
	IEnumerator DownloadImageRI(string playerRurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerRurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerRImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot S portrait: field 7 of record 18.
	/// </summary>
	IEnumerator DownloadImageSI(string playerSurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerSurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerSImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot T portrait: field 7 of record 19.
	/// </summary>
	IEnumerator DownloadImageTI(string playerTurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerTurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerTImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot U portrait: field 7 of record 20.
	/// </summary>
	IEnumerator DownloadImageUI(string playerUurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerUurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerUImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot V portrait: field 7 of record 21.
	/// </summary>
	IEnumerator DownloadImageVI(string playerVurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerVurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerVImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot W portrait: field 7 of record 22.
	/// </summary>
	IEnumerator DownloadImageWI(string playerWurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerWurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerWImage.GetComponent<Image>().sprite = sprite;
		}
	}

	
	/// <summary>
	/// Slot X portrait: field 7 of record 23.
	/// </summary>
	IEnumerator DownloadImageXI(string playerXurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerXurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerXImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot Y portrait: field 7 of record 24.
	/// </summary>
	IEnumerator DownloadImageYI(string playerYurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerYurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerYImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot Z portrait: field 7 of record 25.
	/// </summary>
	IEnumerator DownloadImageZI(string playerZurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerZurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerZImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot AA portrait: field 7 of record 26.
	/// </summary>
	IEnumerator DownloadImageAAI(string playerAAurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerAAurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerAAImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot AB portrait: field 7 of record 27.
	/// </summary>
	IEnumerator DownloadImageABI(string playerABurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerABurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerABImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot AC portrait: field 7 of record 28.
	/// </summary>
	IEnumerator DownloadImageACI(string playerACurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerACurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			playerACImage.GetComponent<Image>().sprite = sprite;
		}
	}
	
	/// <summary>
	/// Slot AD portrait: field 7 of record 29, the last of the 60 downloads one processData call
	/// starts.
	/// </summary>
	IEnumerator DownloadImageADI(string playerADurl)
	{
		UnityWebRequest request = UnityWebRequestTexture.GetTexture(playerADurl);
		yield return request.SendWebRequest();
		if (request.result != UnityWebRequest.Result.Success)
		
		Debug.Log(request.error);
		
		else
		{
			Texture2D texture = DownloadHandlerTexture.GetContent(request);
			Sprite sprite = SpriteFromTexture2D(texture);
			// As with every download here, the sprite is assigned only on success. After a failure
			// the scene's placeholder, or an earlier result, stays visible.
			playerADImage.GetComponent<Image>().sprite = sprite;
		}
	}

	
	
	
}
