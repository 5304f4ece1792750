using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class VideoCreatTestScript : MonoBehaviour
{
    private bool isUseVideoMode;
    [SerializeField] private GameObject uIObj;
    [SerializeField] private GameObject mainNellObj;
    [SerializeField] private SpriteRenderer mainTitle;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // L uses GetKeyDown, so N and E must already be held when L is pressed.
        if (Input.GetKey(KeyCode.N) && Input.GetKey(KeyCode.E) && Input.GetKeyDown(KeyCode.L))
        {
            isUseVideoMode = true;
        }
        if (isUseVideoMode)
        {
            if (Input.GetKeyDown(KeyCode.I))
            {
                mainNellObj.transform.position = new Vector3(0, mainNellObj.transform.position.y, mainNellObj.transform.position.z);
            }
            if (Input.GetKeyDown(KeyCode.U))
            {
                uIObj.transform.position = new Vector3(-1000, -1000, -1000);
            }
            if (Input.GetKeyDown(KeyCode.O))
            {
                uIObj.active = false;
            }
            if(Input.GetKeyDown(KeyCode.P))
            {
                mainTitle.DOFade(1f, 1f);
            }
        }
        
    }
}
