/*
 * Holds the board state for one game scene: each colour's path arrays, jump bookkeeping,
 * win-dialog textures and styles, and links to every dice and chess-piece script. Awake reads
 * saved settings from PlayerPrefs into the shared static tables aChessJoin and aChessUp and into
 * canStack and intTSE. It resets a few counters, then looks up each dice and piece object by name
 * and caches its component. Much of the state is static, so it outlives instances and scene loads,
 * and only the fields Awake writes start fresh.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public partial class level01 : MonoBehaviour {

	public Transform myTF;
   
	/// <summary>
	/// Static, so every level01 instance shares these and they keep their values until overwritten;
	/// Awake never writes iStep, intNoStep or iDiceEnable.
	/// </summary>
	public static int iStep;
	public static int intNoStep;
	public static int iDiceEnable;

	public static int	iDice6;
	public static	 bool		bDice6;
	public static int	canStack;

    //////////////////////////This is for red//////////////
	//red start
	public Array aRed1 = new Array();
	public Array aRed2 = new Array();
	public Array aRed3 = new Array();

	public Array aRed4 = new Array();



	public Array aRedJump = new Array();
	public int iRedJumpDouble;
	public int iRedJumpTo;

	public int iRedJumpFm;

	public int iRedJumpDouble2;
	public int iRedJumpTo2;

	public int iRedJumpFm2;


	public static int iRedRun;

    //////////////////////////This is for Yellow//////////////
	//Ylw start
	public Array aYlw1 = new Array();
	public Array aYlw2 = new Array();
	public Array aYlw3 = new Array();
	public Array aYlw4 = new Array();

	public static int iYlwRun;

	////////////////////////This is for Blue/////////////
	//Blu start
	public Array aBlu1 = new Array();
	public Array aBlu2 = new Array();
	public Array aBlu3 = new Array();
	public Array aBlu4 = new Array();

	public static int iBluRun;

	////////////////////////This is for Green/////////////
	//Grn start
	public Array aGrn1 = new Array();
	public Array aGrn2 = new Array();
	public Array aGrn3 = new Array();
	public Array aGrn4 = new Array();

	public static int iGrnRun;

	//////////////////////////////////////////////


	public bool bDoubleJump;
	public bool bDoubleJumpEat;
	

	//slide jump distance when jump&eat or doublejump
	public int	intStepSave;
	//slide jump distance
	public	int	intStepJump;
	//when doublejump  1 or 2
	public	static  bool bJump2;
	///////////////////////////////////////////////
	//attack color
	public int intAttack;
	//next chess to fly
	public	static  int intNext;
	public	static  int intNextY;
	public	static  int intNextN;

	//connect to the dice and chess scripts
	public DiceY jsDiceY;
	public ChessY1 jsChessY1;
	public ChessY2 jsChessY2;
	public ChessY3 jsChessY3;
	public ChessY4 jsChessY4;
	public DiceR jsDiceR;
	public ChessR1 jsChessR1;
	public ChessR2 jsChessR2;
	public ChessR3 jsChessR3;
	public ChessR4 jsChessR4;
	public DiceB jsDiceB;
	public ChessB1 jsChessB1;
	public ChessB2 jsChessB2;
	public ChessB3 jsChessB3;
	public ChessB4 jsChessB4;
	public DiceG jsDiceG;
	public ChessG1 jsChessG1;
	public ChessG2 jsChessG2;
	public ChessG3 jsChessG3;
	public ChessG4 jsChessG4;

	//記錄勾叉標誌次數
	public  Array iRedLoc = new Array();
	public	Array iYlwLoc = new Array();
	public	Array iBluLoc = new Array();
	public	Array iGrnLoc = new Array();
	//flags over the path steps, polled by fDJRed..fDJGrn
	public	int[] iChessR = new int[58];
	public	int[] iChessY = new int[58];
	public	int[] iChessB = new int[58];
	public	int[] iChessG = new int[58];
	public AudioClip audio4Jump;
	public AudioClip audio4Eat;
	public AudioClip audio4Six;
	public AudioClip audio4Hoo;
	public AudioClip audio4BG;
	public AudioClip audio4Yes;

	//win dialog's textures
	public float  screen_size ;
	public Texture winRed;
	public Texture winYlw;
	public Texture winBlu;
	public Texture winGrn;
	public Texture winwin;
	public Texture winQuit;
	public Texture winwinC;
	public Texture winQuitC;
	public Texture winwinE;
	public Texture winQuitE;
	public Texture winBonus;
	public Texture winBonusC;
	public Texture winBonusE;
	public Texture txtWin;
	public Texture txtQuit;
	public Texture txtBanner1;


	//win dialog style
	public GUIStyle winSty1;
	public GUIStyle winSty2;
	public Rect winRect;

	//where is win dlg
	public int	winChess;

	//where is the text twinkling
	public int	txtChess;

	//dealy time for win dlg
	public float timeDlg;
	public	static  bool bQuit;
	/// <summary>
	/// Static flags that Awake does not reset, so they carry over from an earlier game in the same
	/// run unless other code clears them.
	/// </summary>
	public static  	 bool bWinwin;

	public static  bool	b6Bonus;
	public float b6Time;

	//Screen scale
	public 	float originalWidth = 480;  
	/// <summary>
	/// The 480 by 800 reference size is taller than it is wide, so the reference layout is
	/// portrait.
	/// </summary>
	public 	float originalHeight = 800;   
	Vector3 scale;


	public int intTSE;

	public GameObject lvl03;

	//Initialization 
	//only one time executed 
	public void Awake () {


        /////////////////////////テストで六が出る欄
		if(PlayerPrefs.GetInt("i246")==0){
			aChessUp[0]=2; 
			aChessUp[1]=4; 
			aChessUp[2]=6;
		}
		else if(PlayerPrefs.GetInt("i246")==1){
			aChessUp[0]=5; 
			aChessUp[1]=6; 
			aChessUp[2]=0;
		}
		else if(PlayerPrefs.GetInt("i246")==2){
			aChessUp[0]=6; 
			aChessUp[1]=0; 
			aChessUp[2]=0;
		}



	// iRedRun is static and is reset on every Awake, while iYlwRun, iBluRun and iGrnRun keep
	// whatever they held before.
	iRedRun=99;
	intAttack=99;


	//which colours join the game
	aChessJoin[0]=PlayerPrefs.GetInt("iRed");
	aChessJoin[1]=PlayerPrefs.GetInt("iYlw");
	aChessJoin[2]=PlayerPrefs.GetInt("iBlu");
	aChessJoin[3]=PlayerPrefs.GetInt("iGrn");


	arrowR.showit=false;
	arrowY.showit=false;
	arrowB.showit=false;
	arrowG.showit=false;

		// Find returns null when no object has this name; lvl03 is only stored here, so a missing
		// object does not fail inside Awake.
		lvl03= GameObject.Find("AdmobAdAgent");

		//Connect function script class
		GameObject go = null;

		// Every lookup below needs an object with exactly this name in the scene, because Find
		// would return null and calling GetComponent on it would throw, ending Awake early. The as
		// cast yields null if the object lacks that component. Doing this in Awake makes the
		// references ready before any Start runs.
		go = GameObject.Find("DiceY");
		jsDiceY = go.GetComponent(typeof(DiceY)) as DiceY;

		go = GameObject.Find ("ChessY1");
		jsChessY1 = go.GetComponent(typeof(ChessY1)) as ChessY1;
		go = GameObject.Find ("ChessY2");
		jsChessY2 = go.GetComponent(typeof(ChessY2)) as ChessY2;
		go = GameObject.Find ("ChessY3");
		jsChessY3 = go.GetComponent(typeof(ChessY3)) as ChessY3;
		go = GameObject.Find ("ChessY4");
		jsChessY4 = go.GetComponent(typeof(ChessY4)) as ChessY4;


		go = GameObject.Find("DiceR");
		jsDiceR = go.GetComponent(typeof(DiceR)) as DiceR;
		
		go = GameObject.Find("ChessR1");
		jsChessR1 = go.GetComponent(typeof(ChessR1)) as ChessR1;
		go = GameObject.Find("ChessR2");
		jsChessR2 = go.GetComponent(typeof(ChessR2)) as ChessR2;
		go = GameObject.Find("ChessR3");
		jsChessR3 = go.GetComponent(typeof(ChessR3)) as ChessR3;
		go = GameObject.Find("ChessR4");
		jsChessR4 = go.GetComponent(typeof(ChessR4)) as ChessR4;


		go = GameObject.Find("DiceB");
		jsDiceB = go.GetComponent(typeof(DiceB)) as DiceB;
		
		go = GameObject.Find("ChessB1");
		jsChessB1 = go.GetComponent(typeof(ChessB1)) as ChessB1;
		go = GameObject.Find("ChessB2");
		jsChessB2 = go.GetComponent(typeof(ChessB2)) as ChessB2;
		go = GameObject.Find("ChessB3");
		jsChessB3 = go.GetComponent(typeof(ChessB3)) as ChessB3;
		go = GameObject.Find("ChessB4");
		jsChessB4 = go.GetComponent(typeof(ChessB4)) as ChessB4;


		go = GameObject.Find("DiceG");
		jsDiceG = go.GetComponent(typeof(DiceG)) as DiceG;
		
		go = GameObject.Find("ChessG1");
		jsChessG1 = go.GetComponent(typeof(ChessG1)) as ChessG1;
		go = GameObject.Find("ChessG2");
		jsChessG2 = go.GetComponent(typeof(ChessG2)) as ChessG2;
		go = GameObject.Find("ChessG3");
		jsChessG3 = go.GetComponent(typeof(ChessG3)) as ChessG3;
		go = GameObject.Find("ChessG4");
		jsChessG4 = go.GetComponent(typeof(ChessG4)) as ChessG4;


		// Both settings read 0 when no value has been saved; canStack is static, so every instance
		// sees the same value.
		intTSE = PlayerPrefs.GetInt("iTSE");

		canStack = PlayerPrefs.GetInt("iStack");
	}

  public	static  Array bStep = new Array(501);
	public	static  Array flPos = new Array();

	/// <summary>
	/// One slot per colour, filled from PlayerPrefs in Awake.
	/// </summary>
	public	static  int[] aChessJoin = new int[4];
	/// <summary>
	/// Three slots; Awake writes all three only when i246 is 0, 1 or 2, and otherwise they keep
	/// their earlier values.
	/// </summary>
	public	static  int[] aChessUp = new int[3];

}
