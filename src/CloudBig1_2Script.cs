/*
 * Stages a big cloud entrance from Start with timed iTween moves and Invoke calls. The cloud's fat
 * form grows in, drops and bounces, then slides left to x 136. From one second on, Update switches
 * it to a rolling state. When it passes x 136.6, it releases six block pieces to the right and
 * launches itself up and right under gravity.
 */
using UnityEngine;

public class CloudBig1_2Script : MonoBehaviour
{
    public bool isStart;

    [SerializeField] private GameObject[] block1_pieces;
    [SerializeField] private GameObject CloudPar;
    bool isShot;
    [SerializeField] private GameObject fatCloud;

    [SerializeField] AudioSource onGroundSource;
    [SerializeField] AudioSource attackSource;

    void PlaySound()
    {
        onGroundSource.Play();
    }

    void AttackSound()
    {
        attackSource.Play();
    }

    // Start is called before the first frame update
    void Start()
    {
        fatCloud.active = true;
        // Grows fatCloud to full size over one second.
        iTween.ScaleTo(fatCloud, iTween.Hash("x", 1, "y", 1, "z", 0, "time", 1, "easeType", iTween.EaseType.easeOutCubic));
        // Sounds are timed against the moves below: the first drop ends at 2 s, and the slide
        // starts at 2.8 s.
        Invoke("PlaySound", 2);
        Invoke("PlaySound", 2.35f);
        Invoke("AttackSound", 2.75f);
        // Sets isStart at one second, the moment the first drop begins.
        Invoke("CloudStart", 1);

        //先上下摇晃
        iTween.MoveTo(gameObject, iTween.Hash("x", 153, "y", -3, "z", 0, "time", 1, "delay", 1, "easeType", iTween.EaseType.easeInQuad));
        // Each move's delay starts it as the previous one ends (for example 2 s + 0.2 s = 2.2 s).
        // This gives two bounces of falling height, up to -1 and then -2, around the resting y of
        // -3.
        iTween.MoveTo(gameObject, iTween.Hash("x", 153, "y", -1f, "z", 0, "time", 0.2f, "delay", 2f, "easeType", iTween.EaseType.easeOutCubic));
        iTween.MoveTo(gameObject, iTween.Hash("x", 153, "y", -3, "z", 0, "time", 0.2f, "delay", 2.2f, "easeType", iTween.EaseType.easeInQuad));

        iTween.MoveTo(gameObject, iTween.Hash("x", 153, "y", -2f, "z", 0, "time", 0.2f, "delay", 2.4f, "easeType", iTween.EaseType.easeOutCubic));
        iTween.MoveTo(gameObject, iTween.Hash("x", 153, "y", -3, "z", 0, "time", 0.2f, "delay", 2.6f, "easeType", iTween.EaseType.easeInQuad));

        iTween.MoveTo(gameObject, iTween.Hash("x", 136, "y", -3, "z", 0, "time", 0.5, "delay", 2.8f, "easeType", iTween.EaseType.easeInQuad));

    }

    // Update is called once per frame
    void Update()
    {
        if (isStart)
        {
            // CloudPar is active only on the first frame of the rolling state, so piece 6 is
            // turned on once; the array needs at least seven entries.
            if (CloudPar.active == true)
            {
                block1_pieces[6].active = true;
            }
            CloudPar.active = false;
            fatCloud.active = false;
            GetComponent<Animator>().Play("BigCloudRoll");
            GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        }

        if (isShot == false)
        {
            // The slide target of 136 lies past 136.6, so this fires during the slide; isShot
            // limits it to one shot.
            if (transform.position.x <= 136.6f)
            {
                block1_pieces[0].active = true;
                block1_pieces[0].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[1].active = true;
                block1_pieces[1].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[2].active = true;
                block1_pieces[2].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[3].active = true;
                block1_pieces[3].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[4].active = true;
                block1_pieces[4].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);
                block1_pieces[5].active = true;
                block1_pieces[5].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 0);

                isShot = true;
                // Gravity 4 plus velocity (15, 24) throws the cloud up and to the right once the
                // pieces are released.
                GetComponent<Rigidbody2D>().gravityScale = 4;
                GetComponent<Rigidbody2D>().velocity = new Vector2(15, 24);
            }
        }
    }

    private void CloudStart()
    {
        isStart = true;
    }

}
