/*
 * Drives the Cesped theme button. Start shows the locked sprite if Cesped is not unlocked, and a
 * click either selects the theme or charges 100 stars and selects it. Update then redraws the
 * sprite every frame from select_Cesped.
 */
using UnityEngine;

public class selectCesped : MonoBehaviour
{
    public SpriteRenderer imagenCesped;

    public Sprite CespedDisabled; 
    public Sprite CespedEnabled;
    public Sprite CespedSelected;
    // Start is called before the first frame update
    void Start()
    {
        
        if (Variables.enabled_Cesped == false)
        {
            imagenCesped.sprite = CespedDisabled;
        }
    }

    private void OnMouseDown()
    {
        if(Variables.enabled_Cesped == true)
        {
            imagenCesped.sprite = CespedSelected;
            Variables.select_Cueva = false;
            Variables.select_Cesped = true;
            Variables.select_Hielo = false;
            Variables.select_Desierto = false;
        } else if (Variables.Total_Stars - 100 > 0)
        {
            imagenCesped.sprite = CespedSelected;
            Variables.Total_Stars -= 100;
            // Saves the reduced star total under the estrellas key.
            PlayerPrefs.SetInt("estrellas", Variables.Total_Stars);
            Variables.select_Cueva = false;
            Variables.select_Cesped = true;
            Variables.select_Hielo = false;
            Variables.select_Desierto = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the sprite follows select_Cesped even after another button's click
        // clears it.
        if (Variables.select_Cesped == true)
        {
            //Es conveniente el mostrar el asset seleccionado
            imagenCesped.sprite = CespedSelected;
        } else
        {
            imagenCesped.sprite = CespedEnabled;
        }
    }
}
