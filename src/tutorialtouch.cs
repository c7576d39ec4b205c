using UnityEngine;

public class tutorialtouch : MonoBehaviour
{
    public GameObject tutorialingles;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Clicking here hides the same tutorial panel again.
    /// </summary>
    void OnMouseDown()
    {
        tutorialingles.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
