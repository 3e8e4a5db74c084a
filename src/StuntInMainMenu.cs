using UnityEngine;

public class StuntInMainMenu : MonoBehaviour
{
    public GameObject[] Cameras;
    bool Stunting;
    GameObject StuntingPlayer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // No OnTriggerExit comes for a player that is disabled or destroyed inside the trigger.
        if (Stunting && (StuntingPlayer == null || !StuntingPlayer.activeInHierarchy))
        {
            Stunting = false;
            Cameras[0].SetActive(true);
            Cameras[1].SetActive(false);
            Time.timeScale = 1f;
        }
    }
    /// <summary>
    /// Cameras needs at least two entries: index 0 is the normal view and index 1 the stunt view.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            Cameras[0].SetActive(false);
            Cameras[1].SetActive(true);
            // timeScale is global; OnTriggerExit, or Update once the player is gone, sets it back to 1.
            Time.timeScale = 0.2f;
            Stunting = true;
            StuntingPlayer = col.gameObject;
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Cameras[0].SetActive(true);
            Cameras[1].SetActive(false);
            Time.timeScale = 1f;
            Stunting = false;
        }
    }
}
