using UnityEngine;
using Xunit;

public class CarScreenTests
{
    static CarsViewPresenter Open()
    {
        Play.NewGame();
        Play.Input("click btnStart");
        return CarsViewPresenter.Instance;
    }

    [Fact]
    public void StartOpensTheCurrentCar()
    {
        Play.NewGame();
        Assert.True(Play.Shown("MenuView"));
        CarsViewPresenter view = Open();
        Assert.False(Play.Shown("MenuView"));
        Assert.Equal("Sedan(Clone)", view.CarPos.transform.children[0].gameObject.name);
        Assert.Equal("120", view.txtMaxSpeed.text);
        Assert.Equal(0.6f, view.imgSpeed.fillAmount);
        Assert.Equal("200", view.txtSpeedUpCoins.text);
        Assert.Equal("2000", view.txtPlayerCoin.text);
        Assert.Equal("3", view.txtPlayerTickets.text);
        Assert.True(view.objNext.activeSelf);
        Assert.False(view.objLock.activeSelf);
        Assert.True(SoundManager.Instance.musicAudioCSource.isPlaying);
        Assert.Equal("BGM0", SoundManager.Instance.musicAudioCSource.clip.name);
    }

    [Fact]
    public void BrowsingWrapsAndDropsThePreview()
    {
        CarsViewPresenter view = Open();
        CarManager.Instance.currentColor = new Color(0, 1, 0, 1);
        Play.Input("click btnPreCar");
        Assert.Equal("Moto", CarManager.Instance.currentCar.name);
        Assert.Equal(CarManager.Instance.currentCar.color, CarManager.Instance.currentColor);
        Assert.Equal("5000", view.txtCarCoin.text);
        Assert.True(view.objLock.activeSelf);
        Play.Input("click btnNextCar");
        Assert.Equal("Sedan", CarManager.Instance.currentCar.name);
        Assert.Equal("Sedan(Clone)", view.CarPos.transform.children[0].gameObject.name);
    }

    [Fact]
    public void BuyUnlocksOnlyWithEnoughCoins()
    {
        CarsViewPresenter view = Open();
        Play.Input("click btnNextCar", "click btnBuyCar");
        Assert.Equal("NOT Enough Coins", Play.Text("txtMessage"));
        Assert.True(CarManager.Instance.currentCar.Locked);
        PlayerManager.Instance.AddCoins(1000);
        Play.Input("click btnBuyCar");
        Assert.Equal("Unlock Success", Play.Text("txtMessage"));
        Assert.False(CarManager.Instance.currentCar.Locked);
        Assert.Equal("0", view.txtPlayerCoin.text);
        Assert.True(view.objNext.activeSelf);
    }

    [Fact]
    public void UpgradesTakeCoinsUpToTheHighestLevel()
    {
        CarsViewPresenter view = Open();
        Play.Input("click btnNextCar", "click btnUpAcc");
        Assert.Equal("Locked", Play.Text("txtMessage"));
        Play.Input("click btnPreCar", "click btnUpSpeed", "click btnUpSpeed", "click btnUpSpeed");
        Assert.Equal("180", view.txtMaxSpeed.text);
        Assert.Equal("Max", view.txtSpeedUpCoins.text);
        Play.Input("click btnUpSpeed");
        Assert.Equal("Highest Level", Play.Text("txtMessage"));
        Play.Input("click btnUpBrake", "click btnUpBrake", "click btnUpBrake");
        Assert.Equal("NOT Enough Coins", Play.Text("txtMessage"));
        Assert.Equal("14", view.txtBrake.text);
        Assert.Equal("350", view.txtPlayerCoin.text);
        Play.Input("click btnUpFuel", "click btnUpAcc");
        Assert.Equal("Upgrade Success", Play.Text("txtMessage"));
        Assert.Equal("5", view.txtMaxFuel.text);
        Assert.Equal("5", view.txtAcc.text);
        Assert.Equal("400", view.txtAccUpCoins.text);
        Assert.Equal("0", view.txtPlayerCoin.text);
    }

    [Fact]
    public void PaintPreviewsAppliesAndCloses()
    {
        CarsViewPresenter view = Open();
        Material body = Scenes.cars[0].bodyMaterial;
        Color blue = new Color(0, 0, 1, 1);
        Play.Input("click btnColor", "click btnColors2");
        Assert.False(view.btnNextCar.gameObject.activeSelf);
        Assert.Equal(blue, body.GetColor("_DiffuseColor"));
        Play.Input("click btnApplyColor");
        Assert.Equal("Success", Play.Text("txtMessage"));
        Assert.Equal("1500", view.txtPlayerCoin.text);
        Assert.Equal(blue, PreviewLabs.PlayerPrefs.GetColor("Sedan", new Color()));
        Play.Input("click btnColor", "click btnColors0", "click btnColorClose");
        Assert.Equal(blue, body.GetColor("_DiffuseColor"));
        PlayerManager.Instance.GetCoins(1200);
        Play.Input("click btnColor", "click btnApplyColor");
        Assert.Equal("NOT Enough Coins", Play.Text("txtMessage"));
        Play.Input("click btnColorClose", "click btnNextCar", "click btnColor");
        Assert.Equal("Locked", Play.Text("txtMessage"));
        Assert.False(view.imgColor.gameObject.activeSelf);
    }

    [Fact]
    public void BackDestroysTheModelAndSettingsCloseThePalette()
    {
        CarsViewPresenter view = Open();
        GameObject model = view.CarPos.transform.children[0].gameObject;
        Play.Input("click btnColor", "click btnSet");
        Assert.False(view.imgColor.gameObject.activeSelf);
        Assert.True(Play.Shown("SetView"));
        Play.Input("click btnClose", "click btnBack");
        Assert.False(model);
        Assert.True(Play.Shown("MenuView"));
        Assert.False(Play.Shown("CarsView"));
    }

    [Fact]
    public void ProgressOutlastsARestart()
    {
        Open();
        PlayerManager.Instance.AddCoins(3000);
        Play.Input("click btnNextCar", "click btnBuyCar", "click btnUpSpeed", "click btnColor", "click btnColors0", "click btnApplyColor");
        Play.Restart();
        Car sport = CarManager.Instance.cars[1];
        Assert.False(sport.Locked);
        Assert.Equal(1, sport.SpeedLevel);
        Assert.Equal(new Color(1, 0, 0, 1), sport.color);
        Assert.Equal(1300, PlayerManager.Instance.Coins);
    }
}
