using UnityEngine;
using UnityEngine.UI;

public class uiManager : MonoBehaviour
{
    public Text Score2;
    public Text Coins;
    // Start is called before the first frame update
    void Start()
    {
       
        // Negative scores are shown as 0.
        if (Generate.score < 0)
        {
            Generate.score = 0;
        }
           

        Score2.text = "Score: " + Generate.score.ToString();
        // The star count is read from the saved value, so it shows 0 until a balance is saved.
        Coins.text = PlayerPrefs.GetInt("estrellas").ToString();
    }

    // Update is called once per frame
    void Update()
    {
        Score2.text = "Score: " + Generate.score.ToString();
        Coins.text = PlayerPrefs.GetInt("estrellas").ToString();
    }
}
