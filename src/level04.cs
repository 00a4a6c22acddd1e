/*
 * Settings screen drawn each frame with Unity's immediate-mode GUI. Start loads the saved colour
 * flags, opponent count, take-off choice and stack toggle from PlayerPrefs, and the buttons in
 * OnGUI change these fields, each press playing a click through fPlayC. The back button calls
 * fPlayB, which loads level03. The start button marks opponent colours, works out a dice order,
 * saves everything to PlayerPrefs and runs fPlayG, which plays a sound, waits two seconds and
 * loads level01.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class level04 : MonoBehaviour
{
	public Transform myTF;	// for 3D

	public Texture bg01;
	public Texture btnRed1;
	public Texture btnYlw1;
	public Texture btnBlu1;
	public Texture btnGrn1;

	public Texture btnRed2;
	public Texture btnYlw2;
	public Texture btnBlu2;
	public Texture btnGrn2;

	public Texture btnYes48;
	public Texture btnNo48;

	public Texture selRed;
	public Texture selYlw;
	public Texture selBlu;
	public Texture selGrn;

	/// <summary>
	/// Colour flags: 1 marks the player's colour and 2 marks an opponent, which the start button
	/// sets. Each colour button sets its own flag to 1 and the others to 0.
	/// </summary>
	public int modeRed;
	public int modeYlw;
	public int modeBlu;
	public int modeGrn;

	public GUIStyle styBtn;
	public GUIStyle styBtn2;
	public GUIStyle styBtn3;
	public GUIStyle styBtn4;

	/// <summary>
	/// mode246 and mode123 are indices from 0 to 2, and str246 and str123 hold the text shown for
	/// the current choice.
	/// </summary>
	public int mode246;
	public string str246;
	public int mode123;
	public string str123;
	/// <summary>
	/// The stack toggle is 0 or 1, and OnGUI flips it and saves it.
	/// </summary>
	public int modeStack;

	public AudioClip audio4Click;
	public AudioClip audio4Go;
	public float originalWidth = 480;  // define here the original resolution
	public float originalHeight = 800; // you used to create the GUI contents 
	private Vector3 scale;

	public int intLang;

	// Use this for initialization

	public void  Awake ()
	{
		// This is read in Awake so the label set is chosen before OnGUI first runs.
		intLang = PlayerPrefs.GetInt("iTSE");
	}

	public void  Start ()
	{
		modeRed = PlayerPrefs.GetInt("iRed");
		modeYlw = PlayerPrefs.GetInt("iYlw");
		modeBlu = PlayerPrefs.GetInt("iBlu");
		modeGrn = PlayerPrefs.GetInt("iGrn");
		mode246 = PlayerPrefs.GetInt("i246");
		mode123 = PlayerPrefs.GetInt("iPly");
		modeStack = PlayerPrefs.GetInt("iStack");

		// Only values 0 to 2 are mapped, so any other saved value leaves the label string unset.
		if (mode123 == 0) {
			str123 = "1";
		} else if (mode123 == 1) {
			str123 = "2";
		} else if (mode123 == 2) {
			str123 = "3";
		}

		if (mode246 == 0) {
			str246 = "2,4,6";
		} else if (mode246 == 1) {
			str246 = "5,6";
		} else if (mode246 == 2) {
			str246 = "6";
		}
	}

	// Update is called once per frame
	public void  Update ()
	{
	
	}

	public void OnGUI ()
	{
		int r = 0;
		int y = 0;
		int b = 0;
		int g = 0;

		float ratioW = 0f;
		float ratioH = 0f;
		float ratio = 0f;
		
		// The smaller of the two ratios fits the whole 480x800 layout on screen. For example, a
		// 960x1200 screen gives ratioW 2 and ratioH 1.5, so ratio is 1.5.
		ratioW = Screen.width / originalWidth;
		ratioH = Screen.height / originalHeight;
		ratio = ratioH;
		if ( ratioW < ratioH )
			ratio = ratioW;

		scale.x = ratio;
		scale.y = ratio;
		scale.z = 1;
		Matrix4x4 bak = GUI.matrix;
		// From here on every Rect is in 480x800 layout units with the same scale on both axes. The
		// previous matrix is restored at the end of OnGUI.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity, scale);

		string st1 = null;
		string st2 = null;
		string st3 = null;
		string st4 = null;
		string st5 = null;
		string st6 = null;


		// intLang picks one of three label sets, and any other value leaves all six labels null.
		if (intLang == 0) {
			st1 = "請選擇";		// 0
			st2 = "對手數目";	// 1
			st3 = "起機點數";	// 2
			st4 = "前  頁";	// 3
			st5 = "開  始";	// 4
			st6 = "疊      棋";		// 5
		} else if (intLang == 1) {
			st1 = "请选择";		// 0
			st2 = "对手数目";	// 1
			st3 = "起机点数";	// 2
			st4 = "前  页";	// 3
			st5 = "开  始";	// 4
			st6 = "叠      棋";		// 5
		} else if (intLang == 2) {
			st1 = "Please Select :-";		// 0
			st2 = "No. of Enemy";	// 1
			st3 = "Take-Off No.";	// 2
			st4 = "Back";	// 3
			st5 = "Start";	// 4
			st6 = "Can Stack";		// 5
		}

		int bg1 = 0;
		int bg2 = 0;
		int bg3 = 0;
		int bg4 = 0;

		// The selected colour gets no inset and the other three shrink by 20. The first flag equal
		// to 1 wins, and if no flag is 1 all four buttons draw full size.
		if (modeRed == 1) {
			bg1 = 0;
			bg2 = 20;
			bg3 = 20;
			bg4 = 20;
		} else if (modeYlw == 1) {
			bg1 = 20;
			bg2 = 0;
			bg3 = 20;
			bg4 = 20;
		} else if (modeBlu == 1) {
			bg1 = 20;
			bg2 = 20;
			bg3 = 0;
			bg4 = 20;
		} else if (modeGrn == 1) {
			bg1 = 20;
			bg2 = 20;
			bg3 = 20;
			bg4 = 0;
		}

		GUI.DrawTexture (new Rect (0, 0, 480, 800), bg01);
		GUI.Label (new Rect (50, 220, 400, 40), st1, styBtn);

		// Half the inset moves the corner so the button stays centred. With bg1 = 20 the Rect is
		// (50, 270, 70, 70); with 0 it is (40, 260, 90, 90).
		if (GUI.Button (new Rect (40 + bg1 / 2, 260 + bg1 / 2, 90 - bg1, 90 - bg1), btnRed1, styBtn)) {
			modeRed = 1;
			modeYlw = 0;
			modeBlu = 0;
			modeGrn = 0;
			fPlayC();
		}

		// frame 2

		if (GUI.Button (new Rect (140 + bg2 / 2, 260 + bg2 / 2, 90 - bg2, 90 - bg2), btnYlw1, styBtn)) {
			modeRed = 0;
			modeYlw = 1;
			modeBlu = 0;
			modeGrn = 0;
			fPlayC();
		}

		if (GUI.Button (new Rect (240 + bg3 / 2, 260 + bg3 / 2, 90 - bg3, 90 - bg3), btnBlu1, styBtn)) {
			modeRed = 0;
			modeYlw = 0;
			modeBlu = 1;
			modeGrn = 0;
			fPlayC();
		}

		if (GUI.Button (new Rect (340 + bg4 / 2, 260 + bg4 / 2, 90 - bg4, 90 - bg4), btnGrn1, styBtn)) {
			modeRed = 0;
			modeYlw = 0;
			modeBlu = 0;
			modeGrn = 1;
			fPlayC();
		}
		
		// frame 3
		GUI.Label (new Rect (50, 380, 400, 40), st2, styBtn);
		GUI.Label (new Rect (50, 410, 100, 40), str123, styBtn4);

		if (GUI.Button (new Rect (180, 410, 80, 40), "1", styBtn2)) {
			mode123 = 0;
			str123 = "1";
			fPlayC();
		}

		if (GUI.Button (new Rect (265, 410, 80, 40), "2", styBtn2)) {
			mode123 = 1;
			str123 = "2";
			fPlayC();
		}

		if (GUI.Button (new Rect (350, 410, 80, 40), "3", styBtn2)) {
			mode123 = 2;
			str123 = "3";
			fPlayC();
		}

		// frame 4
		
		GUI.Label (new Rect (50, 470, 400, 40), st3, styBtn);
		GUI.Label (new Rect (50, 500, 100, 40), str246, styBtn4);

		if (GUI.Button (new Rect (180, 490, 80, 40), "2,4,6", styBtn2)) {
			mode246 = 0;
			str246 = "2,4,6";
			fPlayC();
		}

		if (GUI.Button (new Rect (265, 490, 80, 40), "5,6", styBtn2)) {
			mode246 = 1;
			str246 = "5,6";
			fPlayC();
		}

		if (GUI.Button (new Rect (350, 490, 80, 40), "6", styBtn2)) {
			mode246 = 2;
			str246 = "6";
			fPlayC();
		}

		// frame 5

		GUI.Label (new Rect (50, 570, 400, 40), st6, styBtn);

		// The button shows the current state, and pressing it flips modeStack.
		if (modeStack == 0) {
			if (GUI.Button (new Rect (180, 567, 50, 40), btnNo48, styBtn)) {
				modeStack = 1;
				fPlayC();
			}
		} else {
			if (GUI.Button (new Rect (180, 567, 50, 40), btnYes48, styBtn)) {
				modeStack = 0;
				fPlayC();
			}
		}
		
		// frame 6
		
		if (GUI.Button (new Rect (50, 620, 180, 48), st4, styBtn3)) {
			fPlayB();
		}

		if (GUI.Button (new Rect (250, 620, 180, 48), st5, styBtn3)) {

			// Opponents are marked with 2 in the colour flags; the player's own flag stays 1 and
			// the rest go back to 0, so the last game's opponents are cleared first.
			if (modeRed == 2) {
				modeRed = 0;
			}
			if (modeYlw == 2) {
				modeYlw = 0;
			}
			if (modeBlu == 2) {
				modeBlu = 0;
			}
			if (modeGrn == 2) {
				modeGrn = 0;
			}
			// Opponents are chosen from a fixed table keyed on the player's colour. For example,
			// with mode123 0 and Red as the player, only Blu becomes 2; with mode123 1, Ylw and
			// Grn do; with mode123 2, all other colours do.
			if (mode123 == 0) {
				if (modeRed == 1) {
					modeBlu = 2;
				} else if (modeYlw == 1) {
					modeGrn = 2;
				} else if (modeBlu == 1) {
					modeRed = 2;
				} else if (modeGrn == 1) {
					modeYlw = 2;
				}
			} else if (mode123 == 1) {
				if (modeRed == 1) {
					modeYlw = 2;
					modeGrn = 2;
				} else if (modeYlw == 1) {
					modeRed = 2;
					modeBlu = 2;
				} else if (modeBlu == 1) {
					modeYlw = 2;
					modeGrn = 2;
				} else if (modeGrn == 1) {
					modeRed = 2;
					modeBlu = 2;
				}
			} else if (mode123 == 2) {
				if (modeRed == 1) {
					modeYlw = 2;
					modeGrn = 2;
					modeBlu = 2;
				} else if (modeYlw == 1) {
					modeRed = 2;
					modeBlu = 2;
					modeGrn = 2;
				} else if (modeBlu == 1) {
					modeYlw = 2;
					modeGrn = 2;
					modeRed = 2;
				} else if (modeGrn == 1) {
					modeRed = 2;
					modeBlu = 2;
					modeYlw = 2;
				}
			}

			// The player's colour gets dice value 1 and the others follow in the order shown. For
			// example, if Blu is the player, r = 2, y = 3, b = 1 and g = 4. If no flag is 1, all
			// four stay 0.
			if (modeRed == 1) {
				r = 1;
				y = 2;
				b = 3;
				g = 4;
			} else if (modeYlw == 1) {
				r = 2;
				y = 1;
				b = 3;
				g = 4;
			} else if (modeBlu == 1) {
				r = 2;
				y = 3;
				b = 1;
				g = 4;
			} else if (modeGrn == 1) {
				r = 2;
				y = 3;
				b = 4;
				g = 1;
			}

			// These keys are what Start reads back, so the screen reopens with the same choices.
			PlayerPrefs.SetInt("iRed", modeRed);
			PlayerPrefs.SetInt("iYlw", modeYlw);
			PlayerPrefs.SetInt("iBlu", modeBlu);
			PlayerPrefs.SetInt("iGrn", modeGrn);
			PlayerPrefs.SetInt("i246", mode246);
			PlayerPrefs.SetInt("iPly", mode123);

			PlayerPrefs.SetInt("diceR", r);
			PlayerPrefs.SetInt("diceY", y);
			PlayerPrefs.SetInt("diceB", b);
			PlayerPrefs.SetInt("diceG", g);

			PlayerPrefs.SetInt("iStack", modeStack);

			// fPlayG runs as a coroutine, so OnGUI keeps drawing during the two-second wait before
			// the scene changes.
			StartCoroutine (fPlayG());
		}

		GUI.matrix = bak;

	}
	
	public void fPlayC ()
	{
		// The volume is set on the shared AudioSource before each one-shot, and the clip is played
		// at scale 2.
		GetComponent<AudioSource>().volume = 0.5f;
		GetComponent<AudioSource>().PlayOneShot(audio4Click, 2);
	}

	public void fPlayB ()
	{
		GetComponent<AudioSource>().PlayOneShot(audio4Click, 2);
		// The previous scene loads right after the click sound starts.
		Application.LoadLevel("level03");
	}

	public IEnumerator  fPlayG ()
	{
		GetComponent<AudioSource>().volume = 0.5f;
		GetComponent<AudioSource>().PlayOneShot(audio4Go);
		
		// The two-second wait gives the go sound time to play before level01 loads.
		yield return new WaitForSeconds(2);

		Application.LoadLevel("level01");
	}

}
