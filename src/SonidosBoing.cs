/*
 * Plays the bounce sound when this object collides with something tagged QuadPisos, provided sound
 * is enabled.
 */
using UnityEngine;

public class SonidosBoing : MonoBehaviour
{
    public AudioSource rebote;
    public AudioSource punto;


    private void OnCollisionEnter2D(Collision2D colision) {
        if(Variables.enable_Sound==true && colision.gameObject.CompareTag("QuadPisos")) {
            rebote.Play();
        }
    }
    
}
