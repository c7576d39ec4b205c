using UnityEngine;

public class SoundGameOver : MonoBehaviour
{
    public AudioSource Gameover;
    // Start is called before the first frame update
    void Start()
    {
        // This plays once when the object starts, and is skipped if sound is off.
        if(Variables.enable_Sound == true)
        {
            Gameover.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
