/*
 * Routes the player's trigger contacts to GameManager by the other object's tag or name. Cars,
 * enemies, bombs and tankers count as hits, Power refills, and Destroyer fails the level. Nos
 * pickups set boost flags, and StuntWalls start stunt cameras. Bombs and tankers also spawn an
 * effect, play the explosion sound and are destroyed. A ForwardingCar makes Update turn the player
 * toward it for one second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
public class PlayerHit : MonoBehaviour
{
    public GameManager GM;
    public GameObject BombParticles;
    public GameObject TankerExplosion;
    public GameObject SoundExplosion;
    public bool RotatingBool;
    /// <summary>
    /// Set only by a ForwardingCar contact; Update reads it while RotatingBool is true.
    /// </summary>
    GameObject ForwardCube;
    // Start is called before the first frame update
    void Start()
    {
        RotatingBool = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(RotatingBool)
        {
            // Lerp with t equal to deltaTime closes a fraction of the gap each frame, about 1/60
            // at 60 fps, so the turn eases in rather than snapping.
            transform.rotation = Quaternion.Lerp(transform.rotation, ForwardCube.transform.rotation, 1 * Time.deltaTime);
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        // Only the first matching branch runs, so these tag checks take priority over the name
        // checks below.
        if(col.gameObject.tag=="AICars" || col.gameObject.tag == "Enemy")
        {
            // Vibrates only when the stored setting is exactly 1; a missing key reads as 0.
            if(PlayerPrefs.GetInt("Vibration")==1)
            {
                Handheld.Vibrate();
            }
            GM.CarHit();
        }
        else if(col.gameObject.tag=="Power")
        {
            Destroy(col.gameObject);
            GM.refillingPower();
        }
        else if(col.gameObject.name=="Destroyer")
        {
            
            if (PlayerPrefs.GetInt("Vibration") == 1)
            {
                Handheld.Vibrate();
            }
            // Reaching the Destroyer fails the level instead of counting a hit.
            GM.ShowLevelFail();
        }
        else if(col.gameObject.tag=="Bomb")
        {
            Instantiate(BombParticles, col.transform.position, col.transform.rotation);
            Destroy(col.gameObject);
            SoundExplosion.GetComponent<AudioSource>().Play();
            if (PlayerPrefs.GetInt("Vibration") == 1)
            {
                Handheld.Vibrate();
            }
            GM.CarHit();
        }
        else if (col.gameObject.name == "Tanker")
        {
            Instantiate(TankerExplosion, col.transform.position, col.transform.rotation);
            Destroy(col.gameObject);
            SoundExplosion.GetComponent<AudioSource>().Play();
            if (PlayerPrefs.GetInt("Vibration") == 1)
            {
                Handheld.Vibrate();
            }
            GM.CarHit();
        }
        else if(col.gameObject.name=="Nos")
        {
            // Nos pickups are deactivated rather than destroyed, and each name sets its own
            // GameManager flag.
            col.gameObject.SetActive(false);
            GM.NosBool = true;
        }
        else if (col.gameObject.name == "Nos2")
        {
            col.gameObject.SetActive(false);
            GM.NosBool2 = true;
        }
        else if (col.gameObject.name == "Nos3")
        {
            col.gameObject.SetActive(false);
            GM.NosBool3 = true;
        }
        else if (col.gameObject.name == "Nos4")
        {
            col.gameObject.SetActive(false);
            GM.NosBool4 = true;
        }
        else if(col.gameObject.name == "StuntWall")
        {
            // Each StuntWall switches off after one use and calls its matching stunt-camera
            // method.
            col.gameObject.SetActive(false);
            GM.ShowingStuntCamera();
        }
        else if (col.gameObject.name == "StuntWall2")
        {
            col.gameObject.SetActive(false);
            GM.ShowingStuntCamera2();
        }
        else if (col.gameObject.name == "StuntWall3")
        {
            col.gameObject.SetActive(false);
            GM.ShowingStuntCamera3();
        }
        else if (col.gameObject.name == "StuntWall4")
        {
            col.gameObject.SetActive(false);
            GM.ShowingStuntCamera4();
        }
        else if (col.gameObject.name == "StuntWall5")
        {
            col.gameObject.SetActive(false);
            GM.ShowingStuntCamera5();
        }
        else if (col.gameObject.name == "StuntWall6")
        {
            col.gameObject.SetActive(false);
            GM.ShowingStuntCamera6();
        }
        else if (col.gameObject.name == "ForwardingCar")
        {
            ForwardCube = col.gameObject;
            RotatingBool = true;
            // This call names the method as a string, so renaming MakingRotatingBoolFalse breaks
            // the one-second reset.
            Invoke("MakingRotatingBoolFalse", 1);
        }
    }
    void MakingRotatingBoolFalse()
    {
        RotatingBool = false;
    }
}
