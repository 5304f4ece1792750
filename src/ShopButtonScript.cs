/*
 * Toggles the shop panel. ShopButton flips isShopOpen and shows or hides the panel with a matching
 * fade call and sound. ShopClose always takes the closing path, which keeps the flag in step with
 * the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopButtonScript : MonoBehaviour
{
    [SerializeField] FadeInOutScript fade;
    [SerializeField] GameObject shopPanel;
    [SerializeField] bool isShopOpen;
    [SerializeField] AudioSource yesButton;
    [SerializeField] AudioSource noButton;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ShopButton()
    {
        // A closed shop opens with FadeIn2 and the yes sound, and an open one closes with FadeOut2
        // and the no sound.
        if (isShopOpen == false)
        {
            isShopOpen = true;
            shopPanel.active = true;
            fade.FadeIn2();
            yesButton.Play();
        }
        else if (isShopOpen == true)
        {
            isShopOpen = false;
            shopPanel.active = false;
            fade.FadeOut2();
            noButton.Play();
        }
    }

    public void ShopClose()
    {
            isShopOpen = false;
            shopPanel.active = false;
            fade.FadeOut2();
            noButton.Play();
    }
}
