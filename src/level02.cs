/*
 * Settings screen where the player picks, for each of four colors, whether the seat is empty (0),
 * played by the user (1) or automatic (2), and also picks the take-off numbers and the stacking
 * rule. Start loads the previous choices from PlayerPrefs, and OnGUI redraws every frame in a
 * fixed 480x800 layout scaled to the screen. Button clicks change the fields in place, and nothing
 * is written back until the start button is pressed with enough seats filled. The choices are then
 * saved with reset dice and turn keys, and level01 loads after two seconds, while the back button
 * returns to level03 without saving.
 */
using UnityEngine;
using System.Collections;

public class level02 : MonoBehaviour {
    //game object and component
    public Transform myTF;
    public Texture bg01;
    public Texture chessRed;
    public Texture chessYlw;
    public Texture chessBlu;
    public Texture chessGrn;
    /// <summary>
    /// The 40 textures are the plain row buttons and their b variants are the highlighted ones; the
    /// 48 textures are stored in selRed through selGrn to reflect each color's mode.
    /// </summary>
    public Texture btnCom40, btnUser40, btnNone40, btnCom40b, btnUser40b, btnNone40b;
    public Texture btnCom48, btnUser48, btnNone48;
    public Texture btnYes48, btnNo48;
    public GUIStyle styBtn, styBtn2, styBtn3, styBtn4;
    public Texture selRed, selYlw, selBlu, selGrn, selDummy;
    //
    public int modeRed, modeYlw, modeBlu, modeGrn;
    /// <summary>
    /// mode246 and str246 are kept in step, since each take-off button sets both.
    /// </summary>
    public int mode246;            //value: 0 = "2,4,6";
    public string str246;          //value: 1 = "5,6";
    //value: 2 = "6";
    public int modeStack;
    
    public AudioClip audio4Click;
    public AudioClip audio4Go;

    /// <summary>
    /// Language index from iTSE: 0, 1 and 2 select the three label sets in OnGUI, and any other
    /// value leaves the labels null.
    /// </summary>
    public int intLang;
    //for scale the GUI
    public float originalWidth = 480.0f;  // define here the original resolution
    public float originalHeight = 800.0f; // you used to create the GUI contents 
    /// <summary>
    /// Rebuilt on every OnGUI call from the current screen size.
    /// </summary>
    private Vector3 scale;

    public virtual void Awake() {
        // Read in Awake, which runs before Start and before the first OnGUI, so the labels are
        // ready on the first frame.
        intLang = PlayerPrefs.GetInt("iTSE");
    }
    // Use this for initialization
    public virtual void Start() {
        myTF = gameObject.transform;
        // A key never written reads as 0, so with no saved data every seat is none, take-off is
        // 2,4,6 and stacking is off.
        modeRed = PlayerPrefs.GetInt("iRed");
        modeYlw = PlayerPrefs.GetInt("iYlw");
        modeBlu = PlayerPrefs.GetInt("iBlu");
        modeGrn = PlayerPrefs.GetInt("iGrn");
        mode246 = PlayerPrefs.GetInt("i246");
        modeStack = PlayerPrefs.GetInt("iStack");
        //
        if (mode246 == 0) str246 = "2,4,6"; else if (mode246 == 1) str246 = "5,6"; else if (mode246 == 2) str246 = "6";
        // Each switch maps a mode to its 48-unit icon through selDummy; a mode outside 0..2
        // matches no case, so selDummy keeps whatever it held before, which for the later colors
        // is the previous color's icon.
        switch (modeRed) {
            case 0: selDummy = btnNone48; break;
            case 1: selDummy = btnUser48; break;
            case 2: selDummy = btnCom48; break;
        } //switch
        selRed = selDummy;
        switch (modeYlw) {
            case 0: selDummy = btnNone48; break;
            case 1: selDummy = btnUser48; break;
            case 2: selDummy = btnCom48; break;
        } //switch
        selYlw = selDummy;
        switch (modeBlu) {
            case 0: selDummy = btnNone48; break;
            case 1: selDummy = btnUser48; break;
            case 2: selDummy = btnCom48; break;
        } //switch
        selBlu = selDummy;
        switch (modeGrn) {
            case 0: selDummy = btnNone48; break;
            case 1: selDummy = btnUser48; break;
            case 2: selDummy = btnCom48; break;
        } //switch
        selGrn = selDummy;
    }

    // Update is called once per frame
    public virtual void Update() {
    }

