/*
 * Drives the Hielo theme button the same way. An unlocked theme is selected on click, and a locked
 * one is bought for more than 100 stars, saved to PlayerPrefs and unlocked. Update shows the
 * enabled or selected sprite and hides the price once the theme is unlocked.
 */
using UnityEngine;

public class selectHielo : MonoBehaviour
{
    public SpriteRenderer imagenhielo;

    public Sprite HieloDisabled; 
    public Sprite HieloEnabled;
    public Sprite HieloSelected;
    public GameObject precio;
    // Start is called before the first frame update
    void Start()
    {
        
        if (Variables.enabled_Hielo == false)
        {
            imagenhielo.sprite = HieloDisabled;
        }
    }

    private void OnMouseDown()
    {
        if(Variables.enabled_Hielo == true)
        {
            imagenhielo.sprite = HieloSelected;
            Variables.select_Cueva = false;
            Variables.select_Cesped = false;
            Variables.select_Hielo = true;
            Variables.select_Desierto = false;
        } else if (Variables.Total_Stars - 100 > 0)
        {
            imagenhielo.sprite = HieloEnabled;
            Variables.Total_Stars -= 100;
            PlayerPrefs.SetInt("estrellas", Variables.Total_Stars);
            Variables.enabled_Hielo = true;
            // Stores the unlock under the habilitadohielo key.
            PlayerPrefs.SetInt("habilitadohielo", 1);
            precio.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Order matters here: the enabled sprite is set first, then overwritten by the selected
        // sprite when select_Hielo is true.
        if (Variables.enabled_Hielo == true)
        {
            imagenhielo.sprite = HieloEnabled;
            precio.SetActive(false);
        }
        if (Variables.select_Hielo == true)
        {
            //Es conveniente el mostrar el asset seleccionado
            imagenhielo.sprite = HieloSelected;
        }
    }
}
