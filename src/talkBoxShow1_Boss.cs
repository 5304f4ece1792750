using UnityEngine;

public class talkBoxShow1_Boss : MonoBehaviour
{
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    // Start is called before the first frame update
    void Start()
    {
        // Opens dialogue "1-1-1" as soon as the scene starts, with no player input.
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("1-1-1");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
