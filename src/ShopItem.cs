using UnityEngine;
using UnityEngine.UI;

public class ShopItem : MonoBehaviour
{
    [SerializeField] int itemNumber;
    [SerializeField] GameObject messageBox;
    [SerializeField] ShopTalkBoxScript shoptbc;
    [SerializeField] AudioSource clickButtonSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Opens the message box and starts the typed dialogue for this item's number.
    /// </summary>
    public void ItemClick()
    {
        messageBox.active = true;
        shoptbc.ItemSelect(itemNumber);
        clickButtonSound.Play();
    }

    public void FreeLifeClick()
    {
        // Overwrites the life count with 99 instead of adding to it.
        PlayerPrefs.SetInt("life", 99);
    }
}
