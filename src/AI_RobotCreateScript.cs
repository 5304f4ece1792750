using UnityEngine;

/// <summary>
/// AI_Robot脚本，AI机器人脚本
/// </summary>
public class AI_RobotCreateScript : MonoBehaviour
{
    public int countNumber = 0;

    [SerializeField]
    private GameObject[] robot;

    // Start is called before the first frame update
    void Start()
    {
        // The first robot enters 4 seconds after start, and InitializationRobot then reschedules
        // itself every 4 seconds.
        Invoke("InitializationRobot", 4);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// 初始化Robot
    /// </summary>
    private void InitializationRobot()
    {
        // Cycles through robot[0] to robot[8], then restarts at index 0 and sets countNumber to 1,
        // so the array needs at least 9 entries.
        if(countNumber < 9)
        {
            robot[countNumber].GetComponent<AI_RobotScript>().Initialization();
            countNumber++;
        }
        else if(countNumber >= 9)
        {
            robot[0].GetComponent<AI_RobotScript>().Initialization();
            countNumber = 1;
        }
        Invoke("InitializationRobot", 4);
    }

    /// <summary>
    /// 集体跳跃
    /// </summary>
    public void GroupJump()
    {
        // Also assumes 9 robots; each robot decides in Jump whether it is in range.
        for (int i = 0; i < 9; i++)
        {
            robot[i].GetComponent<AI_RobotScript>().Jump();
        }
    }
}
