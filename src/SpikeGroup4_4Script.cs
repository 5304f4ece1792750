/*
 * Runs one of two spike-group actions chosen by actionNumber. Action 1 shows the first target and
 * uses DOTween to move the group up to y 17 over four seconds. Action 0 clears two tiles once the
 * group reaches y 0.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Tilemaps;

public class SpikeGroup4_4Script : MonoBehaviour
{
    [SerializeField]
    private Tilemap tilemapColliderMap;
    [SerializeField]
    private int actionNumber;
    [SerializeField]
    private GameObject[] targetGameobject;

    private void Start()
    {
        if (actionNumber == 1)
        {
            targetGameobject[0].active = true;
            transform.DOMoveY(17, 4).SetEase(Ease.InExpo);
        }
    }

    void Update()
    {
        if(actionNumber == 0 && transform.position.y >= 0)
        {
            // The clear repeats every frame while the group stays at or above y 0.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(20, 0,0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(19, 0, 0), null);
        }
    }
}
