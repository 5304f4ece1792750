using UnityEngine;

/// <summary>
/// Stage trap armed against its targets: targetAim[i] stays set while the trap is aimed at target
/// i. Other scripts read and clear the flags; Cloud1_320Script releases trap 3-19 by clearing [0],
/// and CampCreatMouseScript1_4 copies [1] into its isCreat, which nothing reads.
/// </summary>
public class TrapScript : MonoBehaviour
{
    // One flag per target, sized and set in the scene.
    public bool[] targetAim;
}
