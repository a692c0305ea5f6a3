/*
 * Runs one race for the player's LineCarControl. InitPlayer copies the chosen car's stats into the
 * control, builds four camera anchors and fills the AI pool. GameUpdate then drains or refills
 * fuel, times high-speed stretches, moves the spawn anchor ahead, shows distance or the countdown,
 * and eases the camera toward its anchor. A crash or a timeout saves the score through
 * PlayerManager and shows the over panel. GameOver freezes time and physics, and CotinueGame and
 * StartGame undo that. lineCarControl, spawnParent and triggerScoreCar are never assigned here, so
 * they must be set before InitPlayer runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;


public class GameMgr
{
	/// <summary>
	/// The constructor assigns this, so the most recently constructed GameMgr is the one all
	/// callers reach.
	/// </summary>
	public static GameMgr Instance;
	public	SpawnParent spawnParent;
	public int tgcount = 0;

	public string garageName = "Garage";

    public bool menuBack = true;
    public bool start = false;
	public bool police = false;

	public float currentSpeed;

	public float aiSpeed = 8;
	public int aiNum = 15;

	public int score = 0;
	public float distance = 0;
	public int miss = 0;
	/// <summary>
	/// Total seconds spent at speed 80 or above during the run. StartGame resets it.
	/// </summary>
	public float highSpeedAll = 0;
	/// <summary>
	/// Seconds in the current unbroken stretch at 80 or above. It drops to 0 on the first frame
	/// below 80.
	/// </summary>
	float highSpeedOnce;
	/// <summary>
	/// The countdown in seconds for Timer maps. It starts at 60 and only UpdateTime changes it
	/// while the race runs.
	/// </summary>
	public int time = 60;
	public int gear;

	public int coins = 0;

	public LineCarControl lineCarControl;

	public GameObject triggerScoreCar;

	public Transform tran;

	public List<Transform> cameraParent;

	public int currentCameraParentIndex = 0;

    /// <summary>
    /// A copy of GamePlay.follow whose z is rewritten every frame to move the third camera anchor.
    /// </summary>
    Vector3 follow3;
    /// <summary>
    /// x and y are captured from the car's start position in InitPlayer. Only z moves after that.
    /// </summary>
    Vector3 spawnParentTemp;

    /// <summary>
    /// Selects between draining and refilling fuel in GameUpdate. InitPlayer clears it.
    /// </summary>
    public bool useFull = false;

    public float startPlayTime;
    public bool over;

    public bool isShowSign;

    /// <summary>
    /// While set, UpdateTime counts the clock up quickly instead of down.
    /// </summary>
    public bool addTime;
    /// <summary>
    /// The fraction of a second left before the next change to time.
    /// </summary>
    private float timer = 1.0f;
    private float timerFull;

   

	/// <summary>
	/// constructor
	/// </summary>
	public GameMgr()
	{
		Instance = this;
	}

	/// <summary>
	/// Gets or sets the state of the game.
	/// </summary>
	/// <value>The state of the game.</value>
	public GameState GameState { get; set; }
	
	public void LoadMaps ()
	{
	}

    /// <summary>
    /// Must run before GameUpdate, because it fills the camera anchor list and the spawn position
    /// that GameUpdate relies on.
    /// </summary>
    public void InitPlayer()
    {
        menuBack = false;

        start = false;

        useFull = false;

        lineCarControl.MaxSpeed = CarManager.Instance.currentCar.MaxSpeed;
        lineCarControl.Brake = CarManager.Instance.currentCar.Brake;
        lineCarControl.Acc = CarManager.Instance.currentCar.Acc;
        lineCarControl.Fuel = CarManager.Instance.currentCar.Fuel;

        SetManager.Instance.mirrorList.Clear();
        SetManager.Instance.mirrorList.Add(lineCarControl.backCamera);
        SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);

        cameraParent = new List<Transform>();
         
        cameraParent.Add(lineCarControl.cameraFollow1);
        cameraParent.Add(lineCarControl.cameraFollow2);
        cameraParent.Add(GamePlay.Instance.CameraFollow3);
        cameraParent.Add(lineCarControl.cameraFollow3);
        // Motorbikes always start on anchor 0. Other vehicles use the saved CameraType, which must
        // be 0 to 3 or the indexing below throws.
        if (lineCarControl.isMoto)
            currentCameraParentIndex = 0;
        else
            currentCameraParentIndex = SetManager.Instance.CameraType;
        tran = cameraParent [currentCameraParentIndex];
        SetCarBodyRotate (currentCameraParentIndex);

        follow3 = GamePlay.Instance.follow;

        GameViewPresenter.Instance.UpdateImgFull(lineCarControl.Fuel);
        PauseViewPresenter.Instance.SetDefController();

        GameInfoViewPresenter.Instance.imgTime.gameObject.SetActive(MapManager.Instance.currentMap.type == Map.Type.Timer);

        lineCarControl.rigi.isKinematic = false;
        lineCarControl.collider.isTrigger = false;
        lineCarControl.useFull = false;
        InputSystem.Instance.lineCarControl = lineCarControl;

        // The start x and y are kept so that spawning follows the car's starting line and only
        // advances in z.
        spawnParentTemp.x = lineCarControl.transform.position.x;
        spawnParentTemp.y = lineCarControl.transform.position.y;
        spawnParentTemp.z = lineCarControl.transform.position.z;

        PoolW.Instance.Init(GameContext.gameContext.ais);
	}

    /// <summary>
    /// Every step scales by Time.deltaTime, so each call advances the race by one frame.
    /// </summary>
    public void GameUpdate()
    {
        currentSpeed = lineCarControl.CurrentSpeed;
        if (currentSpeed >= 80)
        {
            highSpeedAll += Time.deltaTime;
        }
        HighSpeedOnce();

        triggerScoreCar.transform.position = lineCarControl.transform.position;

        // A boost drains 1 fuel per second and only while fuel is above 0, so one frame can take
        // it slightly below 0, for example 0.01 minus 0.016. Otherwise fuel refills at 0.1 per
        // second up to the car's capacity, so 10 units take 100 seconds.
        if (useFull)
        {
            if (lineCarControl.Fuel > 0)
            {
                lineCarControl.Fuel -= Time.deltaTime;
                GameViewPresenter.Instance.UpdateImgFull(lineCarControl.Fuel);
            }
        }
        else
        {
            lineCarControl.Fuel += Time.deltaTime * 0.1f;
            if (lineCarControl.Fuel > CarManager.Instance.currentCar.Fuel)
            {
                lineCarControl.Fuel = CarManager.Instance.currentCar.Fuel;
            }
            GameViewPresenter.Instance.UpdateImgFull(lineCarControl.Fuel);
        }

        

        UpdateCurrentSpeed();

        // The third anchor keeps follow's x and y and sits at the car's z minus follow.z, so it
        // trails the car by a fixed distance.
        follow3.z = lineCarControl.transform.position.z - GamePlay.Instance.follow.z;
        GamePlay.Instance.CameraFollow3.position = follow3;


        // Cars spawn 100 units ahead of the player, and only once start is set.
        spawnParentTemp.z =  lineCarControl.transform.position.z + 100;
		spawnParent.transform.position = spawnParentTemp;
		if(start)
			spawnParent.SpawnCar();
	
		distance = lineCarControl.transform.position.z - GamePlay.Instance.transform.position.z;
		// This scales the z distance from the GamePlay origin by 0.001, so 2500 units shows as
		// 2.5.
		distance *= 0.001f;
		UpdateDistance();

        ChangeCameraPosition();

    }



    /// <summary>
    /// GameMgr is a plain object rather than a scene component, so its counters survive the scene
    /// reload and have to be reset here.
    /// </summary>
    public void StartGame()
    {
        startPlayTime = Time.time;
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        PauseViewPresenter.Instance.SetDefController();
        lineCarControl.rigi.isKinematic = false;
        lineCarControl.collider.isTrigger = false;
        time = 60;
        timer = 1.0f;
        score = 0;
        coins = 0;
        distance = 0;
        highSpeedAll = 0;
        highSpeedOnce = 0;
        over = false;
    }

    /// <summary>
    /// Freezes the run; CotinueGame reverses it.
    /// </summary>
    public void GameOver()
    {
        Time.timeScale = 0;
        over = true;
        // A kinematic body with a trigger collider stops the car from moving or colliding while
        // frozen. CotinueGame restores both settings.
        lineCarControl.rigi.isKinematic = true;
        lineCarControl.collider.isTrigger = true;
        lineCarControl.lineCarAudio.source.Stop();
    }

	public void UpdateScore()
	{
		GameInfoViewPresenter.Instance.UpdateScore (score);
	}

    public void UpdateCurrentSpeed()
    {
        
        GameInfoViewPresenter.Instance.UpdateCurrentSpeed(currentSpeed);
        // m_GearNum counts from zero, so the display adds 1.
        GameInfoViewPresenter.Instance.txtCurrentGear.text = (lineCarControl.m_GearNum+1).ToString();
    }

	public void UpdateDistance()
	{
        // On Timer maps the clock replaces the distance readout, so UpdateTime only advances
        // through this branch.
        if (MapManager.Instance.currentMap.type != Map.Type.Timer)
        {
            GameInfoViewPresenter.Instance.txtDis.text = System.Math.Round(distance, 2).ToString();
        }
        else
        {
            UpdateTime();
        }

	}


    public void UpdateTime()
    {
       

        if (!addTime)
        {
            // Counting down, each full second of deltaTime removes 1 from time. timer resets to 1
            // rather than carrying the overshoot. When time reaches 0 the race ends through
            // CarTimeOver.
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                time--;
                timer = 1;
                GameInfoViewPresenter.Instance.txtTime.text = time.ToString();
                if (time <= 0)
                {
                    CarTimeOver();
                }
            }

        }
        else
        {
            // Counting up runs five times faster, so one second is added every 0.2 seconds.
            // Subtracting 1 keeps the leftover fraction.
            timer += Time.deltaTime * 5;
            if (timer >= 1)
            {
                time++;
                timer --;
                GameInfoViewPresenter.Instance.txtTime.text = time.ToString();
            }
        }


    }


    public void CarCollisionOver(GameObject obj)
    {
        lineCarControl.fontLight.SetActive(false);
        // The score goes to the slot for this map type: One uses Score0, Two uses Score1 and Timer
        // uses Score2. The slot is read back after the write, so the panel gets whatever
        // PlayerManager keeps there. Other map types save nothing but still end the game.
        switch (MapManager.Instance.currentMap.type)
        {
            case Map.Type.One:
                PlayerManager.Instance.Score0 = score;
                PlayerManager.Instance.AddCoins(coins);

                OverViewPresenter.Instance.UpdateOverInfo(score, coins, PlayerManager.Instance.Score0, distance, miss, highSpeedAll);
                break;
            case Map.Type.Two:
                PlayerManager.Instance.Score1 = score;
                PlayerManager.Instance.AddCoins(coins);
                OverViewPresenter.Instance.UpdateOverInfo(score, coins, PlayerManager.Instance.Score1, distance, miss, highSpeedAll);
                break;


            case Map.Type.Timer:
                PlayerManager.Instance.Score2 = score;
                PlayerManager.Instance.AddCoins(coins);
                OverViewPresenter.Instance.UpdateOverInfo(score, coins, PlayerManager.Instance.Score2, distance, miss, highSpeedAll);
                break;

        }
        PoolW.Instance.HideAICar(obj);
        GameManager.GameOver(OverViewPresenter.Instance.ShowPanel);
    }


    /// <summary>
    /// This is the end path for Timer maps. It saves into the same Score2 slot but shows the second
    /// over view and hides no AI car.
    /// </summary>
    void CarTimeOver()
    {
        //gameover
        PlayerManager.Instance.Score2 = score;
        PlayerManager.Instance.AddCoins(coins);
        OverViewPresenter.Instance.UpdateOverInfo(score, coins, PlayerManager.Instance.Score2, distance, miss, highSpeedAll);
        OverViewPresenter.Instance.Show2();
    }




    public void CarFull(bool b)
    {
        // The old boost state is read before the next line overwrites it, so a release can tell
        // whether a press added speed.
        bool boosted = lineCarControl.useFull;
        lineCarControl.useFull = b;
        if (b)
        {


            // A press with no fuel clears the flag at once, so no speed is added and no flame or
            // sound starts.
            if (lineCarControl.Fuel > 0)
            {
                lineCarControl.fullAudioSource.Play();

                lineCarControl.MaxSpeed += 20f;

                lineCarControl.flame.SetActive(true);
            }
            else
            {
                lineCarControl.useFull = false;
            }
        }
        else
        {
            lineCarControl.fullAudioSource.Stop();

            lineCarControl.flame.SetActive(false);
            if (boosted)
            {
                // The 20 is removed whenever the press added it, fuel or none.
                lineCarControl.MaxSpeed -= 20f;
            }
        }
    }


    /// <summary>
    /// Each press toggles the front light and plays the horn.
    /// </summary>
    public void CarHorn()
    {
        lineCarControl.fontLight.SetActive(!lineCarControl.fontLight.activeSelf);
        SoundManager.Instance.PlayAudio("Car_Horn2");

    }


    public void CotinueGame()
    {
        GameInfoViewPresenter.Instance.ShowPanel();
        GameViewPresenter.Instance.ShowPanel();
        Time.timeScale = 1f;
        over = false;
        // The car body is re-centred on its parent before physics resumes.
        lineCarControl.Body.localPosition =Vector3.zero;

        lineCarControl.rigi.isKinematic = false;
        lineCarControl.collider.isTrigger = false;
        lineCarControl.lineCarAudio.source.Play();
   
    }

    void ChangeCameraPosition()
    {
        // After an anchor change, the first call reparents the container. Later calls ease the
        // local position to zero and the rotation to the anchor's, closing about a sixth of the
        // gap per frame at 60 fps, and stop within 0.001.
        if (lineCarControl.cameraContnier.parent != tran)
        {
            lineCarControl.cameraContnier.parent = tran;
        }
        else
        {
            if (Vector3.Distance(lineCarControl.cameraContnier.localPosition, Vector3.zero) > 0.001f)
            {
                lineCarControl.cameraContnier.localPosition = Vector3.Lerp(lineCarControl.cameraContnier.localPosition, Vector3.zero, Time.deltaTime * 10);
                lineCarControl.cameraContnier.rotation = Quaternion.Lerp(lineCarControl.cameraContnier.rotation, tran.rotation, Time.deltaTime * 10);
            }
        }
    }


    public void SetCameraParent()
    {
        currentCameraParentIndex++;
        // With four anchors, index 3 wraps back to 0.
        if (currentCameraParentIndex == cameraParent.Count)
        {
            currentCameraParentIndex = 0;
        }
        tran = cameraParent[currentCameraParentIndex];

        SetCarBodyRotate(currentCameraParentIndex);
    }

    /// <summary>
    /// This overload does not update currentCameraParentIndex, so the next cycle continues from the
    /// old index.
    /// </summary>
    public void SetCameraParent(int index)
    {
        tran = cameraParent[index];

        SetCarBodyRotate(index);
    }

    /// <summary>
    /// Sets the body tilt for each camera.
    /// </summary>
    void SetCarBodyRotate(int index)
    {
        switch (index)
        {
            case 0:
                lineCarControl.bodyRotationY = 3f;
                lineCarControl.bodyRotationX = 0f;
                if (lineCarControl.isMoto)
                    lineCarControl.bodyRotationZ = -15f;
                else
                    lineCarControl.bodyRotationZ = 1.5f;
                break;
            case 1:
                lineCarControl.bodyRotationY = 4f;
                lineCarControl.bodyRotationX = 2f;
                lineCarControl.bodyRotationZ = 4f;

                break;
            case 2:
                lineCarControl.bodyRotationY = 5f;
                lineCarControl.bodyRotationX = 2f;
                lineCarControl.bodyRotationZ = 4f;

                break;
            case 3:
                lineCarControl.bodyRotationY = 4f;
                lineCarControl.bodyRotationX = 2f;
                lineCarControl.bodyRotationZ = 4f;
                break;

            default: 
                break;
        }

    }



    public void SetCarRearLight(bool b)
    {
        lineCarControl.rearLight.SetActive(b);
    }


	/// <summary>
	/// Shows and grows the current streak while speed is 80 or above. Any slower frame resets the
	/// streak and hides it.
	/// </summary>
	public void HighSpeedOnce()
	{
		if(currentSpeed >= 80 )
		{
			highSpeedOnce += Time.deltaTime;
			GameInfoViewPresenter.Instance.UpdateHighSpeed(highSpeedOnce);
			GameInfoViewPresenter.Instance.ShowOrHideHighSpeed(true);
		}
		else
		{
			highSpeedOnce = 0;
			GameInfoViewPresenter.Instance.ShowOrHideHighSpeed(false);
		}
	}



}
