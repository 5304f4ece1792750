/*
 * Plays a fixed timed sequence from Start: two squash-and-stretch hops on NineFairyMasterObj, then
 * shows Smoke2 at 1.9 s and hides the master at 2 s.
 */
using UnityEngine;
using DG.Tweening;

public class NineFairyMasterAnimatorScript : MonoBehaviour
{
    [SerializeField] private GameObject NineFairyMasterObj;
    [SerializeField] private GameObject Smoke2;
    
    void Start()
    {
        //First Jump
        NineFairyMasterObj.transform.DOScaleX(1.3f, 0.2f);
        // Each hop squashes to 1.3 wide and 0.7 tall over 0.2 s, then eases back to 1 over the
        // next 0.3 s, so the first hop ends at 0.5 s.
        NineFairyMasterObj.transform.DOScaleX(1f, 0.3f).SetDelay(0.2f);
        NineFairyMasterObj.transform.DOScaleY(0.7f, 0.2f);

        NineFairyMasterObj.transform.DOScaleY(1f, 0.3f).SetDelay(0.2f);

        //Second Jump
        NineFairyMasterObj.transform.DOScaleX(1.3f, 0.2f).SetDelay(1.7f);
        // The second hop starts at 1.7 s. Its return tweens would end at 2.2 s, but MasterHide
        // deactivates the object at 2 s.
        NineFairyMasterObj.transform.DOScaleX(1f, 0.3f).SetDelay(1.9f);
        NineFairyMasterObj.transform.DOScaleY(0.7f, 0.2f).SetDelay(1.7f);

        NineFairyMasterObj.transform.DOScaleY(1f, 0.3f).SetDelay(1.9f);

        Invoke("Smoke2Show", 1.9f);

        Invoke("MasterHide", 2f);
    }

    private void Smoke2Show()
    {
        Smoke2.active = true;
    }
    private void MasterHide()
    {
        NineFairyMasterObj.active = false;
    }
    void Update()
    {
        
    }
}
