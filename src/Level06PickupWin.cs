using UnityEngine;

/// <summary>
/// Finish zone that loads the win scene once enough keys are held.
/// </summary>
public class Level06PickupWin : MonoBehaviour 
{
    private static GameObject player;
    private GameObject uiContainer;
    public int requiredKeys = 4;

    // Use this for initialization
    void Start()
    {
        //only set the player variable (for the whole class - the static keyword) if it has not been set yet
        if (player == null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider collider)
    {
        Debug.Log(collider);

        if (collider.gameObject.tag == "Player")
        {
            uiContainer = GameObject.Find("UIContainer");

            GUIText[] counterArray = uiContainer.GetComponentsInChildren<GUIText>();

            foreach (GUIText counter in counterArray)
            {
                // Only "KeyCounter" under UIContainer is read; its text must parse as an integer.
                if (counter.name == "KeyCounter")
                {
                    Debug.Log(int.Parse(counter.text));
                    // With the default of 4 keys, "04" wins and "03" does nothing.
                    if (int.Parse(counter.text) >= requiredKeys)
                    {
                        Application.LoadLevel("Level 06 Pickup Win");
                    }
                }
            }
        }
    }
}
