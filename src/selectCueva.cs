/*
 * Drives the Cueva theme button. A click on an unlocked theme selects it. A click on a locked
 * theme buys it for 100 stars, writing the stars and the unlock flag to PlayerPrefs and hiding the
 * price object. Update redraws the sprite each frame from the shared flags.
 */
using UnityEngine;

public class selectCueva : MonoBehaviour
{
    public SpriteRenderer imagenCueva;

    public Sprite CuevaDisabled; 
    public Sprite CuevaEnabled;
    public Sprite CuevaSelected;
    public GameObject precio;
    // Start is called before the first frame update
    void Start()
    {
        
        if (Variables.enabled_Cueva == false)
        {
            imagenCueva.sprite = CuevaDisabled;
        }
    }

    private void OnMouseDown()
    {
        if(Variables.enabled_Cueva == true)
        {
            imagenCueva.sprite = CuevaSelected;
            Variables.select_Cueva = true;
            Variables.select_Cesped = false;
            Variables.select_Hielo = false;
            Variables.select_Desierto = false;
        } else if (Variables.Total_Stars - 100 > 0)
        {
            imagenCueva.sprite = CuevaEnabled;
            Variables.Total_Stars -= 100;
            PlayerPrefs.SetInt("estrellas", Variables.Total_Stars);
            Variables.enabled_Cueva = true;
            PlayerPrefs.SetInt("habilitadocueva", 1);
            precio.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // When Cueva is neither selected nor unlocked, nothing here runs and the locked sprite set
        // in Start stays.
        if (Variables.select_Cueva == true)
        {
            //Es conveniente el mostrar el asset seleccionado
            imagenCueva.sprite = CuevaSelected;
            precio.SetActive(false);
        } else if (Variables.enabled_Cueva == true)
        {
            imagenCueva.sprite = CuevaEnabled;
            precio.SetActive(false);
        }
    }
}
