/*
 * Runs the stage-select map. A mouse click is turned into a grid cell, and each of six cells
 * selects a stage; every stage except 1-1 is gated by a StageRoadShow preference. Selecting a
 * stage sets stageNumber and scrolls the content toward that stage's TargetPosition. It also opens
 * the information window and marks the cell with a dot tile. Every frame, Update slides two menu
 * bars in or out to follow isWinShow and eases the content toward its target. EnterStage fades out
 * and, 1 second later, StartStage loads the scene that matches stageNumber; CancelButton closes
 * the window.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

public class StageTilemapScript : MonoBehaviour
{
  public Tilemap tilemap;
  /// <summary>
  /// Tilemap that marks the chosen stage; it is shown while the stage window is open and hidden by
  /// CancelButton.
  /// </summary>
  public Tilemap selectDotMap;
  /// <summary>
  /// Index 0 marks a selectable stage; index 1 marks 1-4.1 until StageClear1-4.1 is 1.
  /// </summary>
  public TileBase[] dotButton;
  public Grid grid;

  [SerializeField]
  private GameObject content;

  [SerializeField]
  private GameObject menuDBar1;

  [SerializeField]
  private GameObject menuRBar2;

  /// <summary>
  /// Set by a stage click and cleared once content is within 1 unit of TargetPosition.x; isMoveH
  /// does the same for y, so each axis stops on its own.
  /// </summary>
  [SerializeField]
  private bool isMoveW;
  [SerializeField]
  private bool isMoveH;
  /// <summary>
  /// True while the stage window is open; it drives the menu bar slide and gates CancelButton.
  /// </summary>
  [SerializeField]
  private bool isWinShow;

  /// <summary>
  /// Local position content eases toward; each click branch in Update sets its own value.
  /// </summary>
  private Vector3 TargetPosition;
  [SerializeField]
  private ScrollRect scrollRect;

  public FadeInOutScript fade;
  public FadeInOutScript fadeXA;
  /// <summary>
  /// Key read by StartStage; it is null until a stage is clicked, and StartStage loads nothing for
  /// a value it doesn't match.
  /// </summary>
  private string stageNumber;

  [SerializeField]
  private AudioSource yseSound;
  [SerializeField]
  private AudioSource noSound;
  [SerializeField]
  private AudioSource clickSound;

  /// <summary>
  /// Click branches show only index 0.
  /// </summary>
  [SerializeField]
  private GameObject[] stageInformation;

  [SerializeField]
  private GameObject shopWin;
  [SerializeField]
  private GameObject achievementWin;
  [SerializeField]
  private GameObject equipmentWin;
  [SerializeField]
  private GameObject setWin;


  [SerializeField]
  private Text stageText;


  [SerializeField]
  private StageInformationTextScript stageInformationtext;

  /// <summary>
  /// The click branches index this from 0 to 5, so it needs six entries; all entries are hidden
  /// before one is shown.
  /// </summary>
  [SerializeField]
  private GameObject[] stagePicture;
  [SerializeField]
  private GameObject yseButtonObj;
  void Start()
  {
  
  }
  /// <summary>
  /// Starts the fade and the confirm sound; StartStage then runs 1 second later, called by name
  /// through Invoke.
  /// </summary>
  public void EnterStage()
  {
    fade.FadeIn2();
    yseSound.Play();
    Invoke("StartStage",1f);
  }
  /// <summary>
  /// Each stage resets its own saved key and BGM_Loop to 0, then loads a scene index: 1-1 loads 2,
  /// 1-2 loads 3, 1-3 loads 4, 1-4 and 1-4.1 both load 5, and 1-5 loads 7.
  /// </summary>
  public void StartStage()
  {
    if (stageNumber == "1-1")
    {
      PlayerPrefs.SetInt("1-1", 0);
      PlayerPrefs.SetInt("BGM_Loop", 0);
      // 1-1 also resets SupperBlackMouseAttack1-1.
      PlayerPrefs.SetInt("SupperBlackMouseAttack1-1", 0);
      Application.LoadLevel(2);
    }
    if (stageNumber == "1-2")
    {
      PlayerPrefs.SetInt("1-2", 0);
      PlayerPrefs.SetInt("BGM_Loop", 0);
      Application.LoadLevel(3);
    }
    if (stageNumber == "1-3")
    {
      PlayerPrefs.SetInt("1-3", 0);
      PlayerPrefs.SetInt("BGM_Loop", 0);
      Application.LoadLevel(4);
    }
    if (stageNumber == "1-4")
    {
      PlayerPrefs.SetInt("1-4", 0);
      PlayerPrefs.SetInt("BGM_Loop", 0);
      Application.LoadLevel(5);
    }
    if (stageNumber == "1-4.1")
    {
      // Loads the same scene as 1-4 but stores 4 under the 1-4 key instead of 0.
      PlayerPrefs.SetInt("1-4", 4);
      PlayerPrefs.SetInt("BGM_Loop", 0);
      Application.LoadLevel(5);
    }

    if (stageNumber == "1-5")
    {
      PlayerPrefs.SetInt("1-5", 0);
      PlayerPrefs.SetInt("BGM_Loop", 0);
      Application.LoadLevel(7);
    }
  }
  /// <summary>
  /// Does nothing unless the window is open. It re-enables scrolling and hides the dot map, and
  /// Update then slides the bars back out; any content motion already under way continues.
  /// </summary>
  public void CancelButton()
  {
    if (isWinShow)
    {
      isWinShow = false;
      noSound.Play();
      scrollRect.enabled = true;

      fadeXA.FadeOut2();
      selectDotMap.gameObject.active = false;
    }
    
  }
  void CancelStageInformation()
  {
    for(int i=0;i<stageInformation.Length;i++)
    {
      stageInformation[i].active = false;
    }
  }
  /// <summary>
  /// Clears exactly the six cells the click handlers use, so only the newly set dot remains
  /// visible.
  /// </summary>
  void DeleteSelectDot()
  {
    selectDotMap.SetTile(new Vector3Int(-5,1,0),null);
    selectDotMap.SetTile(new Vector3Int(-3, 1, 0), null);
    selectDotMap.SetTile(new Vector3Int(-3, 0, 0), null);
    selectDotMap.SetTile(new Vector3Int(-1, 0, 0), null);
    selectDotMap.SetTile(new Vector3Int(2, 0, 0), null);
    selectDotMap.SetTile(new Vector3Int(5, 0, 0), null);

  }
  // Update is called once per frame
  void Update()
  {
    if (Input.GetMouseButtonDown(0))
    {
      // A click selects a stage only when the equipment and achievement windows are away from
      // their local origin, the shop is inactive and setWin sits left of x 0.
      if (equipmentWin.GetComponent<RectTransform>().localPosition != new Vector3(0,0,0) 
        && achievementWin.GetComponent<RectTransform>().localPosition != new Vector3(0, 0, 0) 
        && shopWin.active != true 
        && setWin.transform.localPosition.x < 0)
      {
        Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // 把目標世界位置換算成Grid上的位置
        Vector3Int cellPos = grid.WorldToCell(worldPos);
        // Stage 1-1 needs no unlock flag; each other cell requires its StageRoadShow key to be 1.
        if (cellPos == new Vector3Int(-5, 1, 0))
        {
          clickSound.Play();
          isMoveW = true;
          isMoveH = true;
          // Content target for this stage; scroll input stays off while the view eases there and
          // until CancelButton.
          TargetPosition = new Vector3(62f, -13f, 0f);
          scrollRect.enabled = false;
          isWinShow = true;
          
          stageNumber = "1-1";
          stageText.text = ("Stage 1-1");
          stageInformationtext.stageNumber = "1-1";
          fadeXA.FadeIn2();
          stageInformation[0].active = true;
          selectDotMap.gameObject.active = true;
          // Clearing first removes the previous stage's dot before this one is set.
          DeleteSelectDot();
          selectDotMap.SetTile(new Vector3Int(-5, 1, 0), dotButton[0]);

          for (int i = 0; i < stagePicture.Length; i++)
          {
            stagePicture[i].active = false;
          }
          stagePicture[0].active = true;
          yseButtonObj.active = true;
        }
        if (cellPos == new Vector3Int(-3, 1, 0)&& PlayerPrefs.GetInt("StageRoadShow1-2") == 1)
        {
          clickSound.Play();
          isMoveW = true;
          isMoveH = true;
          TargetPosition = new Vector3(-2f, -13f, 0f);
          scrollRect.enabled = false;
          isWinShow = true;
          
          stageNumber = "1-2";
          stageText.text = ("Stage 1-2");
          stageInformationtext.stageNumber = "1-2";
          fadeXA.FadeIn2();
          stageInformation[0].active = true;
          selectDotMap.gameObject.active = true;
          DeleteSelectDot();
          selectDotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[0]);


          for (int i = 0; i < stagePicture.Length; i++)
          {
            stagePicture[i].active = false;
          }
          stagePicture[1].active = true;
          yseButtonObj.active = true;

        }
        if (cellPos == new Vector3Int(-3, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-3") == 1)
        {
          clickSound.Play();
          isMoveW = true;
          isMoveH = true;
          TargetPosition = new Vector3(-2f, 23f, 0f);
          scrollRect.enabled = false;
          isWinShow = true;
          
          stageNumber = "1-3";
          stageText.text = ("Stage 1-3");
          stageInformationtext.stageNumber = "1-3";
          fadeXA.FadeIn2();
          stageInformation[0].active = true;
          selectDotMap.gameObject.active = true;
          DeleteSelectDot();
          selectDotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[0]);


          for (int i = 0; i < stagePicture.Length; i++)
          {
            stagePicture[i].active = false;
          }
          stagePicture[2].active = true;
          yseButtonObj.active = true;
        }
        if (cellPos == new Vector3Int(-1, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-4") == 1)
        {
          clickSound.Play();
          isMoveW = true;
          isMoveH = true;
          TargetPosition = new Vector3(-66f, 23f, 0f);
          scrollRect.enabled = false;
          isWinShow = true;
          
          stageNumber = "1-4";
          stageText.text = ("Stage 1-4");
          stageInformationtext.stageNumber = "1-4";
          fadeXA.FadeIn2();
          stageInformation[0].active = true;
          selectDotMap.gameObject.active = true;
          DeleteSelectDot();
          selectDotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);

          for (int i = 0; i < stagePicture.Length; i++)
          {
            stagePicture[i].active = false;
          }
          stagePicture[3].active = true;
          yseButtonObj.active = true;
        }
        // Second 1-4 cell: it is gated by the 1-4 unlock flag but runs as 1-4.1, while the title
        // and information key stay 1-4.
        if (cellPos == new Vector3Int(2, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-4") == 1)
        {
          clickSound.Play();
          isMoveW = true;
          isMoveH = true;
          TargetPosition = new Vector3(-194f, 23f, 0f);
          scrollRect.enabled = false;
          isWinShow = true;
          stageNumber = "1-4.1";
          stageText.text = ("Stage 1-4");
          stageInformationtext.stageNumber = "1-4";
          fadeXA.FadeIn2();
          stageInformation[0].active = true;
          selectDotMap.gameObject.active = true;
          DeleteSelectDot();
          // Until StageClear1-4.1 is 1, the yes button object is hidden and the alternate dot tile
          // is shown.
          if (PlayerPrefs.GetInt("StageClear1-4.1") != 1)
          {
            yseButtonObj.active = false;
            selectDotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[1]);
          }
          else
          {
            yseButtonObj.active = true;
            selectDotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
          }
          for (int i = 0; i < stagePicture.Length; i++)
          {
            stagePicture[i].active = false;
          }
          stagePicture[4].active = true;
        }
        if (cellPos == new Vector3Int(5, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-5") == 1)
        {
          clickSound.Play();
          isMoveW = true;
          isMoveH = true;
          TargetPosition = new Vector3(-240f, 23f, 0f);
          scrollRect.enabled = false;
          isWinShow = true;
          stageNumber = "1-5";
          stageText.text = ("Stage 1-5");
          stageInformationtext.stageNumber = "1-5";
          fadeXA.FadeIn2();
          stageInformation[0].active = true;
          selectDotMap.gameObject.active = true;
          DeleteSelectDot();
          yseButtonObj.active = true;
          selectDotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);

          for (int i = 0; i < stagePicture.Length; i++)
          {
            stagePicture[i].active = false;
          }
          stagePicture[5].active = true;
        }
        
        // Logs every cell clicked while no other window is open, including cells that select
        // nothing.
        print(cellPos);
      }
    }
    

    // While the window is open the bars ease toward their shown positions, y -112 and x 112; while
    // it is closed they ease toward their hidden positions, y -176 and x 380.
    if(isWinShow)
    {
      if(menuDBar1.transform.localPosition.y< -112)
      {
        // Each frame closes 5 * deltaTime of the remaining gap. From -176 with a 0.02 s frame the
        // step is 64 * 0.1 = 6.4, giving -169.6; since the gap only shrinks by a fraction, the
        // next check snaps the bar into place.
        menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, menuDBar1.transform.localPosition.y + Mathf.Abs(menuDBar1.transform.localPosition.y - (-112))*5 * Time.deltaTime, 0); ;
      }
      // Also catches overshoot: when 5 * deltaTime exceeds 1, the step passes -112 and is clamped
      // back here.
      if (menuDBar1.transform.localPosition.y >= -112)
      {
        
        menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, -112, 0);
      }
      if (menuRBar2.transform.localPosition.x > 112)
      {
        menuRBar2.transform.localPosition = new Vector3(menuRBar2.transform.localPosition.x -Mathf.Abs( menuRBar2.transform.localPosition.x - (112))*5 * Time.deltaTime, menuRBar2.transform.localPosition.y, 0); ;
      }
      if (menuRBar2.transform.localPosition.x <= 112)
      {
        menuRBar2.transform.localPosition = new Vector3(112, menuRBar2.transform.localPosition.y, 0);
      }
    }
    else if (!isWinShow)
    {
      // The same proportional easing, run in reverse toward the hidden positions.
      if (menuDBar1.transform.localPosition.y > -176)
      {
        menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, menuDBar1.transform.localPosition.y - Mathf.Abs(menuDBar1.transform.localPosition.y - (-176)) * 5 * Time.deltaTime, 0); ;
      }
      if (menuDBar1.transform.localPosition.y <= -176)
      {
        menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, -176, 0);
      }
      if (menuRBar2.transform.localPosition.x < 380)
      {
        menuRBar2.transform.localPosition = new Vector3(menuRBar2.transform.localPosition.x + Mathf.Abs( menuRBar2.transform.localPosition.x - (380)) * 5 * Time.deltaTime, menuRBar2.transform.localPosition.y, 0); ;
      }
      if (menuRBar2.transform.localPosition.x >= 380)
      {
        menuRBar2.transform.localPosition = new Vector3(380, menuRBar2.transform.localPosition.y, 0);
      }
    }

    // Uses the same proportional ease as the bars, 5 * deltaTime of the remaining gap per frame,
    // on each axis separately.
    if (isMoveW)
    {
      
      if (content.transform.localPosition.x < TargetPosition.x)
      {
        content.transform.localPosition = new Vector3(content.transform.localPosition.x + Mathf.Abs(content.transform.localPosition.x - TargetPosition.x) * 5 * Time.deltaTime, content.transform.localPosition.y, 0); ;
      }
      else if (content.transform.localPosition.x > TargetPosition.x)
      {
        content.transform.localPosition = new Vector3(content.transform.localPosition.x - Mathf.Abs(content.transform.localPosition.x - TargetPosition.x) * 5 * Time.deltaTime, content.transform.localPosition.y, 0); ;
      }


     

      // The ease narrows the gap by a fraction each frame and would not land exactly, so this snap
      // within 1 unit is what clears isMoveW.
      if (Mathf.Abs(content.transform.localPosition.x - TargetPosition.x) <= 1)
        {
          content.transform.localPosition = new Vector3(TargetPosition.x, content.transform.localPosition.y, 0);
          
          isMoveW = false;
          
        }
    }
    if (isMoveH)
    {
      if (content.transform.localPosition.y < TargetPosition.y)
      {
        content.transform.localPosition = new Vector3(content.transform.localPosition.x, content.transform.localPosition.y + Mathf.Abs(content.transform.localPosition.y - TargetPosition.y) * 5 * Time.deltaTime, 0); ;
      }
      else if (content.transform.localPosition.y > TargetPosition.y)
      {
        content.transform.localPosition = new Vector3(content.transform.localPosition.x, content.transform.localPosition.y - Mathf.Abs(content.transform.localPosition.y - TargetPosition.y) * 5 * Time.deltaTime, 0);
      }
      if (Mathf.Abs(content.transform.localPosition.y - TargetPosition.y) <= 1)
      {
        content.transform.localPosition = new Vector3(content.transform.localPosition.x, TargetPosition.y , 0);
        
        isMoveH = false;
        
      }
    }
   
  }

  void ContentMove(Vector3 TargetPosition)
  {
    
  }
}
