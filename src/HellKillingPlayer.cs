/*
 * Kills the player after four uninterrupted seconds inside this trigger: entering schedules
 * KillPlayer once, leaving cancels it, and firing calls GM.CarHit.
 */
using UnityEngine;

public class HellKillingPlayer : MonoBehaviour {

    public GameManager GM;

    bool hit;

	// Use this for initialization
	void Start () {
        hit = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player" && hit)
        {
            Invoke("KillPlayer", 4f);
            // Stops each later physics step from scheduling another call.
            hit = false;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Cancels every pending Invoke on GM, not just this script's.
            GM.CancelInvoke();
            CancelInvoke("KillPlayer");
            hit = true;
        }
    }

    void KillPlayer()
    {
        GM.CarHit();
        hit = true;
    }


}
