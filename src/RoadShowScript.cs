/*
 * Draws the first world's stage-select roads and stage dots on two tilemaps, based on flags kept
 * in PlayerPrefs. Start immediately redraws every road whose StageRoadShow flag is already 1.
 * Update looks for a stage whose StageClear flag is 1 but whose next road is not yet shown, and
 * runs that road's reveal sequence. Each sequence lays one tile or dot per step, with a smoke
 * animation and a sound, and ends by setting the road's StageRoadShow flag, which stops Update
 * calling it. All four sequences share the time countdown and the roadNumberCount step index.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class RoadShowScript : MonoBehaviour
{
    [SerializeField]
    private float time = 3;
    public Tilemap tilemap;
    public Tilemap dotMap;
    public Grid grid;
    /// <summary>
    /// Road tiles used by index; indices 2, 4, 9, 14, 15, 16 and 17 are placed here.
    /// </summary>
    public TileBase[] tile;
    /// <summary>
    /// Dot tiles; indices 0, 1 and 2 are placed, so the array needs at least three entries.
    /// </summary>
    public TileBase[] dotButton;
    [SerializeField]
    int roadNumberCount = 0;
    /// <summary>
    /// Moved half a unit up and right of each newly laid cell, and pushed to z 300 when a sequence
    /// ends.
    /// </summary>
    [SerializeField] GameObject pathsmoke;
    [SerializeField] AudioSource effectSound;
    private void Start()
    {
        #region 道の表示処理
        // PlayerPrefs.GetInt returns 0 for a key never set, so stages never played count as not
        // cleared and get no dot here.
        if (PlayerPrefs.GetInt("StageClear1-1") == 1)
        {
            dotMap.SetTile(new Vector3Int(-5, 1, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-2") == 1)
        {
            dotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-3") == 1)
        {
            dotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-4") == 1)
        {
            dotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-4.1") == 1)
        {
            dotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-5") == 1)
        {
            dotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);
        }
        //１−２～１－５までの道を表示するか
        if (PlayerPrefs.GetInt("StageRoadShow1-2") == 1)
        {
            // These blocks must run in stage order because later roads overwrite earlier cells:
            // 1-3 replaces (-3,1) with tile[4], 1-4 replaces (-3,0) with tile[9], and 1-5 replaces
            // (2,0) with tile[15], as the reveal sequences do.
            tilemap.SetTile(new Vector3Int(-5, 1, 0), tile[14]);
            tilemap.SetTile(new Vector3Int(-4, 1, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[16]);
            if (PlayerPrefs.GetInt("StageClear1-2") != 1)
            {
                dotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[0]);
            }
        }
        if (PlayerPrefs.GetInt("StageRoadShow1-3") == 1)
        {
            tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[4]);
            tilemap.SetTile(new Vector3Int(-3, 0, 0), tile[17]);
            if (PlayerPrefs.GetInt("StageClear1-3") != 1)
            {
                dotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[0]);
            }
        }
        if (PlayerPrefs.GetInt("StageRoadShow1-4") == 1)
        {
            tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[4]);
            tilemap.SetTile(new Vector3Int(-3, 0, 0), tile[9]);
            tilemap.SetTile(new Vector3Int(-2, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(-1, 0, 0), tile[15]);
            tilemap.SetTile(new Vector3Int(0, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(1, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(2, 0, 0), tile[16]);
            if (PlayerPrefs.GetInt("StageClear1-4") != 1)
            {
                dotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);
            }
            // The dot at (2,0) stays dotButton[2], as the 1-4 sequence leaves it, until
            // StageClear1-4.1 is 1, and then becomes dotButton[0].
            if (PlayerPrefs.GetInt("StageClear1-4.1") != 1)
            {
                dotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[2]);
            }
            else
            {
                dotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
            }
        }
        if (PlayerPrefs.GetInt("StageRoadShow1-5") == 1)
        {
            tilemap.SetTile(new Vector3Int(2, 0, 0), tile[15]);
            tilemap.SetTile(new Vector3Int(3, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(4, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(5, 0, 0), tile[16]);
            dotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);
        }
        #endregion
    }

    // Update is called once per frame
    void Update()
    {
        // The countdown runs every frame, even when no sequence is due, so once the scene has run
        // 1.5 seconds a newly due sequence does its first step on the same frame.
        time -= 2 * Time.deltaTime;
        // Each check pairs a cleared stage with the road to the next stage. If several are due at
        // once, all the matching methods run in this order each frame on the shared counter and
        // timer.
        if (PlayerPrefs.GetInt("StageClear1-1") == 1 && PlayerPrefs.GetInt("StageRoadShow1-2") == 0)
        {
            Stage1_2Create();
        }
        if (PlayerPrefs.GetInt("StageClear1-2") == 1 && PlayerPrefs.GetInt("StageRoadShow1-3") == 0)
        {
            Stage1_3Create();
        }
        if (PlayerPrefs.GetInt("StageClear1-3") == 1 && PlayerPrefs.GetInt("StageRoadShow1-4") == 0)
        {
            Stage1_4Create();
        }
        if (PlayerPrefs.GetInt("StageClear1-4") == 1 && PlayerPrefs.GetInt("StageRoadShow1-5") == 0)
        {
            Stage1_BossCreate();
        }
    }

    /// <summary>
    /// Reveals the boss road, one step every 0.5 seconds. Step 0 replaces (2,0) with tile[15],
    /// steps 1 to 3 lay (3,0), (4,0) and (5,0) with smoke, step 4 places the dot at (5,0), and step
    /// 5 hides the smoke and saves StageRoadShow1-5.
    /// </summary>
    private void Stage1_BossCreate()
    {
        if (time <= 0)
        {
            if (roadNumberCount == 0)
            {
                tilemap.SetTile(new Vector3Int(2, 0, 0), tile[15]);
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 1)
            {
                tilemap.SetTile(new Vector3Int(3, 0, 0), tile[2]);
                // (3.5, 0.5) is half a unit up and right of cell (3,0). Playing from normalized
                // time 0 restarts the animation even if it is still running from the previous
                // step.
                pathsmoke.transform.localPosition = new Vector3(3.5f, 0.5f, 0);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 2)
            {
                tilemap.SetTile(new Vector3Int(4, 0, 0), tile[2]);
                pathsmoke.transform.localPosition = new Vector3(4.5f, 0.5f, 0);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 3)
            {
                tilemap.SetTile(new Vector3Int(5, 0, 0), tile[16]);
                pathsmoke.transform.localPosition = new Vector3(5.5f, 0.5f, 0);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 4)
            {
                dotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(5.5f, 0.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 5)
            {
                // The last step does not reset time, so it stays at or below 0. Saving the flag
                // makes Update's condition false, which ends the calls to this method.
                pathsmoke.transform.localPosition = new Vector3(5.5f, 0.5f, 300);
                roadNumberCount=0;
                PlayerPrefs.SetInt("StageRoadShow1-5", 1);
            }
        }
    }


    /// <summary>
    /// Reveals the road from (-3,0) to (2,0) in nine steps 0.5 seconds apart. Step 0 replaces the
    /// tile[17] left by the 1-3 sequence, step 3 places the stage dot at (-1,0), and step 7 places
    /// a dotButton[2] dot at (2,0).
    /// </summary>
    private void Stage1_4Create()
    {
        if (time <= 0)
        {
            if (roadNumberCount == 0)
            {
                tilemap.SetTile(new Vector3Int(-3, 0, 0), tile[9]);
                roadNumberCount++;
                time = 1;
            }
            else if(roadNumberCount == 1)
            {
                tilemap.SetTile(new Vector3Int(-2, 0, 0), tile[2]);
                pathsmoke.transform.localPosition = new Vector3(-1.5f, 0.5f, 0);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if(roadNumberCount == 2)
            {
                tilemap.SetTile(new Vector3Int(-1, 0, 0), tile[15]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-0.5f, 0.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if(roadNumberCount == 3)
            {
                dotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-0.5f, 0.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 4)
            {
                tilemap.SetTile(new Vector3Int(0, 0, 0), tile[2]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(0.5f, 0.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 5)
            {
                tilemap.SetTile(new Vector3Int(1, 0, 0), tile[2]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(1.5f, 0.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 6)
            {
                tilemap.SetTile(new Vector3Int(2, 0, 0), tile[16]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(2.5f, 0.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 7)
            {
                dotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[2]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(2.5f, 0.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 8)
            {
                pathsmoke.transform.localPosition = new Vector3(2.5f, 0.5f, 300);
                roadNumberCount = 0;
                PlayerPrefs.SetInt("StageRoadShow1-4", 1);
            }
            
        }
    }
    /// <summary>
    /// Extends the 1-2 road downward. Step 0 replaces the tile[16] at (-3,1) with tile[4], step 1
    /// lays (-3,0), step 2 puts a dot there, and step 3 hides the smoke and saves StageRoadShow1-3.
    /// </summary>
    private void Stage1_3Create()
    {
        if (time <= 0)
        {
            if (roadNumberCount == 0)
            {
                tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[4]);
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 1)
            {
                tilemap.SetTile(new Vector3Int(-3, 0, 0), tile[17]);
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 0.5f, 0);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 2)
            {
                // The reveal uses dotButton[1], while Start draws this dot with dotButton[0] on
                // later loads.
                dotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[1]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 0.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 3)
            {
                pathsmoke.transform.localPosition = new Vector3(-3.5f, 0.5f, 300);
                roadNumberCount = 0;
                PlayerPrefs.SetInt("StageRoadShow1-3", 1);
            }
            
        }
    }
    /// <summary>
    /// Trace from a fresh scene with the sequence due: time starts at 3 and falls 2 per second.
    /// Step 0 lays (-5,1) at 1.5 s, step 1 runs at 2.0 s, step 2 at 2.5 s, the dot at 3.0 s, and
    /// the flag is saved at 3.5 s.
    /// </summary>
    private void Stage1_2Create()
    {
        if (time <= 0)
        {
            if (roadNumberCount == 0)
            {
                tilemap.SetTile(new Vector3Int(-5, 1, 0), tile[14]);
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 1)
            {
                tilemap.SetTile(new Vector3Int(-4, 1, 0), tile[2]);
                pathsmoke.transform.localPosition = new Vector3(-3.5f, 1.5f, 0);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 2)
            {
                tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[16]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 1.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 3)
            {
                dotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[1]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 1.5f, 0);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 4)
            {
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 1.5f, 300);
                roadNumberCount = 0;
                PlayerPrefs.SetInt("StageRoadShow1-2", 1);
            }
            
        }
    }
}
