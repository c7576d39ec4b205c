/*
 * When GameOver is called and sound is enabled, loads the star clip into the audio source and
 * plays it.
 */
using UnityEngine;

public class SonidosStar : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip star;
    
    public void GameOver() {
        if (Variables.enable_Sound == true) {
            audioSource.clip = star;
            audioSource.Play();
        }
    }
    
}