    public virtual void OnGUI() {
        int intModeAllSum;
        Texture dumR, dumU, dumC;

        //for scale the GUI
        float scaleW;
        float scaleH;
        float scale_ratio;
        // The smaller of the two ratios is used on both axes so the 480x800 layout fits the screen
        // without stretching; for example, 1080x1920 gives 2.25 and 2.4, so 2.25 is used and the
        // layout fills the width.
        scaleW = Screen.width / originalWidth; // calculate hor scale
        scaleH = Screen.height / originalHeight; // calculate vert scale
        scale_ratio=scaleH;
        if(scaleW<scaleH) scale_ratio=scaleW;
        scale.x = scale_ratio;
        scale.y = scale_ratio;
        scale.z = 1;
        // Restored at the end of OnGUI so that GUI code run afterwards does not inherit this
        // scale.
        Matrix4x4 svMatrix = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        string dumTxtN = null, dumTxtU = null, dumTxtC = null;
        string dumP1 = null, dumTxtMode246 = null, dumTxtMode246R = null;
        string dumTxtStack = null;
        // Labels are chosen every frame: 0 gives traditional Chinese text, 1 simplified Chinese
        // and 2 English.
        if (intLang == 0) {
            dumTxtN = " 休息";
            dumTxtU = " 用戶";
            dumTxtC = " 自動";
            dumP1 = "起機點數";
            dumTxtMode246 = "前  頁";
            dumTxtMode246R = "開  始";
            dumTxtStack = "疊      棋";
        } else if (intLang == 1) {
            dumTxtN = " 休息";
            dumTxtU = " 用戶";
            dumTxtC = " 自动";
            dumP1 = "起机点数";
            dumTxtMode246 = "前  页";
            dumTxtMode246R = "开  始";
            dumTxtStack = "叠      棋";
        } else if (intLang == 2) {
            dumTxtN = "None";
            dumTxtU = "User";
            dumTxtC = "Auto";
            dumP1 = "Take-Off No.";
            dumTxtMode246 = "Back";
            dumTxtMode246R = "Start";
            dumTxtStack = "Can Stack";
        }
        // All rectangles below are in 480x800 design units, which the matrix set above maps to the
        // screen.
        GUI.DrawTexture(new Rect(0, 0, 480, 800), bg01);
        GUI.DrawTexture(new Rect(40, 215, 64, 64), chessRed, ScaleMode.ScaleToFit);
        GUI.DrawTexture(new Rect(40, 290, 64, 64), chessYlw, ScaleMode.ScaleToFit);
        GUI.DrawTexture(new Rect(40, 365, 64, 64), chessBlu, ScaleMode.ScaleToFit);
        GUI.DrawTexture(new Rect(40, 440, 64, 64), chessGrn, ScaleMode.ScaleToFit);
        GUI.Label(new Rect(150, 200, 150, 40), dumTxtN, styBtn); GUI.Label(new Rect(255, 200, 150, 40), dumTxtU, styBtn); GUI.Label(new Rect(360, 200, 150, 40), dumTxtC, styBtn);
        // Each row resets its three button textures and then swaps in the highlighted b texture
        // for the current mode, so one button shows as selected when the mode is 0..2.
        dumR = btnNone40; dumU = btnUser40; dumC = btnCom40;
        if (modeRed == 0) dumR = btnNone40b; else if (modeRed == 1) dumU = btnUser40b; else if (modeRed == 2) dumC = btnCom40b;
        // A click sets both the mode and its icon and plays the click; the highlight changes on
        // the next OnGUI pass.
        if (GUI.Button(new Rect(150, 235, 80, 40), dumR, styBtn)) {
            selRed = btnNone48;
            modeRed = 0;
            fPlayC();
        }
        if (GUI.Button(new Rect(255, 235, 80, 40), dumU, styBtn)) {
            selRed = btnUser48;
            modeRed = 1;
            fPlayC();
        }
        if (GUI.Button(new Rect(360, 235, 80, 40), dumC, styBtn)) {
            selRed = btnCom48;
            modeRed = 2;
            fPlayC();
        }
        // The yellow, blue and green rows repeat the same pattern, each 75 units lower than the
        // one before.
        dumR = btnNone40; dumU = btnUser40; dumC = btnCom40;
        if (modeYlw == 0) dumR = btnNone40b; else if (modeYlw == 1) dumU = btnUser40b; else if (modeYlw == 2) dumC = btnCom40b;
        if (GUI.Button(new Rect(150, 310, 80, 40), dumR, styBtn)) {
            selYlw = btnNone48;
            modeYlw = 0;
            fPlayC();
        }
        if (GUI.Button(new Rect(255, 310, 80, 40), dumU, styBtn)) {
            selYlw = btnUser48;
            modeYlw = 1;
            fPlayC();
        }
        if (GUI.Button(new Rect(360, 310, 80, 40), dumC, styBtn)) {
            selYlw = btnCom48;
            modeYlw = 2;
            fPlayC();
        }
        dumR = btnNone40; dumU = btnUser40; dumC = btnCom40;
        if (modeBlu == 0) dumR = btnNone40b; else if (modeBlu == 1) dumU = btnUser40b; else if (modeBlu == 2) dumC = btnCom40b;
        if (GUI.Button(new Rect(150, 385, 80, 40), dumR, styBtn)) {
            selBlu = btnNone48;
            modeBlu = 0;
            fPlayC();
        }
        if (GUI.Button(new Rect(255, 385, 80, 40), dumU, styBtn)) {
            selBlu = btnUser48;
            modeBlu = 1;
            fPlayC();
        }
        if (GUI.Button(new Rect(360, 385, 80, 40), dumC, styBtn)) {
            selBlu = btnCom48;
            modeBlu = 2;
            fPlayC();
        }
        dumR = btnNone40; dumU = btnUser40; dumC = btnCom40;
        if (modeGrn == 0) dumR = btnNone40b; else if (modeGrn == 1) dumU = btnUser40b; else if (modeGrn == 2) dumC = btnCom40b;
        if (GUI.Button(new Rect(150, 460, 80, 40), dumR, styBtn)) {
            selGrn = btnNone48;
            modeGrn = 0;
            fPlayC();
        }
        if (GUI.Button(new Rect(255, 460, 80, 40), dumU, styBtn)) {
            selGrn = btnUser48;
            modeGrn = 1;
            fPlayC();
        }
        if (GUI.Button(new Rect(360, 460, 80, 40), dumC, styBtn)) {
            selGrn = btnCom48;
            modeGrn = 2;
            fPlayC();
        }
        GUI.Label(new Rect(50, 520, 400, 40), dumP1, styBtn);
        // Shows the current take-off choice, and the three buttons beside it set mode246 and
        // str246 together.
        GUI.Label(new Rect(50, 550, 100, 40), str246, styBtn4);
        if (GUI.Button(new Rect(180, 550, 80, 40), "2,4,6", styBtn2)) {
            mode246 = 0;
            str246 = "2,4,6";
            fPlayC();
        }
        if (GUI.Button(new Rect(265, 550, 80, 40), "5,6", styBtn2)) {
            mode246 = 1;
            str246 = "5,6";
            fPlayC();
        }
        if (GUI.Button(new Rect(350, 550, 80, 40), "6", styBtn2)) {
            mode246 = 2;
            str246 = "6";
            fPlayC();
        }
        //stack
        GUI.Label(new Rect(50, 610, 400, 40), dumTxtStack, styBtn);
        // The same spot shows btnNo48 when stacking is off and btnYes48 when it is on, and
        // clicking flips the value.
        if (modeStack == 0) {
            if (GUI.Button(new Rect(180, 607, 50, 40), btnNo48, styBtn)) {
                modeStack = 1;  //stack on
                fPlayC();
            }
        } else if (GUI.Button(new Rect(180, 607, 50, 40), btnYes48, styBtn)) {
            modeStack = 0;  //stack off
            fPlayC();
        }
        // Back loads level03 at once and drops any unsaved choices.
        if (GUI.Button(new Rect(50, 660, 180, 48), dumTxtMode246, styBtn3)) fPlayB();
        if (GUI.Button(new Rect(250, 660, 180, 48), dumTxtMode246R, styBtn3)) {
            // The sum counts 1 for each user seat and 2 for each auto seat, and it must exceed 1
            // to start; for example, a lone user seat gives 1 and is refused, while user plus auto
            // gives 3 and starts.
            intModeAllSum = modeRed + modeYlw + modeBlu + modeGrn;
            // Outside the editor at least one seat must be user, or the sum is forced to 0 and the
            // start is refused; in the editor a single auto seat (sum 2) is enough.
            if (!Application.isEditor) {
                bool boolUserCount;
                boolUserCount = false;
                if (modeRed == 1) boolUserCount = true;
                if (modeYlw == 1) boolUserCount = true;
                if (modeBlu == 1) boolUserCount = true;
                if (modeGrn == 1) boolUserCount = true;
                if (boolUserCount == false) intModeAllSum = 0;
            }
            if (intModeAllSum > 1) {
                // The choices are saved only here; iPly is set to 99 and the four dice keys are
                // cleared to 0 before level01 loads.
                PlayerPrefs.SetInt("iRed", modeRed);
                PlayerPrefs.SetInt("iYlw", modeYlw);
                PlayerPrefs.SetInt("iBlu", modeBlu);
                PlayerPrefs.SetInt("iGrn", modeGrn);
                PlayerPrefs.SetInt("i246", mode246);
                PlayerPrefs.SetInt("iPly", 99);
                PlayerPrefs.SetInt("diceR", 0);
                PlayerPrefs.SetInt("diceY", 0);
                PlayerPrefs.SetInt("diceB", 0);
                PlayerPrefs.SetInt("diceG", 0);
                PlayerPrefs.SetInt("iStack", modeStack);
                StartCoroutine(fPlayG());
            } else fPlayC();
        } //button start

        GUI.matrix = svMatrix; // restore matrix before returning
    }

    /// <summary>
    /// Plays the click clip with volume scale 2 on this object's AudioSource.
    /// </summary>
    public void fPlayC() {
        GetComponent<AudioSource>().PlayOneShot(audio4Click, 2);
    }

    /// <summary>
    /// Plays the click and loads level03 straight away, without saving.
    /// </summary>
    public void fPlayB() {
        GetComponent<AudioSource>().PlayOneShot(audio4Click, 2);
        Application.LoadLevel("level03");
    }

    /// <summary>
    /// Plays audio4Go and waits two seconds of scaled time before level01 loads, giving the sound
    /// time before the scene changes.
    /// </summary>
    public IEnumerator fPlayG() {
        GetComponent<AudioSource>().PlayOneShot(audio4Go);
        yield return new WaitForSeconds(2);
        Application.LoadLevel("level01");
    }
}
