using UnityEngine;

public class SpawningEnviornment : MonoBehaviour
{
    public DetectingCollisionForSpawning CollisionDetectorForSpawning;
    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        // The lookup uses the exact name GameManager, so renaming that object breaks every spawned
        // segment.
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if(CollisionDetectorForSpawning.CarEnter)
        {
            GM.CreatingRoad();
            // The flag is cleared after handling, so each car entry spawns exactly one road
            // segment.
            CollisionDetectorForSpawning.CarEnter = false;
        }
        if(CollisionDetectorForSpawning.CarEnterFinalEnviornment)
        {
            GM.ShowLevelComplete();
            // Clearing the flag keeps the level-complete screen from being shown again on later
            // frames.
            CollisionDetectorForSpawning.CarEnterFinalEnviornment = false;
        }
    }
}
