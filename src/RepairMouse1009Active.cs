using UnityEngine;

public class RepairMouse1009Active : MonoBehaviour
{
    [SerializeField]
    MouseScript[] mouseScripts;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // When the first mouse becomes active, the second is switched on too. Nothing here
        // switches it off again.
        if(mouseScripts[0].isActive == true && mouseScripts[1].isActive == false)
        {
            mouseScripts[1].isActive = true;
        }
    }
}
