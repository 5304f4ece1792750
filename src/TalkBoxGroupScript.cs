/*
 * Runs a dialogue box: the attached RectTransform widens toward 448 units while the public isShow
 * flag is true and narrows to zero when it is false, and a localized line is typed into a UI Text
 * a character at a time. A caller starts a line with ReadButton, passing a string key; that picks
 * the with-image or no-image layout, stores the key in readNumber, and calls one setter that fills
 * readInformation for the PlayerPrefs language, shows one face object, resets typeCount and sets
 * isType. Update types while isType holds, shows readButton when the line is done, and on a click,
 * J or X hands readNumber to ReadButtonCheck. ReadButtonCheck either loads the next line of that
 * key's chain or ends it by clearing readNumber and usually isShow, and some chain ends move or
 * toggle the scene objects in targetObj. ReadButton never sets isShow, so the box only grows when
 * the caller sets that field too.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Inspector wiring must cover the indices used below: textGroup needs at least two slots,
/// nellImage at least 28 because the highest face slot used is 27, bangImage at least 7 for slots
/// 2, 5 and 6, and targetObj at least as long as the highest slot touched by the chains a scene
/// plays, up to slot 6. A shorter array throws IndexOutOfRangeException when the line that indexes
/// it runs.
/// </summary>
public class TalkBoxGroupScript : MonoBehaviour {


    /// <summary>
    /// Read every frame by Update: true grows the box and freezes sideways movement, false shrinks
    /// it and hides readButton. ReadButtonCheck clears it when most chains end; nothing in this
    /// class sets it to true.
    /// </summary>
    public bool isShow;
    /// <summary>
    /// Set on the first frame the box is shown and never cleared in this class, so the typing start
    /// it triggers in Update happens only on the first show of this object; every later line starts
    /// typing through its own setter.
    /// </summary>
    [SerializeField] bool isShowComplete;
    /// <summary>
    /// Hidden on each frame the box is growing and shown on each frame it is shrinking; once the
    /// width stops changing in either direction Update leaves it as it is.
    /// </summary>
    [SerializeField] GameObject UIGroup;
    /// <summary>
    /// Its horizontal velocity is forced to zero every frame the box is shown while vertical
    /// velocity is kept, so the body can still fall but cannot move sideways during dialogue.
    /// </summary>
    [SerializeField] Rigidbody2D nellRigidbody2D;
    /// <summary>
    /// Key of the line on screen and the value Update passes to ReadButtonCheck on confirm. Chain
    /// ends set it to an empty string, which matches no branch, so later confirms do nothing until
    /// ReadButton is called again.
    /// </summary>
    public string readNumber;
    /// <summary>
    /// The Text that typing appends to; TextHaveImage points it at textGroup[0] and TextNoHaveImage
    /// at textGroup[1], so a layout switch also redirects where the characters land.
    /// </summary>
    [SerializeField] Text text;
    /// <summary>
    /// Typing switch checked by Update: set by the setters and by the first show, cleared when the
    /// line is complete, on a Z or K skip, and on every hidden frame.
    /// </summary>
    [SerializeField] bool isType;
    /// <summary>
    /// Full text of the current line, written by a setter and read one character at a time by
    /// Update.
    /// </summary>
    [SerializeField] string readInformation;
    /// <summary>
    /// Count of readInformation characters already appended to text; every setter resets it to 0,
    /// and the less-than checks in Update keep it from passing the line length.
    /// </summary>
    [SerializeField] int typeCount;
    /// <summary>
    /// Start delay for typing. Nothing in this class refills it, so once it has counted down from
    /// the default 1 it stays at or below zero, and every later typing frame reveals characters
    /// with no further delay.
    /// </summary>
    [SerializeField] float time=1f;
    /// <summary>
    /// Its active state doubles as the line-finished flag: Update accepts a confirm only while it
    /// is active, each setter hides it, and completing or skipping a line shows it.
    /// </summary>
    [SerializeField] GameObject readButton;
    /// <summary>
    /// Face objects for the speaker; CancelImage hides every slot and each setter then turns on
    /// exactly one slot by index.
    /// </summary>
    [SerializeField] GameObject[] nellImage;
    /// <summary>
    /// Extra overlay objects; only the Text1_5 lines turn slots on, and CancelImage clears them
    /// before each line so an overlay does not carry over to the next one.
    /// </summary>
    [SerializeField] GameObject[] bangImage;
    /// <summary>
    /// Found in Start under TalkBox; shown in the with-image layout and hidden in the no-image
    /// layout, together with faceGround.
    /// </summary>
    [SerializeField] GameObject imageGround;
    [SerializeField] GameObject faceGround;
    bool isHaveImage=true;
    /// <summary>
    /// Slot 0 is the Text used beside a face and slot 1 the Text used without one; Start overwrites
    /// both from the TalkBox children, so whatever the Inspector held is replaced.
    /// </summary>
    [SerializeField] Text[] textGroup;
    /// <summary>
    /// Scene objects changed at chain ends; each slot's meaning depends on the chain a scene runs,
    /// for example slot 2 must carry a Nell_Script in the T6 and TF2 chains but a
    /// BGMVolumeCtrlScript in the S2 chain.
    /// </summary>
    [SerializeField] GameObject[] targetObj;


	// Use this for initialization
	void Start () {

        // FindChild looks up direct children by name, so TalkBox must be a child of this object
        // and the four names used here must match exactly; a missing one yields null and the
        // chained call throws, stopping Start before the remaining fields are set.
        faceGround = transform.FindChild("TalkBox").transform.FindChild("NellFaceGroup").gameObject;
        imageGround = transform.FindChild("TalkBox").transform.FindChild("Image (2)").gameObject;
        // Writing into textGroup needs the Inspector array to already have at least two slots;
        // this assignment does not resize it.
        textGroup[0] = transform.FindChild("TalkBox").transform.FindChild("Text").gameObject.GetComponent<Text>();
        textGroup[1]=transform.FindChild("TalkBox").transform.FindChild("TextNoImage").gameObject.GetComponent<Text>();
	}

    /// <summary>
    /// Switches to the layout without a face: the typing target becomes textGroup[1], which is
    /// cleared, and the with-image Text, image and face group are hidden. ReadButton calls it after
    /// the line setter, so the setter's clearing of the old Text is followed by this redirect and
    /// the new line types into textGroup[1].
    /// </summary>
    void TextNoHaveImage() {
        text = textGroup[1];
        text.text = "";
        textGroup[1].gameObject.active = true;
        textGroup[0].gameObject.active = false;
    
        imageGround.active = false;
        faceGround.active = false;
    
    }
    /// <summary>
    /// Restores the layout with a face: typing goes to textGroup[0], cleared first, and the image
    /// and face groups are shown. ReadButton runs it before every key, which makes this the default
    /// layout.
    /// </summary>
    void TextHaveImage() {

        text = textGroup[0];
        text.text = "";
        textGroup[0].gameObject.active = true;
        textGroup[1].gameObject.active = false;
        imageGround.active = true;
        faceGround.active = true;
    }
	// Update is called once per frame
	void Update () {

        // Showing branch; it runs every frame while isShow is true, even after the box is fully
        // open.
        if (isShow) {        

            // Widens by 2000 units per second. At 60 frames per second a step is about 33 units,
            // so from 0 the width passes 448 in 14 frames, about 0.23 s; the last step is not
            // clamped and can end a little past 448, for example near 467.
            if (GetComponent<RectTransform>().rect.width <448) {          
                // Writing rect.width plus the step back as sizeDelta.x relies on the
                // RectTransform's anchors coinciding, where sizeDelta equals the rect size.
                GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().rect.width + 2000 * Time.deltaTime, GetComponent<RectTransform>().rect.height);
                // Hidden on every growing frame rather than once, so anything that turns it on
                // during the animation is overridden until the width reaches 448.
                UIGroup.active = false;
            }
            // Because the width test is less-or-equal, this fires on the first showing frame
            // rather than when the box is fully open: a width of 0 or 33 already passes, so typing
            // starts while the box is still growing.
            if (GetComponent<RectTransform>().rect.width <=448 && !isShowComplete) {
                isShowComplete = true;
                isType = true;
            }
            // Only x is zeroed; the current y velocity is written back unchanged, every showing
            // frame.
            nellRigidbody2D.velocity = new Vector2(0, nellRigidbody2D.velocity.y);
        }

        // Hiding branch; it also runs every frame after the box has fully closed.
        if (!isShow) {
            if (GetComponent<RectTransform>().rect.width > 0)
            {
                // Narrows at the same 2000 units per second as it grows, while any width remains.
                GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().rect.width - 2000 * Time.deltaTime, GetComponent<RectTransform>().rect.height);
                // Shown on every shrinking frame, so it is on again by the time the box has
                // closed.
                UIGroup.active = true;
            }
            // Runs on every hidden frame: typing stops and readButton is hidden before the advance
            // check further down, so no confirm can reach ReadButtonCheck while the box is closing
            // or closed.
            isType = false;
            readButton.active = false;
        }

        if (isType) {

            // Counts down only while typing; at 3 per second the default of 1 lasts about a third
            // of a second, roughly 20 frames at 60 per second.
            time -= 3 * Time.deltaTime;

            // Reveals one character per frame once time is at or below zero; the length check
            // stops at the end of the line, and for an empty line it never passes, leaving
            // completion to the check below.
            if (time <= 0 && typeCount < readInformation.Length) {

                // Indexing the string yields a single char, and the Text is reassigned with a new
                // string on every reveal, so any text set elsewhere in between is kept and
                // extended.
                text.text = text.text + readInformation[typeCount];
                typeCount += 1;
                // Language 0 reveals a second character in the same frame, so its lines type twice
                // as fast per frame. The inner length check keeps odd lengths in range: for
                // "Wait!", five characters, frames reveal 2, then 4, then the fifth alone.
                if (PlayerPrefs.GetInt("Language") == 0 && typeCount < readInformation.Length) {
                    text.text = text.text + readInformation[typeCount];
                    typeCount += 1;
                }
            }

            // Equality is enough here because the less-than checks never let typeCount pass the
            // length. Showing readButton is what lets the next confirm advance.
            if (typeCount == readInformation.Length) {            
                readButton.active = true;
                isType = false;
            }

            // The skip is only honoured while isFastRead is true; the S2 line setters turn it off.
            if (isFastRead) {
            // Z or K while typing shows the whole line at once. These keys differ from the confirm
            // inputs below, so one press cannot both finish a line and advance past it in the same
            // frame.
            if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.K) ) {
                // typeCount is left where it was; clearing isType is what stops further appends,
                // and the next setter resets the count.
                text.text = readInformation;
                // The button is shown and typing stopped just as at natural completion, so the
                // next confirm advances normally.
                readButton.active = true;
                isType = false;
            }
                }
        }
        // readButton is hidden while typing and on hidden frames, so confirms count only once a
        // line is fully shown and the box is open.
        if (readButton.active) {
             // GetMouseButtonDown(0) is true for a primary click anywhere on screen, not only on
             // readButton itself.
             if (  Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X)) {
                // The field is passed, and ReadButtonCheck compares only its parameter, so the
                // field it rewrites during the call does not feed back into the same call.
                ReadButtonCheck(readNumber);
            }
        }


    }
    /// <summary>
    /// Public switch for the Z/K skip; the S2 line setters set it false and nothing in this class
    /// sets it back to true, so after that chain the skip stays off for this object unless another
    /// script writes it.
    /// </summary>
    public bool isFastRead=true;
    /// <summary>
    /// Starts the line for a key. Every branch compares the parameter and none rewrites it, and the
    /// keys are distinct, so at most one branch runs. An unknown key still applies the with-image
    /// layout and clears the Text but leaves readNumber, readInformation and the typing state
    /// unchanged. Entering a chain at a middle key works because ReadButtonCheck continues from
    /// whatever readNumber holds; for example T-T7-5 goes on to T-T7-6.
    /// </summary>
    public void ReadButton(  string _readNumber)
    {

        

        // Applied before any key so the with-image layout is the default; the few no-image keys
        // override it after their setter.
        TextHaveImage();
        if (_readNumber == "T-T1-1test") {
            // readNumber is stored before the setter so a confirm after this line continues from
            // this key.
            readNumber = _readNumber;
            T_T1_1test();
        }

        if (_readNumber == "Text1-5-1A")
        {
            readNumber = _readNumber;
            Text1_5_1A();

        }
        if (_readNumber == "T-1B-1_1")
        {
            readNumber = _readNumber;
            TextT_1B_1_1();

        }

        // Single-line keys such as this one close the box on the next confirm; their
        // ReadButtonCheck branch clears readNumber and isShow.
        if (_readNumber == "T-TR-F")
        {
            readNumber = _readNumber;
            TextT_TR_F();

        }

        if (_readNumber == "T-TR-FX")
        {
            readNumber = _readNumber;
            TextT_TR_FX();

        }

        // Entry to the nine-line TF2 chain; its first confirm hides targetObj[6] and its last one
        // activates targetObj[4].
        if (_readNumber == "T-TF2-1")
        {
            readNumber = _readNumber;
            TextT_TF2_1();

        }
        if (_readNumber == "T-TF2-2")
        {
            readNumber = _readNumber;
            TextT_TF2_2();
        }
        if (_readNumber == "T-TF2-3")
        {
            readNumber = _readNumber;
            TextT_TF2_3();
        }
        if (_readNumber == "T-TF2-4")
        {
            readNumber = _readNumber;
            TextT_TF2_4();
        }
        if (_readNumber == "T-TF2-5")
        {
            readNumber = _readNumber;
            TextT_TF2_5();
        }
        if (_readNumber == "T-TF2-6")
        {
            readNumber = _readNumber;
            TextT_TF2_6();
        }
        if (_readNumber == "T-TF2-7")
        {
            readNumber = _readNumber;
            TextT_TF2_7();
        }
        if (_readNumber == "T-TF2-8")
        {
            readNumber = _readNumber;
            TextT_TF2_8();
        }
        if (_readNumber == "T-TF2-9")
        {
            readNumber = _readNumber;
            TextT_TF2_9();
        }


        // Entry to the nineteen-line TF1 chain; its last confirm reactivates targetObj[6].
        if (_readNumber == "T-TF1-1")
        {
            readNumber = _readNumber;
            TextT_TF1_1();
        }
        if (_readNumber == "T-TF1-2")
        {
            readNumber = _readNumber;
            TextT_TF1_2();
        }
        if (_readNumber =="T-TF1-3") {
            readNumber = _readNumber;
            TextT_TF1_3();       
        }


        if (_readNumber == "T-TF1-4")
        {
            readNumber = _readNumber;
            TextT_TF1_4();
        }
        if (_readNumber == "T-TF1-5")
        {
            readNumber = _readNumber;
            TextT_TF1_5();
        }
        if (_readNumber == "T-TF1-6")
        {
            readNumber = _readNumber;
            TextT_TF1_6();
        }
        if (_readNumber == "T-TF1-7")
        {
            readNumber = _readNumber;
            TextT_TF1_7();
        }
        if (_readNumber == "T-TF1-8")
        {
            readNumber = _readNumber;
            TextT_TF1_8();
        }
        if (_readNumber == "T-TF1-9")
        {
            readNumber = _readNumber;
            TextT_TF1_9();
        }
        if (_readNumber == "T-TF1-10")
        {
            readNumber = _readNumber;
            TextT_TF1_10();
        }
        if (_readNumber == "T-TF1-11")
        {
            readNumber = _readNumber;
            TextT_TF1_11();
        }
        if (_readNumber == "T-TF1-12")
        {
            readNumber = _readNumber;
            TextT_TF1_12();
        }
        if (_readNumber == "T-TF1-13")
        {
            readNumber = _readNumber;
            TextT_TF1_13();
        }
        if (_readNumber == "T-TF1-14")
        {
            readNumber = _readNumber;
            TextT_TF1_14();
        }
        if (_readNumber == "T-TF1-15")
        {
            readNumber = _readNumber;
            TextT_TF1_15();
        }
        if (_readNumber == "T-TF1-16")
        {
            readNumber = _readNumber;
            TextT_TF1_16();
        }
        if (_readNumber == "T-TF1-17")
        {
            readNumber = _readNumber;
            TextT_TF1_17();
        }
        if (_readNumber == "T-TF1-18")
        {
            readNumber = _readNumber;
            TextT_TF1_18();
        }
        if (_readNumber == "T-TF1-19")
        {
            readNumber = _readNumber;
            TextT_TF1_19();
        }











        // Entry to the six-line T-S chain.
        if (_readNumber == "T-S-1")
        {
            readNumber = _readNumber;
            TextT_S_1();
        }
        // Entry to the four-line S1 chain; the three T-S1-1-x keys below can also start it
        // part-way through.
        if (_readNumber == "T-S1-1")
        {
            readNumber = _readNumber;
            TextT_S1_1();
           
        }

        if (_readNumber == "T-S1-1-1") {
            readNumber = _readNumber;
            TextT_S1_1_1();
    
        }
        if (_readNumber == "T-S1-1-2")
        {
            readNumber = _readNumber;
            TextT_S1_1_2();
       
        }
        if (_readNumber == "T-S1-1-3")
        {
            readNumber = _readNumber;
            TextT_S1_1_3();
  
        }
        // T-S1-2 is a separate single line that closes on confirm.
        if (_readNumber == "T-S1-2")
        {
            readNumber = _readNumber;
            TextT_S1_2();
      
        }
        // Entry to the S2 chain, whose lines turn off isFastRead and whose second confirm starts
        // the camera, shake and music changes.
        if (_readNumber == "T-S2-1")
        {
            readNumber = _readNumber;
            TextT_S2_1();
         
        }
        // Single line that closes on confirm.
        if (_readNumber == "T-1-1")
        {
            readNumber = _readNumber;
            TextT_1_1();
   
        }
        // Entry to the two-line T2 chain.
        if (_readNumber == "T-T2-1")
        {
            readNumber = _readNumber;
            TextT_T2_1();

        }
        if (_readNumber == "T-T2-2")
        {
            readNumber = _readNumber;
            TextT_T2_2();

        }
        // Entry to the four-line T3 chain.
        if (_readNumber == "T-T3-1")
        {
            readNumber = _readNumber;
            TextT_T3_1();
     
        }
        if (_readNumber == "T-T3-2")
        {
            readNumber = _readNumber;
            TextT_T3_2();
        }
        if (_readNumber == "T-T3-3")
        {
            readNumber = _readNumber;
            TextT_T3_3();

        }
        if (_readNumber == "T-T3-4")
        {
            readNumber = _readNumber;
            TextT_T3_4();

        }
        // Entry to the two-line T5 chain.
        if (_readNumber == "T-T5-1")
        {
            readNumber = _readNumber;
            TextT_T5_1();
     
        }
        if (_readNumber == "T-T5-2")
        {
            readNumber = _readNumber;
            TextT_T5_2();
        }
        // Entry to the nine-line T7 chain; its seventh line also writes a TredreSceneTScript field
        // on targetObj[1].
        if (_readNumber == "T-T7-1")
        {
            readNumber = _readNumber;
            TextT_T7_1();

        }

        if (_readNumber == "T-T7-2")
        {
            readNumber = _readNumber;
            TextT_T7_2();

        }

        if (_readNumber == "T-T7-3")
        {
            readNumber = _readNumber;
            TextT_T7_3();

        }
        if (_readNumber == "T-T7-4")
        {
            readNumber = _readNumber;
            TextT_T7_4();

        }
        if (_readNumber == "T-T7-5")
        {
            readNumber = _readNumber;
            TextT_T7_5();

        }
        if (_readNumber == "T-T7-6")
        {
            readNumber = _readNumber;
            TextT_T7_6();
   
        }
        if (_readNumber == "T-T7-7")
        {
            readNumber = _readNumber;
            TextT_T7_7();

        }
        if (_readNumber == "T-T7-8")
        {
            readNumber = _readNumber;
            TextT_T7_8();
  
        }
        if (_readNumber == "T-T7-9")
        {
            readNumber = _readNumber;
            TextT_T7_9();

        }
        // No line is written for this key, so an empty line is typed: the advance button shows at
        // once and the next confirm closes the box.
        if (_readNumber == "T-T8-1")
        {
            readNumber = _readNumber;
            readInformation = "";
            typeCount = 0;
            isType = true;
        }
        // Both TZ keys are single lines that close on confirm.
        if (_readNumber == "T-TZ-1")
        {
            readNumber = _readNumber;
            TextT_TZ_1();
        }
        if (_readNumber == "T-TZ-2")
        {
            readNumber = _readNumber;
            TextT_TZ_2();
        }
        // Entry to the three-line T6 chain, whose last confirm launches targetObj[2] upward.
        if (_readNumber == "T-T6-1")
        {
            readNumber = _readNumber;
            TextT_T6_1();
    
        }
        if (_readNumber == "T-T6-2")
        {
            readNumber = _readNumber;
            TextT_T6_2();

        }
        if (_readNumber == "T-T6-3")
        {
            readNumber = _readNumber;
            TextT_T6_3();

        }
        // Entry to the four-line T4 chain.
        if (_readNumber == "T-T4-1")
        {
            readNumber = _readNumber;
            TextT_T4_1();
         
        }
        if (_readNumber == "T-T4-2")
        {
            readNumber = _readNumber;
            TextT_T4_2();

        }
        if (_readNumber == "T-T4-3")
        {
            readNumber = _readNumber;
            TextT_T4_3();

        }
        if (_readNumber == "T-T4-4")
        {
            readNumber = _readNumber;
            TextT_T4_4();

        }
        // No-image key: TextNoHaveImage runs after the setter, redirecting typing to textGroup[1]
        // and clearing it, so the setter's clearing of textGroup[0] is left on the hidden Text.
        if (_readNumber == "T-TR-5") {
            readNumber = _readNumber;
            TextT_TR_5();
            TextNoHaveImage();
        }

        // T-TR-3 opens without a face, but its follow-up T-TR-3-2 restores the with-image layout
        // inside ReadButtonCheck.
        if (_readNumber == "T-TR-3") {
            readNumber = _readNumber;
            TextT_TR_3();
            TextNoHaveImage();
        
        }
        // Entered directly, T-TR-3-2 keeps the with-image layout applied at the top of this
        // method.
        if (_readNumber == "T-TR-3-2") {
            readNumber = _readNumber;
            TextT_TR_3_2();
         
        
        }
        if (_readNumber == "T-TR-2") {
            readNumber = _readNumber;
            TextT_TR_2();
            TextNoHaveImage();
            //不带头像界面
        }
        // Another no-image key; it closes after one confirm.
        if (_readNumber == "T-T-1")
        {
            readNumber = _readNumber;
            TextT_T_1();
            TextNoHaveImage();
        }
        // Entry to the T-T-2 chain, which runs T-T-2, T-T-3, T-T-3-1 and T-T-3-2; the last two
        // keys have no branch here and are reached only by confirms.
        if (_readNumber == "T-T-2")
        {
            readNumber = _readNumber;
            TextT_T_2();

        }
        if (_readNumber == "T-T-3")
        {
            readNumber = _readNumber;
            TextT_T_3();

        }
        if (_readNumber == "T-T-4")
        {
            readNumber = _readNumber;
            TextT_T_4();

        }
        if (_readNumber == "T-T-5")
        {
            readNumber = _readNumber;
            TextT_T_5();

        }
        if (_readNumber == "T-T-6")
        {
            readNumber = _readNumber;
            TextT_T_6();

        }
        if (_readNumber == "T-T-7")
        {
            readNumber = _readNumber;
            TextT_T_7();

        }
        if (_readNumber == "T-T-8")
        {
            readNumber = _readNumber;
            TextT_T_8();

        }
        if (_readNumber == "T-T-9")
        {
            readNumber = _readNumber;
            TextT_T_9();

        }
        if (_readNumber == "T-T-10")
        {
            readNumber = _readNumber;
            TextT_T_10();

        }
        if (_readNumber == "T-T-11")
        {
            readNumber = _readNumber;
            TextT_T_11();

        }
        if (_readNumber == "T-T-12")
        {
            readNumber = _readNumber;
            TextT_T_12();

        }
        if (_readNumber == "T-T-13")
        {
            readNumber = _readNumber;
            TextT_T_13();

        }
        if (_readNumber == "T-T-14")
        {
            readNumber = _readNumber;
            TextT_T_14();

        }
        if (_readNumber == "T-T-15")
        {
            readNumber = _readNumber;
            TextT_T_15();

        }
        if (_readNumber == "T-T-16")
        {
            readNumber = _readNumber;
            TextT_T_16();

        }
        // The 1-x keys start short chains: 1-1-1 and 1-3-1 add one more line each, 1-4-2 runs into
        // 1-4-3, and 1-1-3, 1-2-1, 1-2-2, 1-3-3, 1-4-1, 1-4-3 and 1-4-M5 close after one line.
        if (_readNumber == "1-1-1") {
            readNumber = _readNumber;
            Text1_1_1();
        }
        if (_readNumber == "1-1-3")
        {
            readNumber = _readNumber;
            Text1_1_3();

        }

        if (_readNumber == "1-2-1") {
            readNumber = _readNumber;
            Text1_2_1();

        }
        if (_readNumber == "1-2-2")
        {
            readNumber = _readNumber;
            Text1_2_2();

        }
        if (_readNumber == "1-3-1") {
            readNumber = _readNumber;
            Text1_3_1();

        }
        if (_readNumber == "1-3-3")
        {
            readNumber = _readNumber;
            Text1_3_3();

        }

        if (_readNumber == "1-4-1")
        {
            readNumber = _readNumber;
            Text1_4_1();

        }
        if (_readNumber == "1-4-2")
        {
            readNumber = _readNumber;
            Text1_4_2();

        }
        if (_readNumber == "1-4-3")
        {
            readNumber = _readNumber;
            Text1_4_3();
        }
        // Each of 1-4-M1 to 1-4-M4 starts the M chain at that line and runs on to M4; 1-4-M5 is a
        // separate single line.
        if (_readNumber == "1-4-M1") {
            readNumber = _readNumber;
            Text1_4_M1();
        }

        if (_readNumber == "1-4-M2")
        {
            readNumber = _readNumber;
            Text1_4_M2();
        }

        if (_readNumber == "1-4-M3")
        {
            readNumber = _readNumber;
            Text1_4_M3();
        }

        if (_readNumber == "1-4-M4")
        {
            readNumber = _readNumber;
            Text1_4_M4();
        }

        if (_readNumber == "1-4-M5")
        {
            readNumber = _readNumber;
            Text1_4_M5();
        }

        // Entry to the four-line T9 chain; each of its confirms re-applies the with-image layout,
        // and the last one activates targetObj[3].
        if (_readNumber == "T-T9-1")
        {
            readNumber = _readNumber;
            TextT_T9_1();

        }

        if (_readNumber == "T-T9-2")
        {
            readNumber = _readNumber;
            TextT_T9_2();

        }
        if (_readNumber == "T-T9-3")
        {
            readNumber = _readNumber;
            TextT_T9_3();

        }
        if (_readNumber == "T-T9-4")
        {
            readNumber = _readNumber;
            TextT_T9_4();

        }

        // Single line that closes on confirm.
        if (_readNumber == "T-T10-1")
        {
            readNumber = _readNumber;
            TextT_T10_1();

        }








    }



    /// <summary>
    /// Advances on confirm: finds the branch for the given key and either loads its successor,
    /// writing the successor key to readNumber before calling that line's setter, or ends the chain
    /// by clearing readNumber and, in most cases, isShow. Branches compare the parameter, so after
    /// one step writes a new readNumber the later branches still test the old key and no second
    /// step runs in the same call. A key with no branch does nothing and leaves readButton shown.
    /// </summary>
    public void ReadButtonCheck(string _readNumber)
    {
        // Single-line keys end the same way: readNumber is cleared, then isShow, and from the next
        // frame Update shrinks the box and hides readButton.
        if (_readNumber == "T-T1-1test")
        {
            readNumber = "";
            isShow = false;
        }
        // Each Text1-5 step re-applies the with-image layout before the next line, which clears
        // the Text once more before the setter clears it again.
        if (_readNumber == "Text1-5-1A") {
            readNumber = "Text1-5-2A";
            TextHaveImage();
            Text1_5_2A();
        
        }
        if (_readNumber == "Text1-5-2A")
        {
            readNumber = "Text1-5-3A";
            TextHaveImage();
            Text1_5_3A();
        }
        if (_readNumber == "Text1-5-3A")
        {
            readNumber = "Text1-5-4A";
            TextHaveImage();
            Text1_5_4A();
        }
        // Text1-5 chain end: closes after the fourth line.
        if (_readNumber == "Text1-5-4A")
        {
            readNumber = "";
            isShow = false;
        }



        if (_readNumber == "T-TR-F")
        {
            readNumber = "";
            isShow = false;
        }


        if (_readNumber == "T-TR-FX")
        {
            readNumber = "";
            isShow = false;
        }












        if (_readNumber == "T-T10-1") {
            readNumber = "";
            isShow = false;
        
        }



        // T9 steps also re-apply the with-image layout; most other chains below do not, so they
        // keep whatever layout their entry key set.
        if (_readNumber == "T-T9-1")
        {
            readNumber = "T-T9-2";
            TextHaveImage();
            TextT_T9_2();

        }

        if (_readNumber == "T-T9-2")
        {
            readNumber = "T-T9-3";
            TextHaveImage();
            TextT_T9_3();

        }
        if (_readNumber == "T-T9-3")
        {
            readNumber = "T-T9-4";
            TextHaveImage();
            TextT_T9_4();

        }
        // T9 chain end: turns targetObj[3] on, then closes.
        if (_readNumber == "T-T9-4")
        {
            readNumber = "";
            targetObj[3].active = true;
            isShow = false;
        }





        if (_readNumber == "T-TR-5") {
            readNumber = "";
            isShow = false;
        }
        // Moves from the no-image T-TR-3 line to the with-image layout for T-TR-3-2; TextHaveImage
        // runs before the setter so this line types into textGroup[0].
        if (_readNumber == "T-TR-3") {
            readNumber = "T-TR-3-2";
            TextHaveImage();
            TextT_TR_3_2();
        }
        if (_readNumber == "T-TR-3-2")
        {
            readNumber = "";
            isShow = false;
        }
        if (_readNumber =="T-T8-1") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber == "T-TZ-1")
        {
            readNumber = "";
            isShow = false;
        }
        if (_readNumber == "T-TZ-2")
        {
            readNumber = "";
            isShow = false;
        }
        // T7 chain: nine lines, one per confirm; the only side effect is inside the T-T7-7 setter.
        if (_readNumber == "T-T7-1")
        {
            readNumber = "T-T7-2";           
            TextT_T7_2();

        }

        if (_readNumber == "T-T7-2")
        {
            readNumber = "T-T7-3";
            TextT_T7_3();

        }

        if (_readNumber == "T-T7-3")
        {
            readNumber = "T-T7-4";
            TextT_T7_4();

        }

        if (_readNumber == "T-T7-4") {
            readNumber = "T-T7-5";
            TextT_T7_5();
        }

        if (_readNumber == "T-T7-5") {
            readNumber = "T-T7-6";
            TextT_T7_6();

        }

        if (_readNumber == "T-T7-6") {
            readNumber = "T-T7-7";
            TextT_T7_7();
        }

        if (_readNumber == "T-T7-7") {
            readNumber = "T-T7-8";
            TextT_T7_8();
        }

        if (_readNumber == "T-T7-8")
        {
            readNumber = "T-T7-9";
            TextT_T7_9();
        }

        if (_readNumber == "T-T7-9") {
            readNumber = "";
            isShow = false;
        }










        // Hides targetObj[6] as the second TF2 line starts; the TF1 chain end turns the same slot
        // back on.
        if (_readNumber == "T-TF2-1")
        {
            readNumber = "T-TF2-2";
            TextT_TF2_2();
            targetObj[6].active = false;
        }
        if (_readNumber == "T-TF2-2")
        {
            readNumber = "T-TF2-3";
            TextT_TF2_3();
        }
        if (_readNumber == "T-TF2-3")
        {
            readNumber = "T-TF2-4";
            TextT_TF2_4();
        }
        if (_readNumber == "T-TF2-4") {
            readNumber = "T-TF2-5";
            TextT_TF2_5();
        }
        if (_readNumber == "T-TF2-5")
        {
            readNumber = "T-TF2-6";
            TextT_TF2_6();
        }
        if (_readNumber == "T-TF2-6")
        {
            readNumber = "T-TF2-7";
            TextT_TF2_7();
        }
        if (_readNumber == "T-TF2-7")
        {
            readNumber = "T-TF2-8";
            TextT_TF2_8();
        }
        if (_readNumber == "T-TF2-8")
        {
            readNumber = "T-TF2-9";
            TextT_TF2_9();
        }
        // TF2 end: activates targetObj[4] and closes.
        if (_readNumber == "T-TF2-9")
        {
            targetObj[4].active = true;
            readNumber = "";
            isShow = false;
        }




        // TF1 chain: each confirm moves one line on, from T-TF1-1 to T-TF1-19, with no side
        // effects until the end.
        if (_readNumber == "T-TF1-1")
        {
            readNumber = "T-TF1-2";
            TextT_TF1_2();
        }
        if (_readNumber == "T-TF1-2")
        {
            readNumber = "T-TF1-3";
            TextT_TF1_3();
        }
        if (_readNumber == "T-TF1-3")
        {
            readNumber = "T-TF1-4";
            TextT_TF1_4();
        }
        if (_readNumber == "T-TF1-4")
        {
            readNumber = "T-TF1-5";
            TextT_TF1_5();
        }
        if (_readNumber == "T-TF1-5")
        {
            readNumber = "T-TF1-6";
            TextT_TF1_6();
        }
        if (_readNumber == "T-TF1-6")
        {
            readNumber = "T-TF1-7";
            TextT_TF1_7();
        }
        if (_readNumber == "T-TF1-7")
        {
            readNumber = "T-TF1-8";
            TextT_TF1_8();
        }
        if (_readNumber == "T-TF1-8")
        {
            readNumber = "T-TF1-9";
            TextT_TF1_9();
        }
        if (_readNumber == "T-TF1-9")
        {
            readNumber = "T-TF1-10";
            TextT_TF1_10();
        }
        if (_readNumber == "T-TF1-10")
        {
            readNumber = "T-TF1-11";
            TextT_TF1_11();
        }
        if (_readNumber == "T-TF1-11")
        {
            readNumber = "T-TF1-12";
            TextT_TF1_12();
        }
        if (_readNumber == "T-TF1-12")
        {
            readNumber = "T-TF1-13";
            TextT_TF1_13();
        }
        if (_readNumber == "T-TF1-13")
        {
            readNumber = "T-TF1-14";
            TextT_TF1_14();
        }
        if (_readNumber == "T-TF1-14")
        {
            readNumber = "T-TF1-15";
            TextT_TF1_15();
        }
        if (_readNumber == "T-TF1-15")
        {
            readNumber = "T-TF1-16";
            TextT_TF1_16();
        }
        if (_readNumber == "T-TF1-16")
        {
            readNumber = "T-TF1-17";
            TextT_TF1_17();
        }
        if (_readNumber == "T-TF1-17")
        {
            readNumber = "T-TF1-18";
            TextT_TF1_18();
        }
        if (_readNumber == "T-TF1-18")
        {
            readNumber = "T-TF1-19";
            TextT_TF1_19();
        }
        // TF1 end: closes and reactivates targetObj[6].
        if (_readNumber == "T-TF1-19") {
            readNumber = "";
            isShow = false;
            targetObj[6].active = true;
        }





        // T6 chain of three lines.
        if (_readNumber == "T-T6-1")
        {
            readNumber = "T-T6-2";
            TextT_T6_2();
        }
        if (_readNumber == "T-T6-2")
        {
            readNumber = "T-T6-3";
            TextT_T6_3();
        }
        // T6 end: the launch and the close happen in the same call.
        if (_readNumber == "T-T6-3")
        {
            readNumber = "";
            // Sets targetObj[2]'s velocity to 10 units per second straight up, dropping any
            // sideways motion, and clears its Nell_Script ground flag; the object needs both a
            // Rigidbody2D and a Nell_Script, or GetComponent returns null and the call throws
            // before isShow is cleared.
            targetObj[2].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
            targetObj[2].GetComponent<Nell_Script>().isOnGround = false;
            isShow = false;
        }

        if (_readNumber == "T-T5-1")
        {
            readNumber = "T-T5-2";
            TextT_T5_2();
        }
        if (_readNumber == "T-T5-2")
        {
            readNumber = "";
            isShow = false;
        }
        // The T4 and T3 chains each run four lines and close with no side effects.
        if (_readNumber == "T-T4-1")
        {
            readNumber = "T-T4-2";
            TextT_T4_2();
        }
        if (_readNumber == "T-T4-2") {
            readNumber = "T-T4-3";
            TextT_T4_3();
        }
        if (_readNumber == "T-T4-3")
        {
            readNumber = "T-T4-4";
            TextT_T4_4();
        }
        if (_readNumber == "T-T4-4") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber == "T-T3-1")
        {
            readNumber = "T-T3-2";
            TextT_T3_2();
        }
        if (_readNumber == "T-T3-2") {
            readNumber = "T-T3-3";
            TextT_T3_3();

        }

        if (_readNumber == "T-T3-3") {
            readNumber = "T-T3-4";
            TextT_T3_4();
        }

        if (_readNumber == "T-T3-4")
        {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber == "T-TR-2")
        {
            readNumber = "";
            isShow = false;
        }

        // T2 chain: two lines, then close.
        if (_readNumber=="T-T2-1") {
            readNumber = "T-T2-2";
            TextT_T2_2();
        
        
        }
        if (_readNumber =="T-T2-2") {
            readNumber = "";
            isShow = false;
        }


        // S2 chain: its setters turn off isFastRead, and none of its steps changes the layout.
        if (_readNumber=="T-S2-1") {
            readNumber = "T-S2-2";
            TextT_S2_2();        
        }
        // The second S2 confirm starts the scene changes and then loads the third line, all in one
        // call.
        if (_readNumber =="T-S2-2") {
            // targetObj[0] needs a CameraFollow component, otherwise GetComponent returns null and
            // the call throws before any of the later changes run.
            targetObj[0].GetComponent<CameraFollow>().enabled = false;
            // DOTween moves targetObj[0] to world y -1.3 over 4 seconds; the tween keeps running
            // after this call returns.
            targetObj[0].transform.DOMoveY(-1.3f, 4);
            // CameraSizeSetScript is looked up on this object itself, not on a targetObj slot.
            GetComponent<CameraSizeSetScript>().isReduceCameraSize = true;
            // Moves targetObj[1]'s world position y to -316 over the same 4 seconds as the camera
            // tween.
            targetObj[1].transform.DOMoveY(-316, 4);
            targetObj[1].GetComponent<ObjectShakeScript>().isShake = true;
            targetObj[2].GetComponent<BGMVolumeCtrlScript>().isBGMFadeOut = true;
            // Slot 3 is hidden and slot 4 shown in the same step.
            targetObj[3].active = false;
            targetObj[4].active = true;
            readNumber = "T-S2-3";
            TextT_S2_3();
        
        
        }
        if (_readNumber =="T-S2-3") {
            readNumber = "T-S2-4";
            TextT_S2_4();
        }



        // The remaining S2 steps move one line per confirm with no scene changes until the end.
        if (_readNumber == "T-S2-4")
        {
            readNumber = "T-S2-4-1";
            TextT_S2_4_1();
        }
        if (_readNumber == "T-S2-4-1")
        {
            readNumber = "T-S2-4-2";
            TextT_S2_4_2();
        }
        if (_readNumber == "T-S2-4-2")
        {
            readNumber = "T-S2-4-3";
            TextT_S2_4_3();
        }
        // S2 end clears readNumber but leaves isShow true and readButton shown, so the box stays
        // open and further confirms pass an empty key that matches nothing. It sets isTalkOver on
        // targetObj[4]'s AngryNellScene_TScript and shows targetObj[5].
        if (_readNumber == "T-S2-4-3") {
            readNumber = "";
            targetObj[4].GetComponent<AngryNellScene_TScript>().isTalkOver = true;
            targetObj[5].active = true;
        }

        // S1 chain: four lines from T-S1-1 through T-S1-1-3, then close.
        if (_readNumber =="T-S1-1") {
            readNumber = "T-S1-1-1";
            TextT_S1_1_1();
        }
        if (_readNumber == "T-S1-1-1")
        {
            readNumber = "T-S1-1-2";
            TextT_S1_1_2();
        }
        if (_readNumber == "T-S1-1-2")
        {
            readNumber = "T-S1-1-3";
            TextT_S1_1_3();
        }

        if (_readNumber =="T-S1-1-3") {
            readNumber = "";
            isShow = false;
        }
        if (_readNumber =="T-S1-2") {
            readNumber = "";
            isShow = false;
        }
        // T-S chain: six lines, then close.
        if (_readNumber=="T-S-1") {
            readNumber = "T-S-2";
            TextT_S_2();

        }
        if (_readNumber =="T-S-2") {

            readNumber = "T-S-3";
            TextT_S_3();
        }
        if (_readNumber == "T-S-3")
        {
            readNumber = "T-S-4";
            TextT_S_4();
        }

        if (_readNumber == "T-S-4") {
            readNumber = "T-S-5";
            TextT_S_5();
        }
        if (_readNumber == "T-S-5") {
            readNumber = "T-S-6";
            TextT_S_6();
        }
        if (_readNumber == "T-S-6") {
            readNumber = "";
            isShow = false;
        }


        // T-1-1, T-T-1, T-T-4 and the other single-line keys here close on their first confirm.
        if (_readNumber =="T-1-1") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber == "T-T-1") {
            readNumber = "";
            isShow = false;
        }
        // T-T-2 leads into T-T-3, T-T-3-1 and T-T-3-2.
        if (_readNumber == "T-T-2") {
            readNumber = "T-T-3";
            TextT_T_3();
        }


        if (_readNumber == "T-T-3")
        {
            readNumber = "T-T-3-1";
            TextT_T_3_1();
        }

        if (_readNumber == "T-T-3-1")
        {
            readNumber = "T-T-3-2";
            TextT_T_3_2();

        }
        // End of the T-T-2 chain: closes, plays the AudioSource on targetObj[0], and shows
        // targetObj[5].
        if (_readNumber == "T-T-3-2")
        {
            readNumber = "";
            isShow = false;
            targetObj[0].GetComponent<AudioSource>().Play();
            targetObj[5].active = true;
        }
        if (_readNumber == "T-T-4")
        {
            readNumber = "";
            isShow = false;
        }
        // T-T-5, T-T-8, T-T-11 and T-T-15 each start chains of three, three, four and two lines
        // that close with no side effects.
        if (_readNumber == "T-T-5") {
            readNumber = "T-T-6";
            TextT_T_6();
        }

        if (_readNumber == "T-T-6")
        {
            readNumber = "T-T-7";
            TextT_T_7();
        }

        if (_readNumber =="T-T-7") {         
            readNumber = "";
            isShow = false;
        }

        if (_readNumber=="T-T-8") {
            readNumber = "T-T-9";
            TextT_T_9();
        }
        if (_readNumber =="T-T-9") {
            readNumber = "T-T-10";
            TextT_T_10();
        }
        if (_readNumber =="T-T-10") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber=="T-T-11") {
            readNumber = "T-T-12";
            TextT_T_12();
        }

        if (_readNumber =="T-T-12") {
            readNumber = "T-T-13";
            TextT_T_13();
        }
        if (_readNumber =="T-T-13") {
            readNumber = "T-T-14";
            TextT_T_14();
        }
        if (_readNumber == "T-T-14") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber == "T-T-15") {
            readNumber = "T-T-16";
            TextT_T_16();
        }

        if (_readNumber=="T-T-16") {
            readNumber = "";
            isShow = false;
        }




        if (_readNumber == "1-1-1") {
            readNumber = "1-1-2";
            Text1_1_2();

        }
        if (_readNumber=="1-1-2") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber=="1-1-3") {
            readNumber = "";
            isShow = false;
        }


        // The 1-2 keys are separate single lines.
        if (_readNumber == "1-2-1") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber == "1-2-2")
        {
            readNumber = "";
            isShow = false;
        }




        if (_readNumber=="1-3-1") {
            readNumber = "1-3-2";
            Text1_3_2();

        }

        if (_readNumber=="1-3-2") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber=="1-3-3") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber =="1-4-1") {
            readNumber = "";
            isShow = false;
        }
        if (_readNumber =="1-4-2") {
            readNumber = "1-4-3";
            Text1_4_3();
        }
        if (_readNumber =="1-4-3") {
            readNumber = "";
            isShow = false;
        }


        // M chain: M1 to M4, then close; M5 is a separate single line.
        if (_readNumber=="1-4-M1") {
            readNumber = "1-4-M2";
            Text1_4_M2();
        }

        if (_readNumber=="1-4-M2") {
            readNumber = "1-4-M3";
            Text1_4_M3();
        }

        if (_readNumber=="1-4-M3") {
            readNumber = "1-4-M4";
            Text1_4_M4();
        }

        if (_readNumber=="1-4-M4") {
            readNumber = "";
            isShow = false;
        }

        if (_readNumber=="1-4-M5") {
            readNumber = "";
            isShow = false;
        }



    }


    /// <summary>
    /// Hides every face slot, then the overlay slots. The face loop is unguarded, so each nellImage
    /// slot must be assigned or the calling setter throws after readInformation is written and
    /// before typing starts.
    /// </summary>
    void CancelImage()
    {

        for (int i = 0; i < nellImage.Length; i++)
        {
            nellImage[i].active = false;
        }


        // Any exception from the overlay loop is swallowed; the loop stops at the failing slot, so
        // overlay slots after it keep their state, for example an unassigned slot 3 would leave
        // slots 4 to 6 as they were.
        try {

            CancelBangImage();
        
        }
        catch { 
        
        }

    
    }
    /// <summary>
    /// Turns off each overlay slot in order; only CancelImage calls it, inside its try block.
    /// </summary>
    void CancelBangImage() {
        for (int i = 0; i < bangImage.Length; i++)
        {
            bangImage[i].active = false;
        }

    }








    /// <summary>
    /// Fills the line for T-T1-1test and starts typing it; every line setter below follows the same
    /// steps with its own text and face slot. The language is read from PlayerPrefs on each call,
    /// so a language change takes effect from the next line.
    /// </summary>
    void T_T1_1test() {

        // PlayerPrefs.GetInt returns 0 when the key is absent, so an unset language uses the first
        // text. Values other than 0, 1 and 2 match no branch and leave readInformation holding the
        // previous line, which is then typed again.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "(painting something very seriously..)";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "（非常认真的在画着什么东西..）";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "(彼女はとてもまじめに何かを描いています..)";

        }

        // Hides every face and overlay before slot 14 is shown, so only one face slot from this
        // array remains on.
        CancelImage();
        nellImage[14].active = true;      

        // The Text must be cleared because Update appends to it; typeCount restarts at 0,
        // readButton is hidden so a confirm cannot advance before the line has typed, and isType
        // is set last so typing resumes on the next frame.
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// First Text1-5 line: face 14 with overlay slot 2; three confirms walk through 2A, 3A and 4A
    /// before closing.
    /// </summary>
    void Text1_5_1A() {

        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Finally found you, is you secretly used my invention super weapon!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "终于找到你了，就是你偷偷动用了我发明的超级武器吧！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "最後に、あなたは密かに私の発明のスーパー武器を使用して、あなたを見つけた!";

        }



        CancelImage();
        nellImage[14].active = true;
        bangImage[2].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// Second Text1-5 line, face 2 with overlay slot 6.
    /// </summary>
    void Text1_5_2A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Those things are clearly on the side of the road ah, and left behind the finish line, no matter how it looks like a customs reward!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那些东西明明就放在路边啊，而且丢在终点线后面，无论怎么看都像是通关奖励吧！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これらのことは、明らかに道端に置き、フィニッシュラインの後ろに残され、それは通関の報酬のように見えます!";

        }
        CancelImage();
        nellImage[2].active = true;
        bangImage[6].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third Text1-5 line, face 14 with overlay slot 5.
    /// </summary>
    void Text1_5_3A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "nonsense! In that case, you have to pay for it!I'll take care of you myself.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "胡说！既然这样那你就要为此付出代价！我要亲自收拾你。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ばかを言えこのようにするならば、あなたはこのために代価を払わなければなりません。あなたを自分で片付けます。";

        }
        CancelImage();
        nellImage[14].active = true;
        bangImage[5].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Last Text1-5 line, face 9 with overlay slot 6; its confirm closes the box.
    /// </summary>
    void Text1_5_4A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "It has nothing to do with me!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这关我什么事啊！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは私と関係がありますか？";
        }
        CancelImage();
        nellImage[9].active = true;
        bangImage[6].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void TextT_1B_1_2() {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Your invention!?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你的杰作！？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなたの傑作!?";

        }
        CancelImage();
        nellImage[27].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Line for key T-1B-1_1, face 27; the Japanese text holds a newline, so only that language
    /// types it across two rows.
    /// </summary>
    void TextT_1B_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I've been waiting for you for a long time.You're the one who tampered with my masterpiece!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我等你很久了。就是你擅自动了我的杰作吧！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなたを待っていました。\nおまえが勝手に俺の作品を動かしたんだろ。";

        }
        CancelImage();
        nellImage[27].active = true;     

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Line for T-TR-F, face 27; the newline in each text is typed as one character like any other
    /// and starts a second row.
    /// </summary>
    void TextT_TR_F() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I sure enough, still can't just put it all down...\nGo, Nell, I'm all right, don't worry about me.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我果然，还是无法就这么放下这一切……\n走吧，诺尔，我没事的，不用担心我。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "案の定、私はまだこのすべてを置くことはできません...\n行くぞ，ノエル，大丈夫だ，心配するな";

        }


        CancelImage();
        nellImage[27].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }





    /// <summary>
    /// Line for T-TR-FX, face 27; closes on confirm.
    /// </summary>
    void TextT_TR_FX()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "............ (It seems like a little distracted)";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "…………（好像有些心神不宁）";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "............ (少し動揺しているかのように)";

        }
        CancelImage();
        nellImage[27].active = true;     

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// Ninth and last TF2 line, face 27; the confirm after it activates targetObj[4] and closes.
    /// </summary>
    void TextT_TF2_9() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Okay, don't worry about me.\nGo with peace of mind.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好啦，不用担心我。\n安心的去吧。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "さて、私のことは心配しないでください。\n安心して行きましょう。";

        }


        CancelImage();
        nellImage[27].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Eighth TF2 line, face 3.
    /// </summary>
    void TextT_TF2_8() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "You are such a gentle man.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你真是个温柔的人呢。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなたは本当に優しい人です。";

        }
        CancelImage();
        nellImage[3].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Seventh TF2 line, face 4.
    /// </summary>
    void TextT_TF2_7() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Thank you,Shinow.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谢谢你了，雪辉。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ありがとう、雪輝";

        }
        CancelImage();
        nellImage[4].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Sixth TF2 line, face 26.
    /// </summary>
    void TextT_TF2_6() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "If you resign, I'll pass it on to someone else.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你辞职的事，我会帮你转告给其他人的。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなたが辞めたら、他の人に伝えます。";

        }
        CancelImage();
        nellImage[26].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fifth TF2 line, face 25.
    /// </summary>
    void TextT_TF2_5() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "No, nothing, you go.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没，没什么，你走吧。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "いいえ、何も、あなたは行く。";

        }
        CancelImage();
        nellImage[25].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourth TF2 line, face 25; its texts match the third line's and only the face slot differs.
    /// </summary>
    void TextT_TF2_4() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I......";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は...";

        }
        CancelImage();
        nellImage[25].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third TF2 line, face 27.
    /// </summary>
    void TextT_TF2_3() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I......";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は...";

        }
        CancelImage();
        nellImage[27].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second TF2 line, face 13; besides the usual reset it writes to targetObj[2], so that slot
    /// needs a Nell_Script whenever this line runs.
    /// </summary>
    void TextT_TF2_2() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What's wrong?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？怎么了！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "えっ? どうしたの?";

        }
        CancelImage();
        nellImage[13].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
        // Sets targetObj[2]'s scale to 1 on all three axes, replacing whatever scale it had, then
        // sets a public flag on its Nell_Script.
        targetObj[2].transform.localScale = new Vector3(1,1,1);
        targetObj[2].GetComponent<Nell_Script>().isLeftButtonPush = true;
    }
    /// <summary>
    /// First TF2 line, face 27.
    /// </summary>
    void TextT_TF2_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等等！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ちょっと待って!";

        }


        CancelImage();
        nellImage[27].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Last TF1 line, face 23; the following confirm closes the box and reactivates targetObj[6].
    /// </summary>
    void TextT_TF1_19() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Goodbye, Nell, please take care.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "再见，诺尔，请保重。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "さようなら,ノエル,気をつけ";

        }

        CancelImage();
        nellImage[23].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Eighteenth TF1 line, face 4.
    /// </summary>
    void TextT_TF1_18() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well...... Take care...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯……再见啦！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん... さようなら！";

        }
        CancelImage();
        nellImage[4].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Seventeenth TF1 line, face 3.
    /// </summary>
    void TextT_TF1_17() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well! There will always be times to see each other again.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯！以后总会有再见面的时候的。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "はい！\n後でまた会う時間がある。";

        }
        CancelImage();
        nellImage[3].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Sixteenth TF1 line, face 25.
    /// </summary>
    void TextT_TF1_16() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Take care...\nI think I can still contact you later, right?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那么……再见了。\n我想以后还是可以再联系的，对吧？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それで... さようなら\n私は右、後で再び連絡を取ると思います ? ";

        }
        CancelImage();
        nellImage[25].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fifteenth TF1 line, face 0; the text is two ellipsis characters in every language, so
    /// language 0 types it in one frame and the others in two.
    /// </summary>
    void TextT_TF1_15() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "……";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……";

        }
        CancelImage();
        nellImage[0].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourteenth TF1 line, face 25.
    /// </summary>
    void TextT_TF1_14() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I wish I had the courage to give up everything you have...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我真希望，能拥有你这样放弃现有一切的勇气……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は、あなたがこのように既存のすべてを放棄する勇気を持っている場合はいいのに...";

        }
        CancelImage();
        nellImage[25].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Thirteenth TF1 line, face 25.
    /// </summary>
    void TextT_TF1_13() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "No, you're right...\nEven if I'm a wolf, I'm treated the same way in their eyes.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不，你说得对……\n就算我也是狼，但在他们眼中同样也是一样被那么对待的吧。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "いいえ、あなたは正しい...\n私はオオカミですが、彼らの目にも同じように扱われます。";

        }
        CancelImage();
        nellImage[25].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Twelfth TF1 line, face 0.
    /// </summary>
    void TextT_TF1_12() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm sorry, I didn't mean to map you.\nI'm just comparing it.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "抱歉,我没想映射你。\n我只是打个比方.";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "申し訳ないが、君をマッピングすつもなかった。\n私はただ例える。";

        }
        CancelImage();
        nellImage[0].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Eleventh TF1 line, face 26, with the same two-character text as the fifteenth.
    /// </summary>
    void TextT_TF1_11() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "……";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……";

        }
        CancelImage();
        nellImage[26].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Tenth TF1 line, face 0.
    /// </summary>
    void TextT_TF1_10() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And no matter what I choose,\ncan't change the outcome.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而无论我怎么选,\n都无法改变这个结果。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、私が選ぶ方法に関係なく、\n結果を変更することはできません。";

        }
        CancelImage();
        nellImage[0].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Ninth TF1 line, face 14; each language splits it into two rows with a newline.
    /// </summary>
    void TextT_TF1_9() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "As long as I'm still here, waiting for me endless overtime and toil...\nEven resigning and jumping ship can't change the fate of one lamb jumping into another wolf's mouth.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "只要我还这里，等待我的就无尽的加班与操劳……\n就算辞职跳槽，也无法改变一只羔羊跳进另一只狼嘴中的命运。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私がここにいる限り、私を待っている無限の残業と労働...\n辞任しても、ある子羊が別のオオカミの口に飛び込む運命は変わらない。";

        }
        CancelImage();
        nellImage[14].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Eighth TF1 line, face 24.
    /// </summary>
    void TextT_TF1_8() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Why...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "为什么...";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "なぜだ...";

        }
        CancelImage();
        nellImage[24].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Seventh TF1 line, face 0.
    /// </summary>
    void TextT_TF1_7() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So...... I'm not going to look for another job, I want to leave this place.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以……我不打算再去求职了，我想要离开这个地方。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それで... 私はもう仕事を探すつもりはない、私はこの場所を残したい。";

        }
        CancelImage();
        nellImage[0].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Sixth TF1 line, face 25.
    /// </summary>
    void TextT_TF1_6() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "After all, other companies...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "毕竟别的公司...";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "結局のところ、他の会社...";

        }
        CancelImage();
        nellImage[25].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fifth TF1 line, face 25; every text holds two newlines, so it types across three rows.
    /// </summary>
    void TextT_TF1_5() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But did you really think about it? \nIt's not easy to get into our big multinational company.\nAnd even if you get to another company, it's not necessarily better than here.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是你真的考虑清楚了吗？\n要进入咱们这家跨国大公司工作可不容易啊。\n而且就算到了其它公司也不一定会比这里好啊。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、あなたは本当にそれについて明確に考えましたか? \n多国籍企業で働くのは容易ではない。\nそして、他の会社に行っても、必ずしもここよりはましだ。";

        }
        CancelImage();
        nellImage[25].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourth TF1 line, face 26.
    /// </summary>
    void TextT_TF1_4() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah... what's going on? Well, so is it. \nNo one wants to get angry under that guy every day...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊……这样的嘛，也是。\n谁也不愿意在那个家伙底下天天受气……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ... そうですね。 \n誰もあの男の下で毎日怒るのを嫌がる...";

        }
        CancelImage();
        nellImage[26].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third TF1 line, face 24.
    /// </summary>
    void TextT_TF1_3() {

        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "えっ?";

        }
        CancelImage();
        nellImage[24].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second TF1 line, face 0.
    /// </summary>
    void TextT_TF1_2() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Yes, so I decided to quit.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是啊，所以我决定辞职不干了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "はい、だから私は辞職することに決めました。";

        }
        CancelImage();
        nellImage[0].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First TF1 line, face 23, reached from key T-TF1-1.
    /// </summary>
    void TextT_TF1_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Thanks for your work, Nell.\nIt seems that the supervisor is really a man who doesn't know anything about Master Broad, \nso that you can be so atmospheric.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "辛苦你啦，诺尔。\n看来那个主管真的是个什么都不懂阔少爷呢，让你生这么大气。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "お疲れ様、ノエル。\nあの上司はほんとうに何も知らない少年らしい。 ";

        }
        CancelImage();
        nellImage[23].active = true;      


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }







    /// <summary>
    /// Single line for T-T10-1, face 11; closes on confirm.
    /// </summary>
    void TextT_T10_1() {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I knew it would be like this.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我就知道会这样。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は、それが起きると知っていた。 ";

        }
        CancelImage();
        nellImage[11].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Last T9 line, face 1, six dots in every language; its confirm activates targetObj[3] and
    /// closes.
    /// </summary>
    void TextT_T9_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "......";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "......";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "......";

        }
        CancelImage();
        nellImage[1].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Third T9 line, face 2.
    /// </summary>
    void TextT_T9_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Or seduce it down or something.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "或者把它勾引下来什么的。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "または何かにそれを誘惑する。";

        }
        CancelImage();
        nellImage[2].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second T9 line, face 10.
    /// </summary>
    void TextT_T9_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ha - Just squat under the cupboard and hide when I pass below.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈——我从下面过的时候蹲在柜子下面躲掉就行了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ハ - 私は下から行ったとき、私はキャビネットの下にうずくまって、それを避け始めた。";

        }
        CancelImage();
        nellImage[10].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First T9 line, face 0.
    /// </summary>
    void TextT_T9_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "According to Murphy's Law, \nthe rickety chandelier would fall and hit me as I passed below...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "根据墨菲定律，\n那个摇摇晃晃的吊灯一定会在我从下面经过的时候掉下来砸我……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "マーフィーの法則によると、\nその不安定なシャンデリアは、私が下から通り過ぎるとき、私を粉砕するために落ちるに違いです...";

        }
        CancelImage();
        nellImage[0].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Fourth and last T3 line, face 4; only the English text holds a newline, so only it types
    /// across two rows.
    /// </summary>
    void TextT_T3_4() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...... The fox seems to be a dog, too.\nUh......... Nothing";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……狐狸好像也是犬科，那没事了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... キツネも犬の病気のように見え、それは大丈夫です。";

        }
        CancelImage();
        nellImage[4].active = true; 
        

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third T3 line, face 0.
    /// </summary>
    void TextT_T3_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "All right, take a detour! I'm a dog!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好，绕路的话！我就是狗！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "よし 迂回するんだ! 俺は犬だ!";

        }
        CancelImage();
        nellImage[0].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second T3 line, face 16.
    /// </summary>
    void TextT_T3_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Looks like an obstacle in an action adventure game...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "看起来像是什么动作冒险游戏里的障碍一样……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "アクションアドベンチャーゲームの障害物のように見えます...";

        }
        CancelImage();
        nellImage[16].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First T3 line, face 16.
    /// </summary>
    void TextT_T3_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What the heck!\nIs this a strange stacking game?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "什么鬼！\n这是在搞什么奇怪的叠叠乐比赛吗？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "なに!\nこれは奇妙なスタックゲームですか?";

        }
        CancelImage();
        nellImage[16].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// Single line for T-TZ-2, face 22, with the same text in all three languages.
    /// </summary>
    void TextT_TZ_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "ZZZZZZZZZzzzzzzzzzz..........";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "ZZZZZZZZZzzzzzzzzzz..........";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ZZZZZZZZZzzzzzzzzzz..........";

        }
        CancelImage();
        nellImage[22].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Single line for T-TZ-1, face 22. The trailing spaces are typed like letters, so the advance
    /// button appears only after all of them have been revealed, one frame per space, or per two
    /// spaces for language 0.
    /// </summary>
    void TextT_TZ_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Let me sleep....                                  ";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "让我睡啦…。                                      ";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "寝かせてくれ....                                  ";

        }
        CancelImage();
        nellImage[22].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Last T7 line, face 14.
    /// </summary>
    void TextT_T7_9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah, nothing..";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "唉，算了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ... 忘れろ..";

        }
        CancelImage();
        nellImage[14].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Eighth T7 line, face 14.
    /// </summary>
    void TextT_T7_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That one...... Between words, I'm going to say goodbye...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那个……说起来，我打算辞……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの... そういえば、私は辞職するつもりです...";

        }
        CancelImage();
        nellImage[14].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Seventh T7 line, face 22; it also writes a field on targetObj[1].
    /// </summary>
    void TextT_T7_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "ZZZZZZZZzzzzzzz.......";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "ZZZZZZZZzzzzzzz.......";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ZZZZZZZZzzzzzzz.......";

        }
        CancelImage();
        nellImage[22].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

        // Writes 3 to the part field of targetObj[1]'s TredreSceneTScript as this line starts; the
        // slot needs that component whenever the T7 chain reaches this line.
        targetObj[1].GetComponent<TredreSceneTScript>().part = 3;

    }
    /// <summary>
    /// Sixth T7 line, face 21.
    /// </summary>
    void TextT_T7_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...... Looks like you just slept to death.\nJust scared me to death.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "大概是吧……啊啊，本来这个时候熊是要冬眠的啊，让我再…睡会……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... 寝てるだけよ\nちょうど私を怖がらせた。";

        }
        CancelImage();
        nellImage[21].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fifth T7 line, face 14.
    /// </summary>
    void TextT_T7_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...... Looks like you just slept to death.\nJust scared me to death.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……看来你这只是睡死过去了啊，\n刚刚吓死我了都。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... 寝てるだけよ\nちょうど私を怖がらせた。";

        }
        CancelImage();
        nellImage[14].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourth T7 line, face 20.
    /// </summary>
    void TextT_T7_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Did you press that's my heart?\nGoo... Dinner is going to be squeezed out by you";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你按的那是我心脏嘛？？\n咕…晚饭都要被你挤出来了";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "俺の心臓を押したのか? \nくちばし... 夕食は、あなたによって押し出されます";

        }
        CancelImage();
        nellImage[20].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third T7 line, face 3.
    /// </summary>
    void TextT_T7_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "It's me!\nYou just fainted on the ground, shouting you half a day you should not, I will think for you to do outside the heart press.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是我！\n你刚刚昏死在地上了，喊你半天你不应，我就寻思给你做心外按压来着。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "俺だ!\nあなたはちょうど地面に気絶し、半日のためにあなたを叫ぶ、私はあなたに心の外のプレスを与える方法を考えます。";

        }
        CancelImage();
        nellImage[3].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second T7 line, face 19.
    /// </summary>
    void TextT_T7_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "My stomach! Who is it!?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我的肚子！是谁！？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "腹が! 誰だ!";

        }
        CancelImage();
        nellImage[19].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// First T7 line, face 19.
    /// </summary>
    void TextT_T7_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "GAh!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "噶啊啊！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ!";

        }
        CancelImage();
        nellImage[19].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First T6 line, face 0.
    /// </summary>
    void TextT_T6_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "He's still breathing..";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还有呼吸。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "彼はまだ呼吸している。";

        }
        CancelImage();
        nellImage[0].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second T6 line, face 4.
    /// </summary>
    void TextT_T6_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ted,\nAre you fine?.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "特雷德,\n你还好吗？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "トレイド\n大丈夫か ? ";

        }
        CancelImage();
        nellImage[4].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third and last T6 line, face 3; its confirm launches targetObj[2] before closing.
    /// </summary>
    void TextT_T6_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I made you an out-of-my-heart press, didn't I?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我给你做心外按压了哦？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "心の外を押したの?";

        }
        CancelImage();
        nellImage[3].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First T5 line, face 11.
    /// </summary>
    void TextT_T5_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "T, Tredre? \nWhy are you sleeping on the floor again? \nWhere's your company-specific sleeping bag?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "特，特雷德？\n你怎么又睡在地上？你的公司专用睡袋呢？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "トレッド? \nなぜまた地面で寝てるの? 会社の寝袋は?";

        }
        CancelImage();
        nellImage[11].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second and last T5 line, face 10.
    /// </summary>
    void TextT_T5_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hey?...\nAre you still alive?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "喂..\n你还活着吗？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "もしもし...\n生きてるの ? ";

        }
        CancelImage();
        nellImage[10].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First T4 line, face 7.
    /// </summary>
    void TextT_T4_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah, it looks like this is the champion of the stacking game.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊，看来这就是叠叠乐比赛的冠军了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ、それはスタックレースのチャンピオンだったように思えた。";

        }
        CancelImage();
        nellImage[7].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second T4 line, face 11.
    /// </summary>
    void TextT_T4_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...... It's time to put the company's property information on my feet.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……是时候把公司的财产资料踩在老娘的脚垫下了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... 会社の財産情報を私の足元に踏み入れる時が来た。";

        }
        CancelImage();
        nellImage[11].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third T4 line, face 15.
    /// </summary>
    void TextT_T4_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "You have to find something to step up to...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "首先要找个东西垫脚才能跳上去……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ジャンプする前に、最初に足がかりを見つける...";

        }
        CancelImage();
        nellImage[15].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourth and last T4 line, face 0.
    /// </summary>
    void TextT_T4_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Let me see, there's nothing around that can be moved around...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "让我看看，周围有没有什么可以移过来的东西……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "見せてみろ 動くものは何もない...";

        }
        CancelImage();
        nellImage[0].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Second and last T2 line, face 16.
    /// </summary>
    void TextT_T2_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Nothing's going to stop me! Look at me and skip you all at once!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没什么能够阻挡老娘！看我一下子就跳过你！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "何も私を止めることはできません! 私を見て、すぐにあなたをスキップ!";

        }
        CancelImage();
        nellImage[16].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First T2 line, face 0.
    /// </summary>
    void TextT_T2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Who put the cabinet in the aisle? Even the cupboards are blocking me!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是谁把柜子放在过道上啊！就连柜子都来阻挠我吗！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "通路に戸棚を置いたのは誰だ? キャビネットでさえ、私を妨害するために来た!";

        }
        CancelImage();
        nellImage[0].active = true;   
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First S1 line, face 0; the next three S1 lines also use face 0.
    /// </summary>
    void TextT_S1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah..\nDo this and hurry home and lie down...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呼……\n做完这些赶紧回家躺着吧……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あん……\n終わったら 家に帰って横になって...";

        }
        CancelImage();
        nellImage[0].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second S1 line.
    /// </summary>
    void TextT_S1_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "The table is full of takeaway and bubble noodle boxes\nI didn't notice at all that it had piled up so much.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "桌子上都是外卖和泡面的盒子\n完全没注意到已经堆积了这么多了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "テーブルの上にはテイクアウトとバブル麺の箱があります\nそんなに積み重なって気付かなかった.";

        }
        CancelImage();
        nellImage[0].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third S1 line.
    /// </summary>
    void TextT_S1_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ever since the task becoming more and more\nEven going downstairs to BARKCoffee to eat some junk fast food has become a luxury...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "自从任务越来越多之后\n就连去楼下的星BARK吃些垃圾快餐都成为了一种奢望……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "より多くのタスク以来\n階下のBARKcoffeeでジャンクファーストフードを食べることさえ贅沢です...";

        }
        CancelImage();
        nellImage[0].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourth and last S1 line.
    /// </summary>
    void TextT_S1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Alas, hurry up and change the code...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "唉，赶紧把这些代码改完吧……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ、すぐにこれらのコードを変更してください...";

        }
        CancelImage();
        nellImage[0].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Single line for T-S1-2, face 0.
    /// </summary>
    void TextT_S1_2()
    {

        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Come on, \nthe boss's silly son is in the group again";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "得嘞，\n那个老板的傻儿子又在群里“发任务”了";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "上司の愚かな息子は、\n再びグループで「タスク」を送信します";

        }
        CancelImage();
        nellImage[0].active = true;       


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Seventh and last S2 line, face 10; the confirm after it does not close the box but flags
    /// targetObj[4]'s script and shows targetObj[5].
    /// </summary>
    void TextT_S2_4_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Such a stoic life... I......";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这么憋屈的生活……我……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "こんな不屈の人生... 私は...";

        }
        CancelImage();
        nellImage[10].active = true;       
        // Each S2 setter turns off isFastRead as it loads, so Z and K cannot skip any S2 line.
        isFastRead = false;



        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Sixth S2 line, face 10.
    /// </summary>
    void TextT_S2_4_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "At the end of the day, it's all...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "到头来，这一切……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "やがて、それはすべて...";

        }
        CancelImage();
        nellImage[10].active = true;      
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fifth S2 line, face 10.
    /// </summary>
    void TextT_S2_4_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I work so hard, I work so hard to make money, I try so hard to make a better life.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我这么努力的工作，这么拼命的赚钱，这么竭尽全力想要过得更好。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は一生懸命働いたので、お金を稼ぐために必死に努力し、より良い生活を得るために最善を尽くしました。";

        }
        CancelImage();
        nellImage[10].active = true;      
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourth S2 line, face 10.
    /// </summary>
    void TextT_S2_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Am I going to be under him for this kind of sac in the future?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我今后要一直在他的底下受这种窝囊气吗?";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は将来、彼の下にこのくぼみに苦しむつでしょうか?";

        }
        CancelImage();
        nellImage[10].active = true;      
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third S2 line, face 15; loaded in the same call that starts the camera and music changes.
    /// </summary>
    void TextT_S2_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "If it wasn't for the fact that laozi is the boss of this company, \nhow could such an idiot be my boss!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "如果不是他老子是这家公司的老板，\n这种混蛋怎么可能当我的上司！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "もし彼がこの会社のボスでなかったら、\nこのバカはどうして私の上司だっただろう。";

        }


        CancelImage();
        nellImage[15].active = true;      
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second S2 line, face 0.
    /// </summary>
    void TextT_S2_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Darn...\nWho does he think he is?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这个混账二世……\n他以为他是谁啊？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "可恶...\n彼は誰だと思ってるの?";

        }
        CancelImage();
        nellImage[0].active = true;   
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First S2 line, face 11.
    /// </summary>
    void TextT_S2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What the...!?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "什……么!?";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "な……に!?";

        }
        CancelImage();
        nellImage[11].active = true;   
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    

    /// <summary>
    /// Sixth and last T-S line, face 10.
    /// </summary>
    void TextT_S_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...Can I live to retire?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……我能活到退休吗？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……定年まで生きることができますか?";

        }


        CancelImage();
        nellImage[10].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fifth T-S line, face 13.
    /// </summary>
    void TextT_S_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I...... I'm almost forgetting what my house looks like...\n...... Are these days going to keep me retired?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我……我都快忘了我家是什么样子的了……\n……这样的日子要持续要我退休吗？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は... 私の家がどんなものか忘れてしまった...\n...... このような日は、私が引退する必要がありますか?";

        }
        CancelImage();
        nellImage[13].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourth T-S line, face 0; six dots for language 0 and two ellipsis characters otherwise, so
    /// once the start delay is spent it types in three frames for language 0 and two for the
    /// others.
    /// </summary>
    void TextT_S_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "......";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……";

        }
        CancelImage();
        nellImage[0].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third T-S line, face 0.
    /// </summary>
    void TextT_S_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "There's one last bug to change, maybe I'll have a chance to go home and lie down for a few hours...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还有最后一点bug要改，说不定我还有机会能回家躺几个小时……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、最後のバグは、私は数時間のために家に帰る機会を持っている可能性があります...";

        }
        CancelImage();
        nellImage[0].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second T-S line, face 14.
    /// </summary>
    void TextT_S_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "If it wasn't for Party A's temporary change of heart, old lady, I wouldn't have worked so late for the fourth time this week.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "如果不是甲方临时变卦，老娘我也不至于这星期第四次加班到这么晚。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "パーティーAが一時的に変更されなかったら、私は今週4回目にそんなに遅くまで残業しませんでした。";

        }
        CancelImage();
        nellImage[14].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First T-S line, face 0.
    /// </summary>
    void TextT_S_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Shout, so sleepy... I didn't think I was really starting to develop resistance to coffee...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呼，好困啊……没想过我真的已经开始对咖啡产生耐药性了……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、眠いね... 私は本当にコーヒーに耐性を開発し始めているとは思わなかった...";

        }
        CancelImage();
        nellImage[0].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second and last line of the T-T-15 chain, face 13.
    /// </summary>
    void TextT_T_16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But today is the time to say goodbye to you one by one\nI'm going to step on you all again in the end!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是今天就是和你们一一告别的时候了。\n我要最后再把你们全部踩一遍！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、今日は皆さんと別れを告げる時です。\n最後にもう一度踏むよ!";

        }
        CancelImage();
        nellImage[13].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First line of the T-T-15 chain, face 0.
    /// </summary>
    void TextT_T_15()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "The company's decompression puppet... \nIn a sense they're my colleagues.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "公司的解压人偶……\n某种意义上它们也算是我的同事了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "会社の解凍人形... \nある意味では、彼らは私の同僚です。";

        }
        CancelImage();
        nellImage[0].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Fourth and last line of the T-T-11 chain, face 2.
    /// </summary>
    void TextT_T_14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But who did I offend?\nWhy do people always try to hurt me!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "可我这是得罪谁了啊！\n为什么总有刁民想害朕！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "でも、これは誰かのせいだよ。\nどうしていつも誰かが私を傷つけようとする!";

        }
        CancelImage();
        nellImage[2].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third line of the T-T-11 chain, face 12.
    /// </summary>
    void TextT_T_13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So when the light falls, \n I can't hit it as long as I'm squatting.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以灯掉下来的时候，\n只要我蹲着就砸不着了呗。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "だから電気が落ちた時、\n私がしゃがんでいるだけでは当たらないんですよ。";

        }
        CancelImage();
        nellImage[12].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second line of the T-T-11 chain, face 4; the escaped quotes type as ordinary quote
    /// characters.
    /// </summary>
    void TextT_T_12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I had a hunch, but anything that was \"special\" would wait for me to get close enough to hurt me.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我有预感，但凡是这些“特殊”的东西，都会等我靠近之后来坑我。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "予感はしていたが、そんな「特別な」ものは、わたしが近づいてくるのを待っていた。";

        }
        CancelImage();
        nellImage[4].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First line of the T-T-11 chain, face 10.
    /// </summary>
    void TextT_T_11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!\nThe chandelier in front wobbled as if it was about to fall.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等等！\n前面的吊灯摇摇晃晃的，似乎马上就要掉下来一样。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "待って!\n前のシャンデリアは今にも落ちそうに揺れていた。";

        }
        CancelImage();
        nellImage[10].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Last line of the T-T-8 chain, face 2.
    /// </summary>
    void TextT_T_10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Is the company's procurement clerk in charge of the company?Always come back with this mess.\nIsn't it a good idea to pay people more?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "公司那帮采购当回人行吗？总是弄这么一堆乱七八糟的玩意回来。\n给大家多发点工资不好吗？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "会社の仕入れ担当者ですか?いつもこんなにめちゃくちゃにして帰ってくる。\nみなさんに多めに給料をあげるのは悪いですか?";

        }
        CancelImage();
        nellImage[2].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second line of the T-T-8 chain, face 7.
    /// </summary>
    void TextT_T_9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But perhaps these cabinets on the wall can be used as a cushion point,\njumping on that should be able to pass?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是墙上这几个柜子也许可以当做垫脚点，\n先跳到那个上面应该就能过去了？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "でも壁の上のいくつかの棚は踏み台になるかもしれないし、\nその上にジャンプしてしまえば済むはずだ。";

        }
        CancelImage();
        nellImage[7].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First line of the T-T-8 chain, face 9.
    /// </summary>
    void TextT_T_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "This is it again.\n But this time there is no small table to stand on.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "又是这种柜子。\n但是这次没有可以垫脚的小桌子了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "またそういう棚だ。\nでも今度は踏み台になる小机がない。";

        }
        CancelImage();
        nellImage[9].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Last line of the T-T-5 chain, face 12.
    /// </summary>
    void TextT_T_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm such a genius";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不愧是我！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は本当に天才だ!";

        }
        CancelImage();
        nellImage[12].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second line of the T-T-5 chain, face 7.
    /// </summary>
    void TextT_T_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "By the way, there's a little table right in front of here.I think I can step on this thing and jump over it.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "对了，这前面正好有个小桌子。我想我可以踩着这个东西之后跳过去。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そうだ、ちょうどこの先に小さなテーブルがある。これを踏んで飛び越せると思います。";

        }
        CancelImage();
        nellImage[7].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First line of the T-T-5 chain, face 2.
    /// </summary>
    void TextT_T_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That's too high!Is this still a normal cabinet?Where did the guys at the company get this shit?Never mind if anyone can open the top drawer, how am I supposed to jump this height?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这高度过份了啊！这还算是正常柜子吗？公司那帮家伙从哪订来的破玩意啊。\n先别说有没有人能打得开上面的抽屉，这种高度我怎么可能直接跳过去啊？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これはひどいですね。これはまだ普通の棚ですか?会社の連中がどこから注文してきたのか。\n上の引き出しを開けることができる人がいるかどうかは別として、こんな高さに私が飛んでいくわけがない。";

        }
        CancelImage();
        nellImage[2].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Single line for T-T-4, face 10; every text holds two newlines, so it types across three
    /// rows.
    /// </summary>
    void TextT_T_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Which little genius invented this cabinet?It's hard for them to stack it that high.\n It looks like I'll have to jump over it all at once.\n(Please press and hold the jump key to jump to the highest point to jump over the obstacle)";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这是哪位小天才发明的柜子？能叠这么高真是为难他们了。\n看样子我必须一口气跳过去才行。\n(请按住跳跃键跳到最高点来越过障碍物)";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは誰の小さい天才が発明した棚ですか?こんなに高くたためることができて本当に彼らを困らせた。\nどうやら私は一気にジャンプしなければならないらしい。\n(ジャンプボタンを押してジャンプして壁を越えてください)";

        }
        CancelImage();
        nellImage[10].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First line of the T-T-2 chain, face 10.
    /// </summary>
    void TextT_T_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I...... I'm leaving here..";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我……我要离开这里..";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は... 私はここから出るつもりだ";

        }
        CancelImage();
        nellImage[10].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second line of the T-T-2 chain, face 14.
    /// </summary>
    void TextT_T_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Immediately!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "立刻，马上！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "さっそく!";

        }
        CancelImage();
        nellImage[14].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third line of the T-T-2 chain, reached only by confirm, face 0; dots followed by trailing
    /// spaces that are typed one by one before the advance button shows.
    /// </summary>
    void TextT_T_3_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = ".......                                           ";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = ".......                                           ";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = ".......                                           ";

        }
        CancelImage();
        nellImage[0].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Last line of the T-T-2 chain, face 14; its confirm plays targetObj[0]'s audio and shows
    /// targetObj[5].
    /// </summary>
    void TextT_T_3_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I don't want to lose glass money!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我可不想赔玻璃钱！";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ガラスのお金を失いたくない!";

        }
        CancelImage();
        nellImage[14].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Line for T-TR-5, face 7, typed in the no-image layout that ReadButton applies after this
    /// runs.
    /// </summary>
    void TextT_TR_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...... Pressing S or the next arrow key to squat this action in the game play a role is too small,\nConsider adding more levels that require this feature...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……按S或下方向键蹲下这个动作在游戏里起的作用太小，\n考虑加入更多需要用到这个功能的关卡……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... S キーまたは下方向キーを押してしゃがむこのアクションは、ゲーム内で小さすぎます。\nこの機能を必要とするより多くのレベルを追加することを検討してください...";

        }
        CancelImage();
        nellImage[7].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Follow-up to T-TR-3, face 1, typed in the with-image layout.
    /// </summary>
    void TextT_TR_3_2() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What the hell are people playing now...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "现在的人究竟都玩了些什么啊……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "今の人はいったい何をやっているのだろう......。";

        }
        CancelImage();
        nellImage[1].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// Line for T-TR-3, face 7, typed in the no-image layout.
    /// </summary>
    void TextT_TR_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Since many mobile games are not jumping on the market right now,\nSo how to teach players \"the longer the jump key is pressed, the higher the character jumps\" is a difficult point.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "由于现在市面上很多手机游戏都没有跳跃功能，\n所以如何教会玩家“跳跃键按得越久，人物跳得越高”是一个难点。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "現在、多くのモバイルゲームがジャンプ機能を持っていないので、\nだから、プレイヤーに「ジャンプキーが長く押され、キャラクターが高くジャンプする」方法を教える方法は難しいです。";
        }
        CancelImage();
        nellImage[7].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Line for T-TR-2, face 7, typed in the no-image layout; closes on confirm.
    /// </summary>
    void TextT_TR_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...... The core operation of the game is to \"jump by Z or K\"...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……游戏的核心操作是“按Z或K跳跃”……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... ゲームのコアアクションは、[Z] または [K] ジャンプを押すです...";

        }
        CancelImage();
        nellImage[7].active = true;      

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Line for T-T-1, face 7, typed in the no-image layout; closes on confirm.
    /// </summary>
    void TextT_T_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...Consider using X or J as the interactive buttons...";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……考虑使用X或J作为游戏的交互按键……";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……[x] や [j] をゲームの交互ボタンとして使うことを考えると……";

        }
        CancelImage();
        nellImage[7].active = true;       

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// Single line for T-1-1, face 13.
    /// </summary>
    void TextT_1_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And \"colleagues\" don't say goodbye.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还有“同事”没有“告别”呢。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "「同僚」には「別れ」はありません。";
        }
        CancelImage();
        nellImage[13].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// Single line for 1-4-M5, face 2.
    /// </summary>
    void Text1_4_M5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Do I work for free.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我这是帮人免费打工了么。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは無料でアルバイトをしていますか？";
        }
        CancelImage();
        nellImage[2].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Last line of the M chain, face 11.
    /// </summary>
    void Text1_4_M4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "喂,等等啊!";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "おい、待ってよ!";

        }
        CancelImage();
        nellImage[11].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Third M line, face 15.
    /// </summary>
    void Text1_4_M3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'll see you next time";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我们下次再见咯。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "またお会いしましょう。";

        }
        CancelImage();
        nellImage[15].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second M line, face 14.
    /// </summary>
    void Text1_4_M2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well done, little one.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "干的不错哦，小家伙。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "よくやったよ、あいつ。";

        }
        CancelImage();
        nellImage[14].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First M line, face 7.
    /// </summary>
    void Text1_4_M1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So can you still evolve?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "原来你们还能进化吗？";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなた達は進化できるのですか？";

        }
        CancelImage();
        nellImage[7].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second and last line after 1-4-2, face 2; it is also a single line when entered by its own
    /// key.
    /// </summary>
    void Text1_4_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Put on a magnificent curtain call!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "来上一场华丽的谢幕吧!";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "華やかなカーテンコールにしよう。";

        }
        CancelImage();
        nellImage[2].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// First of the two lines from key 1-4-2, face 10.
    /// </summary>
    void Text1_4_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "More and more weapons, so what am I waiting for?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "连武器种类也越来越多,那我还等什么呢?";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "武器の種類も増えているのに、私は何を待っているのだろう。";

        }
        CancelImage();
        nellImage[10].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Single line for 1-4-1, face 12.
    /// </summary>
    void Text1_4_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I think this box of ammo will be my last reward.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我想这箱弹药应该是我最后的奖励了。";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "この弾薬は私の最後のご褒美になると思います。";

        }
        CancelImage();
        nellImage[12].active = true;   

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Single line for 1-3-3, face 13; the escaped quotes type as plain quote characters.
    /// </summary>
    void Text1_3_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "\"The Punisher\", ready to go!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "\"惩罚者\"号,准备发射!";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "「懲罰者」号、打ち上げの准備!";

        }
        CancelImage();
        nellImage[13].active = true;


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second line after 1-3-1, face 2, reached only by confirm.
    /// </summary>
    void Text1_3_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "It doesn't matter!\nBad guys will be in trouble soon anyway.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "无所谓啦!\n反正马上坏家伙们就要倒霉了.";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "どうでもいいよ。\nどうせすぐ悪いやつらが貧乏くじを引きそうだ。";

        }
        CancelImage();
        nellImage[2].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


        /// <summary>
        /// First line of key 1-3-1, face 11.
        /// </summary>
        void Text1_3_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Why is there always a big box of ammo at the end?\nWas it especially for me?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "为什么在最后的地方总会有一大箱子弹药呢?\n难道是特地为我准备的?";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "どうしていつも最後のところに大きな箱の弾薬があるのだろう。\nわざわざ用意してくれたのか。";

        }
        CancelImage();
        nellImage[11].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// Single line for 1-2-2, face 3.
    /// </summary>
    void Text1_2_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "New weapon?\nThen let me guess, who can win the first prize?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "新武器?\n那我猜猜,有谁能中头奖呢?";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "新兵器?\nじゃ、誰が当たるか当ててみましょう。";

        }
        CancelImage();
        nellImage[3].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Single line for 1-2-1, face 12.
    /// </summary>
    void Text1_2_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Another box of ammo.\nSince no one wants it, it's mine.";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "又是一箱弹药,\n既然没人要,那就是我的了.";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "また一箱の弾薬だから\n誰も頼まなかったのなら、おれのものだ。";

        }
        CancelImage();
        nellImage[12].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }




    /// <summary>
    /// First line of key 1-1-1, face 7.
    /// </summary>
    void Text1_1_1() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Is this an ammunition box?";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这是一个弹药箱?";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは弾薬箱ですか?";

        }
        CancelImage();
        nellImage[7].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Second line after 1-1-1, face 12, reached only by confirm.
    /// </summary>
    void Text1_1_2() {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Maybe I can just use this machine in the back to do some damage?\nThat's a great idea!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "也许我正好能用后面这台机器搞点破坏?\n这主意棒极了!";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "もしかしたら、僕はこのあとの機械で少しでも破壊できるかもしれない。\nこの考えはすばらしい!";

        }
        CancelImage();
        nellImage[12].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Single line for 1-1-3, face 5, the only use of that face slot.
    /// </summary>
    void Text1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Look at what this guy can do.\nI can't wait!";

        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "看看这家伙有多大能耐.\n我有些迫不及待了!";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "こいつがどれくらいの腕前か見てみろ。\n待ちきれない!";

        }

        CancelImage();
        nellImage[5].active = true;    

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
  
}
