/*
 * Runs the car selection screen: it spawns the chosen car's prefab under CarPos, shows its stats
 * and price, and handles buying, stat upgrades, repainting, the bonus game and the menu buttons.
 * ShowPanel is the entry point; it calls ShowCurrCar, and every car switch goes through
 * ShowCar(id, car), which replaces the model, caches its PlayShare, paints it and refreshes the
 * stat labels. Purchases all go through PlayerManager.GetCoins, and only when it returns true does
 * the car state change and the coin label refresh. CarManager.Instance.currentColor holds the
 * previewed paint, which becomes the car's color only when OnBtnApplyColorClick succeeds.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarsViewPresenter : PanelBase<CarsViewPresenter>
{
    public Button btnBack;
    public Button btnNext;
    public Button btnNextCar;
    public Button btnPreCar;
    public Button btnBuyCar;
    public Button btnGetFree;
    public Button btnColorClose;
    public Button btnColorCloseBack;
    public Button btnUpSpeed;
    public Button btnUpBrake;
    public Button btnUpFuel;
    public Button btnUpAcc;
    public Button btnColor;
    public Button btnShare;
    public Button btnRank;
    public Button btnLevel;
    public Button btnSet;
    public Button btnBonus;
    public Button btnBonusStart;
    public Button btnBonusBack;
    public Button btnApplyColor;
    public Button btnRate;

    public Button btnGame1;
    public Button btnGame2;

    public Button[] btnColors;

    public Image imgData;
    public Image imgColor;

    /// <summary>
    /// 速度的进度条
    /// </summary>
    public Image imgSpeed;
    public Image imgBrake;
    public Image imgFuel;
    public Image imgAcc;
    public Image imgBonus;

    public Text txtPlayerCoin;
    public Text txtPlayerTickets;
    public Text txtCarCoin;                     
    public Text txtMaxSpeed;
    public Text txtMaxFuel;
    public Text txtBrake;
    public Text txtAcc;
    public Text txtSpeedUpCoins;
    public Text txtBrakeUpCoins;
    public Text txtFuelUpCoins;
    public Text txtAccUpCoins;

    /// <summary>
    /// PlayShare of the car on display, fetched again on every ShowCar(id, car); color swatches
    /// write into its bodyMaterial, so a car must be shown before the palette is used.
    /// </summary>
    private PlayShare playShare;

    /// <summary>
    /// The display car spawned by ShowCar(int); DestroyCar removes it before each new spawn and on
    /// Back, so only one sits under CarPos through these paths.
    /// </summary>
    private GameObject CurrCarObj;

    public Bonus bonus;
    public GameObject objLock;
    public GameObject objNext;

    /// <summary>
    /// 车的存放位置
    /// </summary>
    public GameObject CarPos;

    public override void Awake()
    {
        base.Awake();

        // 相当于给所有的按键都添加了颜色的功能。
        for (int i = 0; i < btnColors.Length; i++)
        {
            RegisterBtn(btnColors[i], OnBtnColorClick);
        }

        RegisterBtn(btnBack, OnBtnBackClick);

        RegisterBtn(btnNext, OnBtnNextClick);

        RegisterBtn(btnNextCar, ShowNextCar);

        RegisterBtn(btnPreCar, ShowPreCar);

        RegisterBtn(btnBuyCar, OnBtnBuyCarClick);

        RegisterBtn(btnGetFree, GameManager.GetFreeCoint);

        RegisterBtn(btnColorClose, OnBtnColorCloseClick);

        RegisterBtn(btnColorCloseBack, OnBtnColorCloseClick);

        RegisterBtn(btnUpSpeed, OnBtnUpSpeedClick);

        RegisterBtn(btnUpBrake, OnBtnUpBrakeClick);

        RegisterBtn(btnUpFuel, OnBtnUpFuelClick);

        RegisterBtn(btnUpAcc, OnBtnUpAccClick);

        RegisterBtn(btnRank, OnBtnRankClick);

        RegisterBtn(btnLevel, OnBtnLevelClick);

        RegisterBtn(btnColor, ShowColor);

        RegisterBtn(btnApplyColor, OnBtnApplyColorClick);

        RegisterBtn(btnRate, GameManager.RateGame);

        RegisterBtn(btnShare, GameManager.ShareOther);

        RegisterBtn(btnSet, OnBtnSetClick);

        // Both promo buttons share one handler; the extra argument picks the case in
        // OnBtnGameClick.
        RegisterBtn(btnGame1, OnBtnGameClick, 1);

        RegisterBtn(btnGame2, OnBtnGameClick, 2);

        // ShowBonus takes true to open the bonus view and false to close it, so one method serves
        // both buttons.
        RegisterBtn(btnBonus, ShowBonus, true);

        RegisterBtn(btnBonusBack, ShowBonus, false);

        RegisterBtn(btnBonusStart, BonusStart);
    }

    /// <summary>
    /// The display car is destroyed and CarPos hidden before returning to the menu so the 3D model
    /// does not stay in the scene behind it.
    /// </summary>
    void OnBtnBackClick()
    {
        SoundManager.Instance.PlayAudio("click");
        DestroyCar();
        CarPos.SetActive(false);
        UIGameObject.SetActive(false);
        MenuViewPresenter.Instance.ShowPanel();

    }

    void OnBtnNextClick()
    {
        SoundManager.Instance.PlayAudio("click");
        MapViewPresenter.Instance.ShowPanel();
        MapViewPresenter.Instance.ShowScene();
        PopularizeViewPresenter.Instance.ShowPanel();
    }

    void ShowNextCar()
    {
        SoundManager.Instance.PlayAudio("click");
        // The id of the car returned by GetNextCar picks the prefab, while the stats and color are
        // read from currentCar after that call.
        ShowCar(CarManager.Instance.GetNextCar().id, CarManager.Instance.currentCar);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }

    void ShowPreCar()
    {
        SoundManager.Instance.PlayAudio("click");
        ShowCar(CarManager.Instance.GetPreCar().id, CarManager.Instance.currentCar);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }

    /// <summary>
    /// Write-only toggle: true shows objLock and hides objNext, false does the reverse, so the two
    /// are never shown together.
    /// </summary>
    bool Lock
    {
        set
        {
            objLock.SetActive(value);
            objNext.SetActive(!value);
        }
    }

    /// <summary>
    /// The price comes from currentCar; on success Locked is cleared and Lock swaps objLock for
    /// objNext, and on failure only the message is shown.
    /// </summary>
    void OnBtnBuyCarClick()
    {
        SoundManager.Instance.PlayAudio("click");
        if (PlayerManager.Instance.GetCoins(CarManager.Instance.currentCar.price))
        {
            CarManager.Instance.currentCar.Locked = false;
            Lock = CarManager.Instance.currentCar.Locked;
            UpdateCoins();
            MessageWindow.Instance.ShowMessage("Unlock Success");
            return;
        }
        MessageWindow.Instance.ShowMessage("NOT Enough Coins");
    }

    void OnBtnColorCloseClick()
    {
        SoundManager.Instance.PlayAudio("click");
        ShowCarColor();
        ShowOrHideColor();
    }

    /// <summary>
    /// Checks run in order: locked, then the level cap of 3, then cost. The cost is
    /// GameData.maxspeed indexed by the current level, e.g. SpeedLevel 0 charges maxspeed[0] and
    /// becomes 1. At level 3 the method returns before indexing, so the table needs entries only
    /// for levels 0 to 2.
    /// </summary>
    void OnBtnUpSpeedClick()
    {
        SoundManager.Instance.PlayAudio("click");
        if (CarManager.Instance.currentCar.Locked)
        {
            MessageWindow.Instance.ShowMessage("Locked");
        }
        else
        {
            if (CarManager.Instance.currentCar.SpeedLevel == 3)
            {
                MessageWindow.Instance.ShowMessage("Highest Level");
                return;
            }
            if (!PlayerManager.Instance.GetCoins(GameData.maxspeed[CarManager.Instance.currentCar.SpeedLevel]))
            {
                MessageWindow.Instance.ShowMessage("NOT Enough Coins");
                return;
            }
            CarManager.Instance.currentCar.SpeedLevel++;
            UpdateInfo(CarManager.Instance.currentCar);
            UpdateCoins();
            MessageWindow.Instance.ShowMessage("Upgrade Success");
        }
    }

    /// <summary>
    /// Same flow as the speed upgrade, charging from GameData.brake by BrakeLevel.
    /// </summary>
    void OnBtnUpBrakeClick()
    {
        SoundManager.Instance.PlayAudio("click");
        if (CarManager.Instance.currentCar.Locked)
        {
            MessageWindow.Instance.ShowMessage("Locked");
        }
        else
        {
            if (CarManager.Instance.currentCar.BrakeLevel == 3)
            {
                MessageWindow.Instance.ShowMessage("Highest Level");
                return;
            }
            if (!PlayerManager.Instance.GetCoins(GameData.brake[CarManager.Instance.currentCar.BrakeLevel]))
            {
                MessageWindow.Instance.ShowMessage("NOT Enough Coins");
                return;
            }
            CarManager.Instance.currentCar.BrakeLevel++;
            UpdateInfo(CarManager.Instance.currentCar);
            UpdateCoins();
            MessageWindow.Instance.ShowMessage("Upgrade Success");
        }
    }

    /// <summary>
    /// Same flow as the speed upgrade, charging from GameData.fuel by FuelLevel.
    /// </summary>
    void OnBtnUpFuelClick()
    {
        SoundManager.Instance.PlayAudio("click");
        if (CarManager.Instance.currentCar.Locked)
        {
            MessageWindow.Instance.ShowMessage("Locked");
        }
        else
        {
            if (CarManager.Instance.currentCar.FuelLevel == 3)
            {
                MessageWindow.Instance.ShowMessage("Highest Level");
                return;
            }
            if (!PlayerManager.Instance.GetCoins(GameData.fuel[CarManager.Instance.currentCar.FuelLevel]))
            {
                MessageWindow.Instance.ShowMessage("NOT Enough Coins");
                return;
            }
            CarManager.Instance.currentCar.FuelLevel++;
            UpdateInfo(CarManager.Instance.currentCar);
            UpdateCoins();
            MessageWindow.Instance.ShowMessage("Upgrade Success");
        }
    }

    /// <summary>
    /// Same flow as the speed upgrade, written with early returns, charging from GameData.acc by
    /// AccLevel.
    /// </summary>
    void OnBtnUpAccClick()
    {
        SoundManager.Instance.PlayAudio("click");
        if (CarManager.Instance.currentCar.Locked)
        {
            MessageWindow.Instance.ShowMessage("Locked");
            return;
        }
        if (CarManager.Instance.currentCar.AccLevel == 3)
        {
            MessageWindow.Instance.ShowMessage("Highest Level");
            return;
        }
        if (!PlayerManager.Instance.GetCoins(GameData.acc[CarManager.Instance.currentCar.AccLevel]))
        {
            MessageWindow.Instance.ShowMessage("NOT Enough Coins");
            return;
        }
        CarManager.Instance.currentCar.AccLevel++;
        UpdateInfo(CarManager.Instance.currentCar);
        UpdateCoins();
        MessageWindow.Instance.ShowMessage("Upgrade Success");
    }

    void OnBtnRankClick()
    {
        SoundManager.Instance.PlayAudio("click");
        GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MaxScore, 1);
    }

    void OnBtnLevelClick()
    {
        SoundManager.Instance.PlayAudio("click");
        GameManager.ShowAchievementsRequested(PlayerManager.Instance.MaxScore);
    }

    /// <summary>
    /// The palette opens only for an unlocked car; ShowOrHideColor toggles, so on an unlocked car
    /// this button also closes it.
    /// </summary>
    void ShowColor()
    {
        SoundManager.Instance.PlayAudio("click");
        if (CarManager.Instance.currentCar.Locked)
        {
            MessageWindow.Instance.ShowMessage("Locked");
        }
        else
        {
            ShowOrHideColor();
        }
    }

    /// <summary>
    /// Repainting costs a fixed 500 coins. On success the preview color is stored under the car's
    /// name and copied to car.color, then the palette is toggled shut. On failure the preview stays
    /// on the model and the palette stays open.
    /// </summary>
    void OnBtnApplyColorClick()
    {
        SoundManager.Instance.PlayAudio("click");
        if (PlayerManager.Instance.GetCoins(500))
        {
            PreviewLabs.PlayerPrefs.SetColor(CarManager.Instance.currentCar.name, CarManager.Instance.currentColor);
            UpdateCoins();
            CarManager.Instance.currentCar.color = CarManager.Instance.currentColor;
            MessageWindow.Instance.ShowMessage("Success");
            ShowOrHideColor();
            return;
        }
        MessageWindow.Instance.ShowMessage("NOT Enough Coins");
    }

    void OnBtnSetClick()
    {
        SoundManager.Instance.PlayAudio("click");
        // The palette is closed before opening settings so it does not remain on top behind the
        // settings panel, and the stats and car buttons come back with it.
        if (imgColor.gameObject.activeSelf)
        {
            ShowOrHideColor();
        }
        SetViewPresenter.Instance.ShowSeting();
    }

    void OnBtnGameClick(int id)
    {
        SoundManager.Instance.PlayAudio("click");
        switch (id)
        {
            case 1:
                GameManager.OpenDownload("com.street.racing.car.traffic.speed.iracing");
                break;
            case 2:
                GameManager.OpenDownload("com.racing.moto.fever.iracing");
                break;
        }
    }

    /// <summary>
    /// While the bonus view is open, the car and the Back button are hidden, so leaving goes
    /// through btnBonusBack.
    /// </summary>
    void ShowBonus(bool isShow)
    {
        SoundManager.Instance.PlayAudio("click");
        if (isShow)
        {
            CarPos.SetActive(false);
            imgBonus.gameObject.SetActive(true);
            btnBack.gameObject.SetActive(false);
        }
        else
        {
            CarPos.SetActive(true);
            imgBonus.gameObject.SetActive(false);
            btnBack.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The swatch's own image color is the paint, so the palette's colors come from how the
    /// swatches are tinted. This only previews: the material and currentColor change, but car.color
    /// does not until apply.
    /// </summary>
    void OnBtnColorClick(Button btn)
    {
        SoundManager.Instance.PlayAudio("click");
        Color color = btn.image.color;
        playShare.bodyMaterial.SetColor("_DiffuseColor", color);
        CarManager.Instance.currentColor = color;
    }

    void BonusStart()
    {
        SoundManager.Instance.PlayAudio("click");
        // The ticket is spent only when a game can start.
        if (bonus.IsOK && PlayerManager.Instance.GetTickets(1))
        {
            bonus.StartBonusGame();
            UpdateTickets();
        }
    }

    void ShowCurrCar()
    {
        ShowCar(CarManager.Instance.currentCar.id, CarManager.Instance.currentCar);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }

    /// <summary>
    /// Order matters: the new model is spawned first, then its PlayShare is fetched, and only then
    /// is it painted, because the material belongs to the new instance.
    /// </summary>
    void ShowCar(int id, Car carInfo)
    {
        ShowCar(id);
        playShare = CurrCarObj.GetComponent<PlayShare>();
        ShowCarColor();
        UpdateInfo(carInfo);
    }

    void ShowCarColor()
    {
        // Puts back the car's saved color and drops any unapplied preview; the close buttons use
        // this to discard a preview.
        playShare.bodyMaterial.SetColor("_DiffuseColor", CarManager.Instance.currentCar.color);
        CarManager.Instance.currentColor = CarManager.Instance.currentCar.color;
    }

    void UpdateTickets()
    {
        txtPlayerTickets.text = PlayerManager.Instance.Tickets.ToString();
    }

    /// <summary>
    /// id indexes GameContext prefabs directly. The AudioListener is disabled because Unity expects
    /// a single active listener in a scene. The Rigidbody is made kinematic so physics does not
    /// move it off the pedestal. SetParent with false keeps local values, then scale and position
    /// are reset to sit at CarPos's origin.
    /// </summary>
    void ShowCar(int id)
    {
        DestroyCar();
        GameObject obj = Instantiate(GameContext.gameContext.prefabs[id].gameObject);
        CurrCarObj = obj;
        CurrCarObj.GetComponent<AudioListener>().enabled = false;
        Rigidbody body = CurrCarObj.GetComponent<Rigidbody>();
        body.isKinematic = true;
        CurrCarObj.transform.SetParent(CarPos.transform, false);
        CurrCarObj.transform.localScale = Vector3.one;
        CurrCarObj.transform.localPosition = Vector3.zero;
    }

    void UpdateInfo(Car car)
    {
        txtCarCoin.text = car.price.ToString();
        txtMaxSpeed.text = car.MaxSpeed.ToString();
        txtMaxFuel.text = car.Fuel.ToString();
        txtBrake.text = car.Brake.ToString();
        txtAcc.text = car.Acc.ToString();
        // A next-upgrade cost of 0 is treated as fully upgraded and shown as Max.
        if (car.NextSpeedCoins != 0)
        {
            txtSpeedUpCoins.text = car.NextSpeedCoins.ToString();
        }
        else
        {
            txtSpeedUpCoins.text = "Max";
        }
        if (car.NextBrakeCoins != 0)
        {
            txtBrakeUpCoins.text = car.NextBrakeCoins.ToString();
        }
        else
        {
            txtBrakeUpCoins.text = "Max";
        }
        if (car.NextFuelCoins != 0)
        {
            txtFuelUpCoins.text = car.NextFuelCoins.ToString();
        }
        else
        {
            txtFuelUpCoins.text = "Max";
        }
        if (car.NextAccCoins != 0)
        {
            txtAccUpCoins.text = car.NextAccCoins.ToString();
        }
        else
        {
            txtAccUpCoins.text = "Max";
        }
        // Each stat is divided by its own full-scale value, e.g. MaxSpeed 150 gives 150/200 = 0.75
        // of the bar. Image.fillAmount is clamped to 0..1, so anything above the scale shows a
        // full bar.
        imgSpeed.fillAmount = car.MaxSpeed / 200f;
        imgBrake.fillAmount = car.Brake / 20f;
        imgFuel.fillAmount = car.Fuel / 10f;
        imgAcc.fillAmount = car.Acc / 10f;
        Lock = car.Locked;
    }

    void DestroyCar()
    {
        if (null != CurrCarObj)
        {
            Destroy(CurrCarObj);
            CurrCarObj = null;
        }
    }

    /// <summary>
    /// The palette and the stats panel swap places. The car arrows are hidden while the palette is
    /// open, so the car cannot change during a preview.
    /// </summary>
    void ShowOrHideColor()
    {
        if (imgColor.gameObject.activeSelf)
        {
            btnPreCar.gameObject.SetActive(true);
            btnNextCar.gameObject.SetActive(true);
            imgColor.gameObject.SetActive(false);
            imgData.gameObject.SetActive(true);
        }
        else
        {
            btnPreCar.gameObject.SetActive(false);
            btnNextCar.gameObject.SetActive(false);
            imgColor.gameObject.SetActive(true);
            imgData.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// This is the entry point for the screen: it sets the game state, shows the current car and
    /// refreshes the counters.
    /// </summary>
    public void ShowPanel()
    {
        GameMgr.Instance.GameState = GameState.CARSSELECT;
        UIGameObject.SetActive(true);
        CarPos.SetActive(true);
        ShowCurrCar();
        UpdateCoins();
        UpdateTickets();

        if (null != SoundManager.Instance)
        {
            // The menu music starts only if nothing is playing, so coming back to this screen does
            // not restart the track.
            if (!SoundManager.Instance.musicAudioCSource.isPlaying)
                SoundManager.Instance.PlayBGM("BGM0");
        }
        GameMgr.Instance.menuBack = true;
        // Resets to the stats view with the arrows shown, whatever state the palette was left in.
        imgData.gameObject.SetActive(true);
        imgColor.gameObject.SetActive(false);
        btnNextCar.gameObject.SetActive(true);
        btnPreCar.gameObject.SetActive(true);
    }

    /// <summary>
    /// Public so other screens can refresh the coin label after spending or earning.
    /// </summary>
    public void UpdateCoins()
    {
        txtPlayerCoin.text = PlayerManager.Instance.Coins.ToString();
    }
}
