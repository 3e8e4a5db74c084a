/*
 * Runs one level of a driving game from intro to result, and picks its content from the saved
 * "Level" number (1–30, in three blocks of ten). Awake builds inactive pools of road pieces and a
 * finishing piece for the level's block. Start plays a timed chain of Invokes that ends in
 * GeneratingEnviornmentForStartingGame, which tunes the player car and builds the traffic pools.
 * Each CreatingRoad call then lays the next piece at SpawnPoint, and 0.2 s later SpawningNewPoint
 * moves SpawnPoint to that piece's end and seats one batch of traffic each way. Update watches
 * heading, boost flags, health and a reward flag in PlayerPrefs, while the result and pause
 * handlers write progress and flag keys to PlayerPrefs and set Time.timeScale.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// All per-scene state lives in instance fields. Most timed steps use Invoke, which counts scaled
/// time, so every change to Time.timeScale here also stretches or freezes the steps still pending.
/// </summary>
public class GameManager : MonoBehaviour
{
    public GameObject LevelCompleteUI;
    public GameObject LevelFail;
    public GameObject PauseUI;
    public GameObject UI;
    public GameObject PauseBtn;
    public GameObject RCCCanvas;
    public GameObject ResetCar;


    /// <summary>
    /// Number of road pieces laid before the finishing piece. GeneratingEnviornmentForStartingGame
    /// sets it per level, and it also sizes the traffic pools at one batch per piece; a level
    /// outside 1–30 keeps the inspector value.
    /// </summary>
    public int EnviornmetToGenerateInScene;
    /// <summary>
    /// Pieces laid so far. A value of 0 selects the first-piece path in
    /// RandomlyGeneratingEnviornment, and reaching EnviornmetToGenerateInScene selects the
    /// finishing piece.
    /// </summary>
    int GeneratedEnviornmentCounter;

    /// <summary>
    /// Prefab lists per block: Mode1 for levels 1–10, Mode2 for 11–20, Mode3 for 21–30. Awake
    /// instantiates each prefab once into GeneratingEnviorment, and RandomlyGeneratingEnviornment
    /// instantiates again on demand when the pooled copy is already on the road.
    /// </summary>
    public List<GameObject> TotalEnviornmentForMode1 = new List<GameObject> ();
    public List<GameObject> TotalEnviornmentForMode2 = new List<GameObject> ();
    public List<GameObject> TotalEnviornmentForMode3 = new List<GameObject> ();
    public List<GameObject> TotalEnviornmentForMode4 = new List<GameObject> ();


    /// <summary>
    /// Inactive instances built in Awake, in the same order as the block's prefab list. It must
    /// start empty, because the fill loop indexes it by its own loop counter.
    /// </summary>
    public List<GameObject> GeneratingEnviorment = new List<GameObject> ();

    /// <summary>
    /// The piece placed most recently. SpawningNewPoint, GeneratingStuntPhataAndPower and
    /// ShowingStuntCamera5 all read children from it, so they act on whatever it holds when they
    /// run.
    /// </summary>
    public GameObject Enviornment;


    public GameObject[] EnviornmentForCopy;

    /// <summary>
    /// Where the next piece goes. It starts as the inspector object and is replaced by each new
    /// piece's SpawningEnviornment child, so the pieces chain end to end.
    /// </summary>
    public GameObject SpawnPoint;
    public GameObject SpawnPointForTempEnviornment;

    /// <summary>
    /// Placed at SpawnPointForTempEnviornment and shown only together with the first piece.
    /// </summary>
    public GameObject TempEnviornment;

    public GameObject FinalEnviornment;
    /// <summary>
    /// Instance of FinalEnviornment made in Awake, and laid once the piece count reaches
    /// EnviornmetToGenerateInScene.
    /// </summary>
    public GameObject CollectingEnviornment;

    public GameObject[] TrafficForward;
    public GameObject[] TrafficBackWard;
    /// <summary>
    /// Car and Car2 are the instantiated forward and backward traffic pools. TempCar and
    /// LeftTempCar hold the prefab sequences they are built from, in the same order.
    /// </summary>
    public List<GameObject> Car = new List<GameObject> ();
    public List<GameObject> TempCar = new List<GameObject> ();
    public List<GameObject> Car2 = new List<GameObject> ();
    public List<GameObject> LeftTempCar = new List<GameObject> ();

    public GameObject WayPointsRight;
    public GameObject WayPointsLeft;

    public GameObject[] SmokeAndFire;


    public GameObject PlayerHealth;
    /// <summary>
    /// Health fraction that is copied into the PlayerHealth image fill. refillingPower sets it to
    /// 1, and CarHit subtracts HitAmount on each hit.
    /// </summary>
    public float hits;
    public float HitAmount;
    /// <summary>
    /// Index into GeneratingEnviorment drawn for the latest piece.
    /// </summary>
    public int it;

    bool Failbool;
    int Controllinghits;
    /// <summary>
    /// Car index where the current forward (or backward) traffic batch ends. It grows by one batch
    /// length each time a batch is completed.
    /// </summary>
    int CheckingForFirstRightTraffic;
    int CheckingForFirstLeftTraffic;

    /// <summary>
    /// Next unplaced car in Car and in Car2. These only increase, so each pooled car is placed
    /// once.
    /// </summary>
    int CarControlling;
    int LeftCarControlling;
    /// <summary>
    /// Pool indices already drawn for placed pieces. A repeated index means that pooled instance is
    /// taken, so a fresh instance is made instead.
    /// </summary>
    public List<int> tempit = new List<int> ();


    /// <summary>
    /// Receives the first two children of a piece when its stunt items are switched on.
    /// </summary>
    public GameObject[] StuntPhataAndPower;
    /// <summary>
    /// Piece-counter values at which stunt items appear, read in order through ck. The values must
    /// be ascending, and the array must hold an element at index ck for as long as pieces are still
    /// being laid.
    /// </summary>
    public int[] PowerController;
    public int ck;


    public GameObject StuntCamera;
    public GameObject StuntCamera2;
    public GameObject StuntCamera3;
    public GameObject StuntCamera4;
    public GameObject StuntCamera5;
    public GameObject StuntCamera6;

    public GameObject[] PlayerCars;
    public GameObject PlayerCarCamera;
    public GameObject PlayerCar;


    public GameObject HitsText;


    public GameObject[] RainandSnow;


    /// <summary>
    /// Indexed by the per-level table in GeneratingEnviornmentForStartingGame, which turns on one
    /// or two Phatas entries and places the car at one StartingPoints entry.
    /// </summary>
    public GameObject[] Phatas;
    public GameObject[] StartingPoints;

    public string Level;
    public TimeController Timer;
    int i;

  
    public GameObject WrongWay;
    public AIStuntControl StuntControl;
    public GameObject directionalLight;
    float angle;
    /// <summary>
    /// One-shot boost requests. Update consumes each flag that is set in the following frame.
    /// </summary>
    public bool NosBool;
    public bool NosBool2;
    public bool NosBool3;
    public bool NosBool4;
    /// <summary>
    /// Light colour per block: index 2 for levels 1–10, 1 for 11–20 and 0 for 21–30.
    /// </summary>
    public Color[] directionalLightcolors;

    public GameObject StartingAnimationCamera;
    public RuntimeAnimatorController ac;

    public Animator R1Animator;
    public Animator R2Animator;

    public GameObject[] ChildRamps;

    /// <summary>
    /// Intro vehicles, one per block. PlaneIndex (1–3) records which one is shown, and 0 means none
    /// has been chosen.
    /// </summary>
    public GameObject[] PlaneGadis;
    int PlaneIndex;
    public GameObject Plane;

    public Material[] SkyBoxes;

    public GameObject SkipBtn;
    public GameObject TinTinSound;

    GameObject[] TempPoints;
    public GameObject[] Achievement;
    public GameObject[] ModeUnlockMsg;

    /// <summary>
    /// Cooldown gate for RespawnCar. It stays false for 2 scaled seconds after a respawn.
    /// </summary>
    bool ResetCarbool;
    public GameObject LoadingScreen;
    /// <summary>
    /// Runs before Start, so the road pool and the finishing piece already exist when the intro
    /// begins. The level block picks the skybox, the player car and the prefab list. A saved level
    /// outside 1–30 picks none of them: PlayerCar stays as set in the inspector and nothing is
    /// added to the pool.
    /// </summary>
    private void Awake()
    {
        // Time.timeScale is global and survives scene loads, so a scene entered after a freeze
        // (completion sets it to 0) still starts at normal speed.
        Time.timeScale=1;

        Invoke("HidingLoadingBar",5f);

        // Blocks two and three share SkyBoxes[1] but differ in car and road pool.
        if(PlayerPrefs.GetInt ("Level") == 1 || PlayerPrefs.GetInt ("Level") == 2 || PlayerPrefs.GetInt ("Level") == 3 || PlayerPrefs.GetInt ("Level") == 4 || PlayerPrefs.GetInt ("Level") == 5 ||
            PlayerPrefs.GetInt ("Level") == 6 || PlayerPrefs.GetInt ("Level") == 7 || PlayerPrefs.GetInt ("Level") == 8 || PlayerPrefs.GetInt ("Level") == 9 || PlayerPrefs.GetInt ("Level") == 10)
        {
            RenderSettings.skybox=SkyBoxes[0];
            PlayerCar=PlayerCars[0];
            GettingEnviornmentForFirstMode ();
        }
        else if(PlayerPrefs.GetInt ("Level") == 11 || PlayerPrefs.GetInt ("Level") == 12 || PlayerPrefs.GetInt ("Level") == 13 || PlayerPrefs.GetInt ("Level") == 14 || PlayerPrefs.GetInt ("Level") == 15 ||
          PlayerPrefs.GetInt ("Level") == 16 ||  PlayerPrefs.GetInt ("Level") == 17 || PlayerPrefs.GetInt ("Level") == 18 || PlayerPrefs.GetInt ("Level") == 19 || PlayerPrefs.GetInt ("Level") == 20)
        {
            RenderSettings.skybox=SkyBoxes[1];
            PlayerCar=PlayerCars[1];
            GettingEnviornmentForSecondMode ();
        }
        else if(PlayerPrefs.GetInt ("Level") == 21 || PlayerPrefs.GetInt ("Level") == 22 || PlayerPrefs.GetInt ("Level") == 23 || PlayerPrefs.GetInt ("Level") == 24 || PlayerPrefs.GetInt ("Level") == 25 ||
         PlayerPrefs.GetInt ("Level") == 26 ||  PlayerPrefs.GetInt ("Level") == 27 || PlayerPrefs.GetInt ("Level") == 28 || PlayerPrefs.GetInt ("Level") == 29 || PlayerPrefs.GetInt ("Level") == 30)
        {
            RenderSettings.skybox=SkyBoxes[1];
            PlayerCar=PlayerCars[2];
            GettingEnviornmentForThirdMode ();
        }
        
        
    }
    /// <summary>
    /// Runs 5 scaled seconds after Awake. It hides the loading screen and also disables its
    /// levelLoadingMenuStart component.
    /// </summary>
    void HidingLoadingBar()
    {
        LoadingScreen.SetActive(false);
        LoadingScreen.GetComponent<levelLoadingMenuStart>().enabled=false;
    }
    /// <summary>
    /// Instantiates each block-one prefab at SpawnPoint and deactivates it, so
    /// GeneratingEnviorment[i] matches TotalEnviornmentForMode1[i]. It then builds the inactive
    /// finishing piece at the same spot.
    /// </summary>
    void GettingEnviornmentForFirstMode()
    {
        for(int i = 0; i < TotalEnviornmentForMode1.Count; i++)
        {
            GeneratingEnviorment.Add (Instantiate (TotalEnviornmentForMode1[i],SpawnPoint.transform.position,SpawnPoint.transform.rotation));
            GeneratingEnviorment[i].SetActive (false);
        }
        CollectingEnviornment=Instantiate (FinalEnviornment,SpawnPoint.transform.position,SpawnPoint.transform.rotation);
        CollectingEnviornment.SetActive (false);
    }
    /// <summary>
    /// Same build as the first block, using the block-two prefab list.
    /// </summary>
    void GettingEnviornmentForSecondMode()
    {
        for(int i = 0; i < TotalEnviornmentForMode2.Count; i++)
        {
            GeneratingEnviorment.Add (Instantiate (TotalEnviornmentForMode2[i],SpawnPoint.transform.position,SpawnPoint.transform.rotation));
            GeneratingEnviorment[i].SetActive (false);
        }
        CollectingEnviornment=Instantiate (FinalEnviornment,SpawnPoint.transform.position,SpawnPoint.transform.rotation);
        CollectingEnviornment.SetActive (false);
    }
    /// <summary>
    /// Same build as the first block, using the block-three prefab list.
    /// </summary>
    void GettingEnviornmentForThirdMode()
    {
        for(int i = 0; i < TotalEnviornmentForMode3.Count; i++)
        {
            GeneratingEnviorment.Add (Instantiate (TotalEnviornmentForMode3[i],SpawnPoint.transform.position,SpawnPoint.transform.rotation));
            GeneratingEnviorment[i].SetActive (false);
        }
        CollectingEnviornment=Instantiate (FinalEnviornment,SpawnPoint.transform.position,SpawnPoint.transform.rotation);
        CollectingEnviornment.SetActive (false);
    }

    /// <summary>
    /// Resets per-scene state and starts the intro. Writing RewardWacthed = 1 makes the first
    /// Update take the reward path, which sets time to 1, hides RewardAdPanel and refills health to
    /// full.
    /// </summary>
    void Start()
    {
        Handheld.StopActivityIndicator ();
        PlayerPrefs.SetInt ("RewardWacthed",1);
        NextBtnBool = false;
        levelFailbool=true;
        i = 0;

        ResetCarbool = true;
        Failbool=true;
        // Shows hits as it stands now, before the first Update's refill sets it to 1.
        HitsText.GetComponent<Text> ().text=hits.ToString ();
        GeneratedEnviornmentCounter=0;

        // The intro camera is on, and the driving UI and reset button stay off until gameplay
        // starts.
        StartingAnimationCamera.SetActive (true);
        ac=StartingAnimationCamera.GetComponent<Animator> ().runtimeAnimatorController;
        RCCCanvas.SetActive (false);
        ResetCar.SetActive (false);
        // Intro timeline in scaled seconds: the ramps animate at 12, the child ramps open at 16,
        // the intro vehicle starts moving at 20 and gameplay begins at 22, unless
        // GeneratingEnviornmentForStartingGame is called earlier.
        Invoke ("SettingAnimationOfRamps",12);
    }
    /// <summary>
    /// Starts both ramp animators and the sound, queues the child ramps 4 s later, and shows the
    /// intro vehicle in the same frame.
    /// </summary>
    void SettingAnimationOfRamps()
    {

        R1Animator.enabled=true;
        R2Animator.enabled=true;
        TinTinSound.SetActive (true);
        Invoke ("OpeningChildRamps",4f);
        MovingInsidePlane ();
    }
    void OpeningChildRamps()
    {
        ChildRamps[0].SetActive (true);
        ChildRamps[1].SetActive (true);
    }
    /// <summary>
    /// Shows the intro vehicle for the level's block and records it in PlaneIndex for
    /// SettingCarToMove and for the gameplay start. A level outside 1–30 shows nothing and queues
    /// nothing, so the timed chain stops here.
    /// </summary>
    void MovingInsidePlane()
    {
        if(PlayerPrefs.GetInt ("Level") == 1 || PlayerPrefs.GetInt ("Level") == 2 || PlayerPrefs.GetInt ("Level") == 3 || PlayerPrefs.GetInt ("Level") == 4 || PlayerPrefs.GetInt ("Level") == 5 ||
           PlayerPrefs.GetInt ("Level") == 6 || PlayerPrefs.GetInt ("Level") == 7 || PlayerPrefs.GetInt ("Level") == 8 || PlayerPrefs.GetInt ("Level") == 9 || PlayerPrefs.GetInt ("Level") == 10)
        {
            PlaneGadis[0].SetActive (true);
            PlaneIndex=1;
            Invoke ("SettingCarToMove",8f);
        }
        else if(PlayerPrefs.GetInt ("Level") == 11 || PlayerPrefs.GetInt ("Level") == 12 || PlayerPrefs.GetInt ("Level") == 13 || PlayerPrefs.GetInt ("Level") == 14 || PlayerPrefs.GetInt ("Level") == 15 ||
          PlayerPrefs.GetInt ("Level") == 16 || PlayerPrefs.GetInt ("Level") == 17 || PlayerPrefs.GetInt ("Level") == 18 || PlayerPrefs.GetInt ("Level") == 19 || PlayerPrefs.GetInt ("Level") == 20)
        {
            PlaneGadis[1].SetActive (true);
            PlaneIndex=2;
            Invoke ("SettingCarToMove",8f);

        }
        else if(PlayerPrefs.GetInt ("Level") == 21 || PlayerPrefs.GetInt ("Level") == 22 || PlayerPrefs.GetInt ("Level") == 23 || PlayerPrefs.GetInt ("Level") == 24 || PlayerPrefs.GetInt ("Level") == 25 ||
         PlayerPrefs.GetInt ("Level") == 26 || PlayerPrefs.GetInt ("Level") == 27 || PlayerPrefs.GetInt ("Level") == 28 || PlayerPrefs.GetInt ("Level") == 29 || PlayerPrefs.GetInt ("Level") == 30)
        {
            PlaneGadis[2].SetActive (true);
            PlaneIndex=3;
            Invoke ("SettingCarToMove",8f);

        }
    }
    /// <summary>
    /// Enables MovingPlaneCar on the recorded vehicle. With PlaneIndex 0 none is enabled, but the
    /// gameplay start is still queued 2 s later.
    /// </summary>
    void SettingCarToMove()
    {
        if(PlaneIndex == 1)
        {
            PlaneGadis[0].GetComponent<MovingPlaneCar> ().enabled=true;
        }
        else if(PlaneIndex == 2)
        {
            PlaneGadis[1].GetComponent<MovingPlaneCar> ().enabled=true;
        }
        else if(PlaneIndex == 3)
        {
            PlaneGadis[2].GetComponent<MovingPlaneCar> ().enabled=true;
        }
        Invoke ("GeneratingEnviornmentForStartingGame",2f);
    }
    /// <summary>
    /// Ends the intro and sets up the level. It is public, so it can be called before the timed
    /// chain reaches it. It swaps the intro camera for the player camera, applies the level's
    /// settings, then builds both traffic pools sized for one batch per road piece.
    /// </summary>
    public void GeneratingEnviornmentForStartingGame()
    {
        RCCCanvas.SetActive (true);
        ResetCar.SetActive (true);
        // Drops every Invoke still pending on this component, so intro steps that are still queued
        // do not fire once gameplay has begun.
        CancelInvoke ();
        SkipBtn.SetActive (false);
        Plane.SetActive (false);
        StartingAnimationCamera.SetActive (false);
        PlayerCarCamera.SetActive (true);

        // Hides whichever intro vehicle was shown, as recorded by MovingInsidePlane.
        if(PlaneIndex == 1)
        {
            PlaneGadis[0].SetActive (false);
        }
        else if(PlaneIndex == 2)
        {
            PlaneGadis[1].SetActive (false);
        }
        else if(PlaneIndex == 3)
        {
            PlaneGadis[2].SetActive (false);
        }

        // The traffic cursors restart at the first pooled car, and boost requests are cleared.
        CarControlling = 0;
        LeftCarControlling = 0;
        NosBool=false;
        NosBool2=false;
        NosBool3=false;
        NosBool4=false;
        // One if per level, and each one is checked; for 1–30 exactly one matches. Each sets the
        // piece count, turns on its Phatas, places the player car at a StartingPoints entry,
        // points the RCC camera at it, and sets the speed, engine torque, brake torque and light
        // colour. For any other level the car is neither moved nor activated here.
        if(PlayerPrefs.GetInt ("Level") == 1)
        {
            EnviornmetToGenerateInScene=3;
            Phatas[0].SetActive (true);
            PlayerCar.transform.position=StartingPoints[0].transform.position;
            PlayerCar.transform.rotation=StartingPoints[0].transform.rotation;
            PlayerCar.SetActive (true);
            // The RCC camera follows the car chosen in Awake, so the block there and the level
            // here must agree.
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=100;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=2000;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=2200;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];
        }
        if(PlayerPrefs.GetInt ("Level") == 2)
        {
            EnviornmetToGenerateInScene=3;
            Phatas[0].SetActive (true);
            PlayerCar.transform.position=StartingPoints[0].transform.position;
            PlayerCar.transform.rotation=StartingPoints[0].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=110;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=2000;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=3000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];

        }
        if(PlayerPrefs.GetInt ("Level") == 3)
        {
            EnviornmetToGenerateInScene=5;
            Phatas[0].SetActive (true);
            PlayerCar.transform.position=StartingPoints[0].transform.position;
            PlayerCar.transform.rotation=StartingPoints[0].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=120;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=2500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=3500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];

        }

        // Levels 4–6 use Phatas[1] and StartingPoints[1].
        if(PlayerPrefs.GetInt ("Level") == 4)
        {
            EnviornmetToGenerateInScene=8;
            Phatas[1].SetActive (true);
            PlayerCar.transform.position=StartingPoints[1].transform.position;
            PlayerCar.transform.rotation=StartingPoints[1].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=130;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=2500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=4000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];


        }
        if(PlayerPrefs.GetInt ("Level") == 5)
        {
            EnviornmetToGenerateInScene=11;
            Phatas[1].SetActive (true);
            PlayerCar.transform.position=StartingPoints[1].transform.position;
            PlayerCar.transform.rotation=StartingPoints[1].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=140;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=2800;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];

        }
        if(PlayerPrefs.GetInt ("Level") == 6)
        {
            EnviornmetToGenerateInScene=15;
            Phatas[1].SetActive (true);
            PlayerCar.transform.position=StartingPoints[1].transform.position;
            PlayerCar.transform.rotation=StartingPoints[1].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=145;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=3000;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];

        }
        // Levels 7–10, 17–20 and 27–30 use Phatas 3 and 5 with StartingPoints[4].
        if(PlayerPrefs.GetInt ("Level") == 7)
        {
            EnviornmetToGenerateInScene=18;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=150;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=3300;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];

        }
        if(PlayerPrefs.GetInt ("Level") == 8)
        {
            EnviornmetToGenerateInScene=21;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=150;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=3400;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];

        }
        if(PlayerPrefs.GetInt ("Level") == 9)
        {
            EnviornmetToGenerateInScene=21;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=150;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4000;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];

        }
        if(PlayerPrefs.GetInt ("Level") == 10)
        {
            EnviornmetToGenerateInScene=24;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=155;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4000;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[2];

        }


        // Block two (11–20) switches the light to colour 1 and turns on RainandSnow[0].
        if(PlayerPrefs.GetInt ("Level") == 11)
        {
            EnviornmetToGenerateInScene=5;
            Phatas[0].SetActive (true);
            PlayerCar.transform.position=StartingPoints[0].transform.position;
            PlayerCar.transform.rotation=StartingPoints[0].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=155;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 12)
        {
            EnviornmetToGenerateInScene=5;
            Phatas[0].SetActive (true);
            PlayerCar.transform.position=StartingPoints[0].transform.position;
            PlayerCar.transform.rotation=StartingPoints[0].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=160;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 13)
        {
            EnviornmetToGenerateInScene=8;
            Phatas[0].SetActive (true);
            PlayerCar.transform.position=StartingPoints[0].transform.position;
            PlayerCar.transform.rotation=StartingPoints[0].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=163;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        // Levels 14–16 and 25–26 use Phatas 3 and 4 with StartingPoints[3].
        if(PlayerPrefs.GetInt ("Level") == 14)
        {
            EnviornmetToGenerateInScene=8;
            Phatas[3].SetActive (true);
            Phatas[4].SetActive (true);
            PlayerCar.transform.position=StartingPoints[3].transform.position;
            PlayerCar.transform.rotation=StartingPoints[3].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=165;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 15)
        {
            EnviornmetToGenerateInScene=11;
            Phatas[3].SetActive (true);
            Phatas[4].SetActive (true);
            PlayerCar.transform.position=StartingPoints[3].transform.position;
            PlayerCar.transform.rotation=StartingPoints[3].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=165;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 16)
        {
            EnviornmetToGenerateInScene=14;
            Phatas[3].SetActive (true);
            Phatas[4].SetActive (true);
            PlayerCar.transform.position=StartingPoints[3].transform.position;
            PlayerCar.transform.rotation=StartingPoints[3].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=170;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 17)
        {
            EnviornmetToGenerateInScene=18;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=175;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 18)
        {
            EnviornmetToGenerateInScene=18;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=180;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4000;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 19)
        {
            EnviornmetToGenerateInScene=21;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=185;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 20)
        {
            EnviornmetToGenerateInScene=24;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=185;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=5500;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[1];
            RainandSnow[0].SetActive (true);
        }

        // Block three (21–30) uses light colour 0 and RainandSnow[1].
        if(PlayerPrefs.GetInt ("Level") == 21)
        {
            EnviornmetToGenerateInScene=3;
            Phatas[0].SetActive (true);
            PlayerCar.transform.position=StartingPoints[0].transform.position;
            PlayerCar.transform.rotation=StartingPoints[0].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }
        // Levels 22–24 use Phatas 1 and 2 with StartingPoints[2].
        if(PlayerPrefs.GetInt ("Level") == 22)
        {
            EnviornmetToGenerateInScene=5;
            Phatas[1].SetActive (true);
            Phatas[2].SetActive (true);
            PlayerCar.transform.position=StartingPoints[2].transform.position;
            PlayerCar.transform.rotation=StartingPoints[2].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=6000;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 23)
        {
            EnviornmetToGenerateInScene=8;
            Phatas[1].SetActive (true);
            Phatas[2].SetActive (true);
            PlayerCar.transform.position=StartingPoints[2].transform.position;
            PlayerCar.transform.rotation=StartingPoints[2].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 24)
        {
            EnviornmetToGenerateInScene=11;
            Phatas[1].SetActive (true);
            Phatas[2].SetActive (true);
            PlayerCar.transform.position=StartingPoints[2].transform.position;
            PlayerCar.transform.rotation=StartingPoints[2].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 25)
        {
            EnviornmetToGenerateInScene=14;
            Phatas[3].SetActive (true);
            Phatas[4].SetActive (true);
            PlayerCar.transform.position=StartingPoints[3].transform.position;
            PlayerCar.transform.rotation=StartingPoints[3].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 26)
        {
            EnviornmetToGenerateInScene=14;
            Phatas[3].SetActive (true);
            Phatas[4].SetActive (true);
            PlayerCar.transform.position=StartingPoints[3].transform.position;
            PlayerCar.transform.rotation=StartingPoints[3].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 27)
        {
            EnviornmetToGenerateInScene=17;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 28)
        {
            EnviornmetToGenerateInScene=20;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 29)
        {
            EnviornmetToGenerateInScene=24;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);

        }
        if(PlayerPrefs.GetInt ("Level") == 30)
        {
            EnviornmetToGenerateInScene=27;
            Phatas[3].SetActive (true);
            Phatas[5].SetActive (true);
            PlayerCar.transform.position=StartingPoints[4].transform.position;
            PlayerCar.transform.rotation=StartingPoints[4].transform.rotation;
            PlayerCar.SetActive (true);
            PlayerCarCamera.GetComponent<RCC_Camera> ().playerCar=PlayerCar.transform;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().maxspeed=190;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().engineTorque=4500;
            PlayerCar.GetComponent<RCC_CarControllerV3> ().brakeTorque=6000;
            directionalLight.GetComponent<Light> ().color=directionalLightcolors[0];
            RainandSnow[1].SetActive (true);
        }


        // Builds the forward prefab sequence by cycling through TrafficForward, with
        // TrafficForward.Length × EnviornmetToGenerateInScene entries. For example, prefabs A, B,
        // C and 2 pieces give A, B, C, A, B, C: when the index reaches 3 it resets to 0 and takes
        // A. An empty TrafficForward gives an empty pool.
        int ForwardTrafficIndex = 0;
        int BackwardTrafficIndex = 0;

        for(int i = 0; i < TrafficForward.Length * EnviornmetToGenerateInScene; i++)
        {

            if(ForwardTrafficIndex == TrafficForward.Length)
            {
                ForwardTrafficIndex=0;
                TempCar.Add (TrafficForward[ForwardTrafficIndex]);
                ForwardTrafficIndex++;
            }
            else
            {
                TempCar.Add (TrafficForward[ForwardTrafficIndex]);
                ForwardTrafficIndex++;
            }
        }


        // Instantiates the sequence inactive at the current SpawnPoint. Car[i] lines up with
        // TempCar[i] only while Car starts empty.
        for(int i = 0; i < TempCar.Count; i++)
        {
            Car.Add (Instantiate (TempCar[i],SpawnPoint.transform.position,SpawnPoint.transform.rotation));
            Car[i].SetActive (false);

        }


        // Same cycling for the backward pool, using TrafficBackWard.
        for(int i = 0; i < TrafficBackWard.Length * EnviornmetToGenerateInScene; i++)
        {

            if(BackwardTrafficIndex == TrafficBackWard.Length)
            {
                BackwardTrafficIndex=0;
                LeftTempCar.Add (TrafficBackWard[BackwardTrafficIndex]);
                BackwardTrafficIndex++;
            }
            else
            {
                LeftTempCar.Add (TrafficBackWard[BackwardTrafficIndex]);
                BackwardTrafficIndex++;
            }
        }

        for(int i = 0; i < LeftTempCar.Count; i++)
        {
            Car2.Add (Instantiate (LeftTempCar[i],SpawnPoint.transform.position,SpawnPoint.transform.rotation));
            Car2[i].SetActive (false);
        }



        // The first batch ends at one prefab-list length, so Car[0..n-1] go on the first piece
        // placed.
        CheckingForFirstRightTraffic=TrafficForward.Length;
        CheckingForFirstLeftTraffic=TrafficBackWard.Length;

    }

    /// <summary>
    /// Runs every frame even while Time.timeScale is 0, so the reward flag is still read while the
    /// reward panel has frozen the game.
    /// </summary>
    private void Update()
    {
        // A value of 1 resumes at normal speed with full health, and 2 closes the panel and shows
        // the fail screen. In both cases the key goes back to 0, so it acts once.
        if(PlayerPrefs.GetInt ("RewardWacthed") == 1)
        {
            Time.timeScale=1;
            RewardAdPanel.SetActive (false);
            refillingPower ();
            PlayerPrefs.SetInt ("RewardWacthed",0);
        }
        else if(PlayerPrefs.GetInt ("RewardWacthed") == 2)
        {
            CancelRewardAd ();

            PlayerPrefs.SetInt ("RewardWacthed",0);
        }

        // eulerAngles.y lies in 0–360, and any heading from 110 through 200 degrees shows
        // WrongWay. For example, 180 shows it, while 90 and 270 hide it.
        angle=Mathf.Abs (PlayerCar.transform.eulerAngles.y);
        if(angle >= 110 && angle <= 200)
        {
            WrongWay.SetActive (true);
        }
        else
        {
            WrongWay.SetActive (false);
        }
        // Each flag fires its boost and is cleared in the same frame, so setting a flag once gives
        // one push.
        if(NosBool)
        {
            DoNos ();
            NosBool=false;
        }

        if(NosBool2)
        {
            DoNos2 ();
            NosBool2=false;
        }
        if(NosBool3)
        {
            DoNos3 ();
            NosBool3=false;
        }

        if(NosBool4)
        {
            DoNos4 ();
            NosBool4=false;
        }

        // Once the bar shows 0.1 or less, CarHit is called. levelFailbool is set true only in
        // Start, so this automatic check fires at most once per scene load, even after a refill.
        if(PlayerHealth.GetComponent<Image> ().fillAmount <= 0.1f && levelFailbool)
        {
            CarHit ();
            levelFailbool=false;
        }
    }

    /// <summary>
    /// Public entry point for laying the next road piece.
    /// </summary>
    public void CreatingRoad()
    {
        RandomlyGeneratingEnviornment ();
    }
    /// <summary>
    /// Lays the next road piece by one of three paths. Counter 0 places the first piece with
    /// TempEnviornment. A counter below EnviornmetToGenerateInScene places another piece and may
    /// switch on stunt items. Otherwise the finishing piece goes to SpawnPoint, and because no
    /// SpawningNewPoint follows, later calls place it at the same spot again. Level 1 (3 pieces):
    /// calls 1–3 lay pieces and call 4 lays the finishing piece.
    /// </summary>
    public void RandomlyGeneratingEnviornment()
    {
        if(GeneratedEnviornmentCounter == 0)
        {
            // Random.Range with int arguments excludes the maximum, so this gives 0 to Count−1. An
            // empty pool makes the lookup below throw.
            it=Random.Range (0,GeneratingEnviorment.Count);
            if(it == GeneratingEnviorment.Count)
            {
                it=0;
            }
            tempit.Add (it);
            Enviornment=GeneratingEnviorment[it];
            Enviornment.transform.position=SpawnPoint.transform.position;
            Enviornment.transform.rotation=SpawnPoint.transform.rotation;
            Enviornment.SetActive (true);

            TempEnviornment.transform.position=SpawnPointForTempEnviornment.transform.position;
            TempEnviornment.transform.rotation=SpawnPointForTempEnviornment.transform.rotation;
            TempEnviornment.SetActive (true);
            // The first piece counts as one. SpawningNewPoint runs 0.2 scaled seconds later and
            // reads from whatever Enviornment holds at that moment.
            GeneratedEnviornmentCounter=1;
            Invoke ("SpawningNewPoint",0.2f);

        }
        else if(EnviornmetToGenerateInScene > GeneratedEnviornmentCounter)
        {
            bool tempbool = false;
            // The bound Count+1 yields 0..Count, and Count folds to 0, so index 0 is twice as
            // likely. With 4 pooled pieces, for example, the draw is 0–4 and 0 comes up with
            // chance 2/5.
            it=Random.Range (0,GeneratingEnviorment.Count + 1);
            if(it == GeneratingEnviorment.Count)
            {
                it=0;
            }
            // An index already in tempit means that pooled instance is on the road, and moving it
            // would pull it away from its earlier spot.
            for(int i = 0; i < tempit.Count; i++)
            {
                if(tempit[i] == it)
                {
                    tempbool=true;
                }
            }
            if(tempbool)
            {
                // A new instance of a random prefab from the block's list is made instead. Its
                // prefab index is drawn separately, and the pool index it is still the value
                // recorded.
                if(PlayerPrefs.GetInt ("Level") == 1 || PlayerPrefs.GetInt ("Level") == 2 || PlayerPrefs.GetInt ("Level") == 3 || PlayerPrefs.GetInt ("Level") == 4 || PlayerPrefs.GetInt ("Level") == 5 ||
              PlayerPrefs.GetInt ("Level") == 6 || PlayerPrefs.GetInt ("Level") == 7 || PlayerPrefs.GetInt ("Level") == 8 || PlayerPrefs.GetInt ("Level") == 9 || PlayerPrefs.GetInt ("Level") == 10)
                {
                    int tempIt = Random.Range (0,TotalEnviornmentForMode1.Count);
                    Enviornment=Instantiate (TotalEnviornmentForMode1[tempIt],SpawnPoint.transform.position,SpawnPoint.transform.rotation);
                    tempit.Add (it);
                }
                else if(PlayerPrefs.GetInt ("Level") == 11 || PlayerPrefs.GetInt ("Level") == 12 || PlayerPrefs.GetInt ("Level") == 13 || PlayerPrefs.GetInt ("Level") == 14 || PlayerPrefs.GetInt ("Level") == 15 ||
               PlayerPrefs.GetInt ("Level") == 16 || PlayerPrefs.GetInt ("Level") == 17 || PlayerPrefs.GetInt ("Level") == 18 || PlayerPrefs.GetInt ("Level") == 19 || PlayerPrefs.GetInt ("Level") == 20)
                {
                    int tempIt = Random.Range (0,TotalEnviornmentForMode2.Count);
                    Enviornment=Instantiate (TotalEnviornmentForMode2[tempIt],SpawnPoint.transform.position,SpawnPoint.transform.rotation);
                    tempit.Add (it);
                }
                else if(PlayerPrefs.GetInt ("Level") == 21 || PlayerPrefs.GetInt ("Level") == 22 || PlayerPrefs.GetInt ("Level") == 23 || PlayerPrefs.GetInt ("Level") == 24 || PlayerPrefs.GetInt ("Level") == 25 ||
                 PlayerPrefs.GetInt ("Level") == 26 || PlayerPrefs.GetInt ("Level") == 27 || PlayerPrefs.GetInt ("Level") == 28 || PlayerPrefs.GetInt ("Level") == 29 || PlayerPrefs.GetInt ("Level") == 30)
                {
                    int tempIt = Random.Range (0,TotalEnviornmentForMode3.Count);
                    Enviornment=Instantiate (TotalEnviornmentForMode3[tempIt],SpawnPoint.transform.position,SpawnPoint.transform.rotation);
                    tempit.Add (it);
                }
            }
            else
            {
                // First use of this pooled instance, which is moved to the spawn point.
                Enviornment=GeneratingEnviorment[it];
                Enviornment.transform.position=SpawnPoint.transform.position;
                Enviornment.transform.rotation=SpawnPoint.transform.rotation;
                tempit.Add (it);
            }

            Enviornment.SetActive (true);
            // The counter is checked before the increment below, so a PowerController value v
            // matches the (v+1)th piece. For example, {2, 5} turns on stunt items on pieces 3 and
            // 6.
            if(GeneratedEnviornmentCounter == PowerController[ck])
            {
                GeneratingStuntPhataAndPower ();
                ck++;
            }

            // The queued call reads Enviornment when it fires, so a second placement within 0.2 s
            // makes both calls read the later piece.
            Invoke ("SpawningNewPoint",0.2f);
            GeneratedEnviornmentCounter++;
        }
        else
        {
            Enviornment=CollectingEnviornment;
            Enviornment.transform.position=SpawnPoint.transform.position;
            Enviornment.transform.rotation=SpawnPoint.transform.rotation;
            Enviornment.SetActive (true);
        }
    }
    /// <summary>
    /// Moves SpawnPoint to the current piece's first SpawningEnviornment child so the next piece
    /// continues from there, then takes the piece's waypoint containers and seats one traffic batch
    /// each way. The piece needs at least two RCC_AIWaypointsContainer children. If a container's
    /// name does not match, that side keeps the previous piece's waypoints.
    /// </summary>
    void SpawningNewPoint()
    {

        SpawnPoint=Enviornment.GetComponentInChildren<SpawningEnviornment> ().gameObject;
        RCC_AIWaypointsContainer[] tempPoints = Enviornment.GetComponentsInChildren<RCC_AIWaypointsContainer> ();

        if(tempPoints[0].name == "Waypoints Container1")
        {
            WayPointsRight=tempPoints[0].gameObject;
        }

        if(tempPoints[1].name == "Waypoints Container2")
        {
            WayPointsLeft=tempPoints[1].gameObject;
        }
        GeneratingTraffic ();
        GeneratingTrafficBackWards ();
    }
    /// <summary>
    /// Activates the piece's first two children by hierarchy position and stores them in slots 0
    /// and 1, overwriting what was there.
    /// </summary>
    void GeneratingStuntPhataAndPower()
    {

        StuntPhataAndPower[0]=Enviornment.transform.GetChild (0).gameObject;
        StuntPhataAndPower[0].SetActive (true);
        StuntPhataAndPower[1]=Enviornment.transform.GetChild (1).gameObject;
        StuntPhataAndPower[1].SetActive (true);
    }

    /// <summary>
    /// Swaps to the car's child "StuntCamera2" and slows time to 0.3. The 1.5 s Invoke counts
    /// scaled time, so the shot lasts about 5 real seconds.
    /// </summary>
    public void ShowingStuntCamera2()
    {
        PlayerCarCamera.SetActive (false);
        StuntCamera2=PlayerCar.transform.Find ("StuntCamera2").gameObject;
        StuntCamera2.SetActive (true);
        Time.timeScale=0.3f;
        Invoke ("HidingStuntCamera2",1.5f);
    }
    /// <summary>
    /// Restores the player camera and sets time to 1, whatever scale was in force at that moment.
    /// </summary>
    void HidingStuntCamera2()
    {
        StuntCamera2.SetActive (false);
        PlayerCarCamera.SetActive (true);
        Time.timeScale=1;
    }
    /// <summary>
    /// Car child "StuntCamera3" at 0.3 speed for 1 scaled second, about 3.3 real seconds.
    /// </summary>
    public void ShowingStuntCamera3()
    {
        PlayerCarCamera.SetActive (false);
        StuntCamera3=PlayerCar.transform.Find ("StuntCamera3").gameObject;
        StuntCamera3.SetActive (true);
        Time.timeScale=0.3f;
        Invoke ("HidingStuntCamera3",1f);
    }
    /// <summary>
    /// Car child "StuntCamera4" at 0.3 speed for 1.5 scaled seconds, about 5 real seconds.
    /// </summary>
    public void ShowingStuntCamera4()
    {
        PlayerCarCamera.SetActive (false);
        StuntCamera4=PlayerCar.transform.Find ("StuntCamera4").gameObject;
        StuntCamera4.SetActive (true);
        Time.timeScale=0.3f;
        Invoke ("HidingStuntCamera4",1.5f);
    }
    void HidingStuntCamera4()
    {
        StuntCamera4.SetActive (false);
        PlayerCarCamera.SetActive (true);
        Time.timeScale=1;
    }

    /// <summary>
    /// Uses the first AudioListener found under the current piece and toggles its Camera component
    /// instead of the object. Time runs at 0.1 for 1 scaled second, about 10 real seconds.
    /// </summary>
    public void ShowingStuntCamera5()
    {
        PlayerCarCamera.SetActive (false);
        StuntCamera5=Enviornment.GetComponentInChildren<AudioListener> ().gameObject;
        StuntCamera5.GetComponent<Camera> ().enabled=true;
        Time.timeScale=0.1f;
        Invoke ("HidingStuntCamera5",1f);
    }
    void HidingStuntCamera5()
    {
        StuntCamera5.GetComponent<Camera> ().enabled=false;
        PlayerCarCamera.SetActive (true);
        Time.timeScale=1;
    }


    /// <summary>
    /// Looks up the car child named "StuntCamera5" and stores it in StuntCamera6. Time runs at 0.2
    /// for 0.5 scaled seconds, about 2.5 real seconds.
    /// </summary>
    public void ShowingStuntCamera6()
    {
        PlayerCarCamera.SetActive (false);
        StuntCamera6=PlayerCar.transform.Find ("StuntCamera5").gameObject;
        StuntCamera6.SetActive (true);
        Time.timeScale=0.2f;
        Invoke ("HidingStuntCamera6",0.5f);
    }
    void HidingStuntCamera6()
    {
        StuntCamera6.SetActive (false);
        PlayerCarCamera.SetActive (true);
        Time.timeScale=1;
    }
    void HidingStuntCamera3()
    {
        StuntCamera3.SetActive (false);
        PlayerCarCamera.SetActive (true);
        Time.timeScale=1;
    }
    /// <summary>
    /// A plain camera swap for 1 s that leaves the time scale unchanged.
    /// </summary>
    public void ShowingStuntCamera()
    {
        PlayerCarCamera.SetActive (false);
        StuntCamera=PlayerCar.transform.Find ("StuntCamera").gameObject;
        StuntCamera.SetActive (true);
        Invoke ("HidingStuntCamera",1f);
    }
    void HidingStuntCamera()
    {
        StuntCamera.SetActive (false);
        PlayerCarCamera.SetActive (true);
    }
    /// <summary>
    /// Full health with both smoke effects off. The reward path in Update calls it.
    /// </summary>
    public void refillingPower()
    {
        hits=1;
        PlayerHealth.GetComponent<Image> ().fillAmount=hits;
        SmokeAndFire[1].SetActive (false);
        SmokeAndFire[0].SetActive (false);
    }
    /// <summary>
    /// Saves Timer.timer under "Time" plus the level, for example "Time7" for level 7, overwriting
    /// any earlier value.
    /// </summary>
    void NoteTime()
    {
        PlayerPrefs.SetFloat ("Time" + PlayerPrefs.GetInt ("Level"),Timer.timer);
    }

   
    /// <summary>
    /// Zeroes rotation so the car faces world +Z (heading 0, outside the wrong-way range), then
    /// lifts it 3 units up and 2 along world z. For example, (10, 0, 50) becomes (10, 3, 52). Calls
    /// made within 2 scaled seconds of a respawn are ignored.
    /// </summary>
    public void RespawnCar()
    {
        if (ResetCarbool)
        {
            PlayerCar.transform.rotation = Quaternion.Euler (0,0,0);
            PlayerCar.transform.position =new Vector3( PlayerCar.transform.position.x,PlayerCar.transform.position.y+3,PlayerCar.transform.position.z+2);

            ResetCarbool = false;
            Invoke("ResetCarBool", 2f);
        }
    }
    /// <summary>
    /// Reopens the respawn gate 2 scaled seconds after RespawnCar.
    /// </summary>
    void ResetCarBool()
    {
        ResetCarbool = true;
    }

    /// <summary>
    /// transform here belongs to this GameManager, so the push follows its forward axis, not the
    /// car's. Acceleration mode ignores mass, and for one physics step it adds about 3000 × 0.02 =
    /// 60 units/s at the default 0.02 s fixed step. DoNos2–4 use 2500, 1800 and 1000.
    /// </summary>
    void DoNos()
    {
        PlayerCar.GetComponent<Rigidbody>().AddForce(transform.forward * 3000f, ForceMode.Acceleration);

        Invoke("EndingNos", 5);
    }

    void EndingNos()
    {
        NosBool = false;
    }

    void DoNos2()
    {
        PlayerCar.GetComponent<Rigidbody>().AddForce(transform.forward * 2500f, ForceMode.Acceleration);

        Invoke("EndingNos2", 4);
    }
    void DoNos3()
    {
        PlayerCar.GetComponent<Rigidbody>().AddForce(transform.forward * 1800f, ForceMode.Acceleration);

        Invoke("EndingNos3", 2);
    }
    void DoNos4()
    {
        PlayerCar.GetComponent<Rigidbody>().AddForce(transform.forward * 1000f, ForceMode.Acceleration);

        Invoke("EndingNos4", 3);
    }
    void EndingNos4()
    {
        NosBool4 = false;
    }


    void EndingNos3()
    {
        NosBool3 = false;
    }
    void EndingNos2()
    {
        NosBool2 = false;
    }
    /// <summary>
    /// Reloads "Lvl1.0". Time is reset first because timeScale carries across scene loads.
    /// </summary>
    public void Restart()
    {
        Time.timeScale=1;
        SceneManager.LoadScene ("Lvl1.0");
    }
    /// <summary>
    /// Level 1 skips writing LevelCompleteAdCallDB. The method shows the result UI, saves the time,
    /// marks the level cleared, pays out, shows any achievement, then freezes time.
    /// </summary>
    public void ShowLevelComplete()
    {
        if(PlayerPrefs.GetInt ("Level") != 1)
        {
            PlayerPrefs.SetInt ("LevelCompleteAdCallDB",1);

        }
        UI.SetActive (true);

        LevelCompleteUI.SetActive (true);
        PauseBtn.SetActive (false);

        RCCCanvas.SetActive (false);

        NoteTime ();
        ClearingLevels ();
        GivingMoney ();
        // Achievements appear at levels 3, 6, 16 and 30, and mode-unlock messages at 6 and 16.
        if(PlayerPrefs.GetInt ("Level") == 3)
        {
            Achievement[0].SetActive (true);
        }
        if(PlayerPrefs.GetInt ("Level") == 6)
        {
            Achievement[1].SetActive (true);
            ModeUnlockMsg[0].SetActive (true);
            
        }
        if(PlayerPrefs.GetInt ("Level") == 16)
        {
            Achievement[2].SetActive (true);
            ModeUnlockMsg[1].SetActive (true);
          
        }
        if(PlayerPrefs.GetInt ("Level") == 30)
        {
            Achievement[3].SetActive (true);
        }






        // Freezing time also holds every pending Invoke until something sets the scale back.
        Time.timeScale=0;
    }
    /// <summary>
    /// Adds 300 to "Money" on each completion, and a missing key reads as 0.
    /// </summary>
    void GivingMoney()
    {

        PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money") + 300);
    }
    /// <summary>
    /// Writes "Lev&lt;n&gt;" = 1 for the current level n from 1 to 30, and nothing for other
    /// levels.
    /// </summary>
    void ClearingLevels()
    {
        if(PlayerPrefs.GetInt ("Level") == 1)
        {
            PlayerPrefs.SetInt ("Lev1",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 2)
        {
            PlayerPrefs.SetInt ("Lev2",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 3)
        {
            PlayerPrefs.SetInt ("Lev3",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 4)
        {
            PlayerPrefs.SetInt ("Lev4",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 5)
        {
            PlayerPrefs.SetInt ("Lev5",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 6)
        {
            PlayerPrefs.SetInt ("Lev6",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 7)
        {
            PlayerPrefs.SetInt ("Lev7",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 8)
        {
            PlayerPrefs.SetInt ("Lev8",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 9)
        {
            PlayerPrefs.SetInt ("Lev9",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 10)
        {
            PlayerPrefs.SetInt ("Lev10",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 11)
        {
            PlayerPrefs.SetInt ("Lev11",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 12)
        {
            PlayerPrefs.SetInt ("Lev12",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 13)
        {
            PlayerPrefs.SetInt ("Lev13",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 14)
        {
            PlayerPrefs.SetInt ("Lev14",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 15)
        {
            PlayerPrefs.SetInt ("Lev15",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 16)
        {
            PlayerPrefs.SetInt ("Lev16",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 17)
        {
            PlayerPrefs.SetInt ("Lev17",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 18)
        {
            PlayerPrefs.SetInt ("Lev18",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 19)
        {
            PlayerPrefs.SetInt ("Lev19",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 20)
        {
            PlayerPrefs.SetInt ("Lev20",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 21)
        {
            PlayerPrefs.SetInt ("Lev21",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 22)
        {
            PlayerPrefs.SetInt ("Lev22",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 23)
        {
            PlayerPrefs.SetInt ("Lev23",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 24)
        {
            PlayerPrefs.SetInt ("Lev24",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 25)
        {
            PlayerPrefs.SetInt ("Lev25",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 26)
        {
            PlayerPrefs.SetInt ("Lev26",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 27)
        {
            PlayerPrefs.SetInt ("Lev27",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 28)
        {
            PlayerPrefs.SetInt ("Lev28",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 29)
        {
            PlayerPrefs.SetInt ("Lev29",1);
        }
        if(PlayerPrefs.GetInt ("Level") == 30)
        {
            PlayerPrefs.SetInt ("Lev30",1);
        }

    }
    /// <summary>
    /// Like completion, level 1 skips the flag. The time scale is left unchanged, so when this is
    /// reached from CancelRewardAd it stays at 0 from CarHit.
    /// </summary>
    public void ShowLevelFail()
    {
        if(PlayerPrefs.GetInt ("Level") != 1)
        {
            PlayerPrefs.SetInt ("LevelFailedAdCallDB",1);

        }
        UI.SetActive (true);

        LevelFail.SetActive (true);
        PauseBtn.SetActive (false);
        RCCCanvas.SetActive (false);
    }
    /// <summary>
    /// Static, so it outlives the scene load. The menu scene sees true after NextBtn and false
    /// after MainMenu.
    /// </summary>
    public static bool NextBtnBool;
    public void NextBtn()
    {
        Time.timeScale=1;
        // LoadScene finishes on the next frame, so the flag set after it is already in place when
        // the menu scene starts.
        SceneManager.LoadScene ("RealMainMenu");
        NextBtnBool=true;
    }
    public void MainMenu()
    {
        Time.timeScale=1;
        SceneManager.LoadScene ("RealMainMenu");
        NextBtnBool=false;
    }
    /// <summary>
    /// Hides every achievement message, including ones not shown.
    /// </summary>
    public void HidingAcheivementMsg()
    {
        for(int i = 0; i < Achievement.Length; i++)
        {
            Achievement[i].SetActive (false);
        }
    }
    public void HidingModeUnlockMsg()
    {
        for(int i = 0; i < ModeUnlockMsg.Length; i++)
        {
            ModeUnlockMsg[i].SetActive (false);
        }
    }

    /// <summary>
    /// Slows time to 0.001 instead of stopping it, and writes PauseAdCallDB on each pause.
    /// </summary>
    public void Pause()
    {
        PlayerPrefs.SetInt ("PauseAdCallDB",1);

        PauseUI.SetActive (true);
        Time.timeScale=0.001f;
        PauseBtn.SetActive (false);
    }
    /// <summary>
    /// Sets time to 1 even when a slow-motion shot was running, and brings the pause button back.
    /// </summary>
    public void Resume()
    {
        Time.timeScale=1;
        PauseBtn.SetActive (true);
        PauseUI.SetActive (false);
    }
    public GameObject RewardAdPanel;
    void ShowRewardAdPanel()
    {
        RewardAdPanel.SetActive (true);
        
    }
    /// <summary>
    /// Only writes RewardedAdShowMultipleDB. The panel closes later in Update, once RewardWacthed
    /// reads 1 or 2.
    /// </summary>
    public void WatchRewardAd()
    {
        PlayerPrefs.SetInt ("RewardedAdShowMultipleDB",1);

    }
    /// <summary>
    /// Closes the panel and shows the fail screen, leaving time at whatever value it had.
    /// </summary>
    public void CancelRewardAd()
    {
        RewardAdPanel.SetActive (false);
        ShowLevelFail ();
    }

    /// <summary>
    /// Seats the next forward batch: each car from CarControlling up to the batch end goes on
    /// WayPointsRight, the k-th on waypoint k, and its AICarScript is told to follow that container
    /// from k. Reaching the end moves the boundary one batch further and stops. With 3 prefabs and
    /// 3 pieces, piece one takes Car 0–2 (boundary 3→6) and piece two takes 3–5. Piece three takes
    /// 6–8, then the pool is used up.
    /// </summary>
    public void GeneratingTraffic()
    {
        int RightCarCounter = 0;
        while(CarControlling < Car.Count)
        {
            if(CarControlling != CheckingForFirstRightTraffic)
            {
                // The container needs at least TrafficForward.Length waypoints, because k runs up
                // to one less than the batch size.
                Car[CarControlling].transform.position=WayPointsRight.GetComponent<RCC_AIWaypointsContainer> ().waypoints[RightCarCounter].position;
                Car[CarControlling].transform.rotation=WayPointsRight.GetComponent<RCC_AIWaypointsContainer> ().waypoints[RightCarCounter].rotation;
                Car[CarControlling].SetActive (true);
                Car[CarControlling].GetComponent<AICarScript> ().PathGroup=WayPointsRight.GetComponent<RCC_AIWaypointsContainer> ().transform;

                Car[CarControlling].GetComponent<AICarScript> ().currentPathobj=RightCarCounter;
                CarControlling++;
                RightCarCounter++;
            }
            else
            {
                CheckingForFirstRightTraffic=CheckingForFirstRightTraffic + TrafficForward.Length;
                break;
            }
        }
    }
    /// <summary>
    /// Same batching for Car2 on WayPointsLeft, with TrafficBackWard setting the batch size.
    /// </summary>
    public void GeneratingTrafficBackWards()
    {
        int LeftCarCounter = 0;
        while(LeftCarControlling < Car2.Count)
        {
            if(LeftCarControlling != CheckingForFirstLeftTraffic)
            {
                Car2[LeftCarControlling].transform.position=WayPointsLeft.GetComponent<RCC_AIWaypointsContainer> ().waypoints[LeftCarCounter].position;
                Car2[LeftCarControlling].transform.rotation=WayPointsLeft.GetComponent<RCC_AIWaypointsContainer> ().waypoints[LeftCarCounter].rotation;
                Car2[LeftCarControlling].SetActive (true);
                Car2[LeftCarControlling].GetComponent<AICarScript> ().PathGroup=WayPointsLeft.GetComponent<RCC_AIWaypointsContainer> ().transform;

                Car2[LeftCarControlling].GetComponent<AICarScript> ().currentPathobj=LeftCarCounter;
                LeftCarControlling++;
                LeftCarCounter++;
            }
            else
            {
                CheckingForFirstLeftTraffic=CheckingForFirstLeftTraffic + TrafficBackWard.Length;
                break;
            }
        }
    }

    bool levelFailbool;
    /// <summary>
    /// Hit handler that the low-health check in Update also calls. At a fill of 0.1 or below it
    /// lights SmokeAndFire[1], opens the reward panel and stops time. Otherwise it subtracts
    /// HitAmount and lights SmokeAndFire[0] below 0.45. With HitAmount 0.25: 1 → 0.75 → 0.5 → 0.25
    /// (smoke on) → 0, and the next check opens the panel.
    /// </summary>
    public void CarHit()
    {
        if(PlayerHealth.GetComponent<Image> ().fillAmount <= 0.1f)
        {

            SmokeAndFire[1].SetActive (true);
            ShowRewardAdPanel ();
            Time.timeScale=0;
        }
        else
        {

            // hits can drop below 0 when HitAmount exceeds what remains. Image clamps fillAmount
            // to 0–1, so the bar then shows 0.
            hits=hits - HitAmount;
            PlayerHealth.GetComponent<Image> ().fillAmount=hits;
            if(hits < 0.45f)
            {
                SmokeAndFire[0].SetActive (true);
            }
        }
        
    }


}
