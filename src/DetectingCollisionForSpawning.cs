using UnityEngine;

/// <summary>
/// Spawn trigger at the end of a road piece. SpawningEnviornment reads and clears the flags. The
/// final piece's trigger is tagged FinalEnviornment, so entering it completes the level instead of
/// laying another piece.
/// </summary>
public class DetectingCollisionForSpawning : MonoBehaviour
{
    public bool CarEnter;
    public bool CarEnterFinalEnviornment;

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            if(gameObject.tag=="FinalEnviornment")
            {
                CarEnterFinalEnviornment = true;
            }
            else
            {
                CarEnter = true;
            }
        }
    }
}
