using UnityEngine;

public class tutoingles : MonoBehaviour
{
    public GameObject tutorialingles;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// The tutorial panel is shown when this object is clicked.
    /// </summary>
    void OnMouseDown()
    {
        tutorialingles.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
