using UnityEngine;

public class appleScript : MonoBehaviour
{
    public int actionNumber;
    public bool isEnemyAttack;
    public void CreatRangeSpeedY(float min, float max) { }
}
