/*
 * Title menu that draws single-player, multi-player and quit buttons plus a language toggle every
 * frame, in a 480x800 layout scaled to the screen. Awake limits the saved language to 0, 1 or 2
 * and forces stacking on, and OnGUI picks that language's button textures. Single and multi each
 * write a fixed seat preset to PlayerPrefs and, after two seconds, load level04 or the level02
 * settings screen; quit waits one second and exits.
 */
using UnityEngine;
using System.Collections;

public class level03 : MonoBehaviour {
    //game object and component
    public Transform myTF;
    public Texture logo;
    public Texture bg1;
    public Texture btnSingle, btnMulti, btnQuit;
    public Texture btnSingleC, btnMultiC, btnQuitC;
    public Texture btnSingleE, btnMultiE, btnQuitE;
    /// <summary>
    /// Working slots that OnGUI fills with the current language's textures before drawing.
    /// </summary>
    public Texture btnS, btnM, btnQ;
    public Texture btnTSE, btnTrad, btnSimp, btnEng;
    public GUIStyle styBtn;
    public AudioClip audio4Click;
    public AudioClip audio4Go;

    //for scale the GUI
    public float originalWidth = 480.0f;  // define here the original resolution
    public float originalHeight = 800.0f; // you used to create the GUI contents 
    private Vector3 scale;

    public int intTSE;     //=0:TSE, =1:SE, =2:E

    public virtual void Awake() {
        int intLang;
        // Starts at 99, but Awake always leaves 0, 1 or 2; any stored value other than 1 or 2,
        // including an unset key, is rewritten as 0.
        intTSE = 99;
        intLang = PlayerPrefs.GetInt("iTSE");
        if (intLang == 1) intTSE = 1;
        else if (intLang == 2) intTSE = 2;
        else {
            PlayerPrefs.SetInt("iTSE", 0);
            intTSE = 0;
        }
        // level02 reads this key in its Start, so its stacking toggle begins on after passing
        // through this menu.
        PlayerPrefs.SetInt("iStack", 1);    //always set to 1
    }
    // Use this for initialization
    public virtual void Start() {
        myTF = gameObject.transform;
    }

    // Update is called once per frame
    public virtual void Update() {
    }

    public virtual void OnGUI() {
        //for scale the GUI
        float scaleW;
        float scaleH;
        float scale_ratio;
        // Uses the same smaller-ratio scale as level02; for example, 720x1280 gives 1.5 on both
        // axes.
        scaleW = Screen.width / originalWidth; // calculate hor scale
        scaleH = Screen.height / originalHeight; // calculate vert scale
        scale_ratio = scaleH;
        if (scaleW < scaleH) scale_ratio = scaleW;
        scale.x = scale_ratio;
        scale.y = scale_ratio;
        scale.z = 1;
        Matrix4x4 svMatrix = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        GUI.DrawTexture(new Rect(0, 0, 480, 800), bg1);
        GUI.Label(new Rect(90, 600, 300, 40), "繁 / 简 / ENG", styBtn);

        // intTSE is always 0..2 here, so one branch runs and the slots are set before any button
        // is drawn.
        if (intTSE == 0) {
            btnS = btnSingle; btnM = btnMulti; btnQ = btnQuit;
            btnTSE = btnTrad;
        } else if (intTSE == 1) {
            btnS = btnSingleC; btnM = btnMultiC; btnQ = btnQuitC;
            btnTSE = btnSimp;
        } else if (intTSE == 2) {
            btnS = btnSingleE; btnM = btnMultiE; btnQ = btnQuitE;
            btnTSE = btnEng;
        } //if
        if (GUI.Button(new Rect(140, 310, 200, 64), btnS, styBtn)) StartCoroutine(fPlayG1());
        if (GUI.Button(new Rect(140, 390, 200, 64), btnM, styBtn)) StartCoroutine(fPlayG2());
        if (GUI.Button(new Rect(140, 470, 200, 64), btnQ, styBtn)) StartCoroutine(fPlayC());
        if (GUI.Button(new Rect(140, 650, 200, 64), btnTSE, styBtn)) {
            // Cycles 0 to 1 to 2 and back to 0 and saves at once; the textures change on the next
            // OnGUI pass.
            intTSE += 1; intTSE = intTSE % 3;
            PlayerPrefs.SetInt("iTSE", intTSE);
            fPlayC1();
        } //if Simp, Trad
        GUI.matrix = svMatrix; // restore matrix before returning
    } //OnGUI

    /// <summary>
    /// The one-second wait lets the click play before Application.Quit, which does nothing in the
    /// editor.
    /// </summary>
    public IEnumerator fPlayC() {
        GetComponent<AudioSource>().PlayOneShot(audio4Click, 2);
        yield return new WaitForSeconds(1);
        Application.Quit();
    }

    public void fPlayC1() {
        GetComponent<AudioSource>().PlayOneShot(audio4Click, 2);
    }

    public IEnumerator fPlayG1() {
        // Single player makes red the only seat, as user, with the other seats none, take-off
        // 2,4,6, iPly 0 and sound on; the volume is halved before the go sound.
        GetComponent<AudioSource>().volume = 0.5f;
        GetComponent<AudioSource>().PlayOneShot(audio4Go);
        PlayerPrefs.SetInt("iRed", 1);
        PlayerPrefs.SetInt("iYlw", 0);
        PlayerPrefs.SetInt("iBlu", 0);
        PlayerPrefs.SetInt("iGrn", 0);
        PlayerPrefs.SetInt("i246", 0);
        PlayerPrefs.SetInt("iPly", 0);
        PlayerPrefs.SetInt("iSound", 1);
        yield return new WaitForSeconds(2);
        Application.LoadLevel("level04");
    }

    public IEnumerator fPlayG2() {
        GetComponent<AudioSource>().volume = 0.5f;
        GetComponent<AudioSource>().PlayOneShot(audio4Go);
        // Multi preset sets red and blue to user and yellow and green to auto, so level02 opens
        // with these choices (sum 6) already able to start.
        PlayerPrefs.SetInt("iRed", 1);
        PlayerPrefs.SetInt("iYlw", 2);
        PlayerPrefs.SetInt("iBlu", 1);
        PlayerPrefs.SetInt("iGrn", 2);
        PlayerPrefs.SetInt("i246", 0);
        PlayerPrefs.SetInt("iPly", 0);
        PlayerPrefs.SetInt("iSound", 1);
        yield return new WaitForSeconds(2);
        Application.LoadLevel("level02"); //all game mode
    }
}
