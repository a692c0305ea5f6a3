/*
 * Garage-screen tests that drive the game through Play, which clears saved data, resets the
 * managers and loads the Garage scene before each test. Each test sends example commands (clicks,
 * held buttons, frame counts) and then checks the on-screen texts, which objects are shown, and
 * the saved values on the manager singletons.
 */
using System;
using System.IO;
using UnityEngine.SceneManagement;
using Xunit;

public class GarageTests
{
    [Fact]
    public void SettingsChangeAndStaySaved()
    {
        Play.NewGame();
        // Starting from a new game, the test expects one click of btnMirrors to turn mirrors off
        // and two clicks of btnController to end on set "A".
        Play.Input("click btnStart", "click btnColor", "click btnSet", "click btnMirrors", "click btnCamera", "click btnController", "click btnController");
        Assert.Equal("Off", Play.Text("txtMirrors"));
        Assert.Equal("A", Play.Text("txtController"));
        Play.Input("click btnClose");
        Assert.False(Play.Shown("SetView"));
        Assert.True(Play.Shown("imgData") && Play.Shown("btnNextCar") && Play.Shown("btnPreCar"));
        // Restart drops the managers and the in-memory store, so the values below can only pass if
        // they were read back from the saved file.
        Play.Restart();
        Assert.False(SetManager.Instance.UseMirrors);
        Assert.Equal(1, SetManager.Instance.CameraType);
        Assert.Equal("A", SetManager.Instance.Controller);
    }

    [Fact]
    public void AMapButtonStartsThatMap()
    {
        Play.NewGame();
        Play.Input("click btnStart", "click btnNext");
        // A new game starts with 2000 coins, and map 2 has no lock shown.
        Assert.Equal("2000", Play.Text("txtCoins"));
        Assert.False(Play.Shown("objLocks2"));
        Play.Input("click btnClose");
        Assert.False(Play.Shown("PopularizeView"));
        Play.Input("click btnMaps2");
        // Map 2 is expected to be a Timer map, and clicking it loads the Run scene.
        Assert.Equal(Map.Type.Timer, MapManager.Instance.currentMap.type);
        Assert.Equal("Run", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TheBonusGameSpendsATicketOnlyWhenAGameStarts()
    {
        Play.NewGame();
        Play.Input("click btnStart", "click btnBonus");
        Assert.False(Play.Shown("CarPos"));
        Assert.False(Play.Shown("btnBack"));
        // Two quick clicks cost only one ticket, so the second click must not start a game while
        // one is running.
        Play.Input("click btnBonusStart", "click btnBonusStart");
        Assert.Equal(2, PlayerManager.Instance.Tickets);
        Play.Input("frames 130");
        // The prize is whatever the coins rose by from the 2000 start, and it must match both the
        // message and the coin label.
        int prize = PlayerManager.Instance.Coins - 2000;
        Assert.InRange(prize, 50, 500);
        Assert.Equal("Got " + prize + " Coins.", Play.Text("txtMessage"));
        Assert.Equal((2000 + prize).ToString(), Play.Text("txtPlayerCoin"));
        // The two remaining tickets go on the first two starts, so the last click comes with none
        // left.
        Play.Input("click btnBonusStart", "frames 130", "click btnBonusStart", "frames 130", "click btnBonusStart");
        Assert.Equal(0, PlayerManager.Instance.Tickets);
        Assert.True(CarsViewPresenter.Instance.bonus.IsOK);
        Play.Input("click btnBonusBack");
        Assert.True(Play.Shown("CarPos"));
        Assert.True(Play.Shown("btnBack"));
    }

    [Fact]
    public void FreeCoinsReachBothScreens()
    {
        Play.NewGame();
        // btnGetFree adds 1000 coins, so both coin labels must read 2000 + 1000 = 3000.
        Play.Input("click btnStart", "click btnNext", "click btnClose", "click btnGetFree");
        Assert.Equal("Got 1000 Coins.", Play.Text("txtMessage"));
        Assert.Equal("3000", Play.Text("txtPlayerCoin"));
        Assert.Equal("3000", Play.Text("txtCoins"));
    }

    [Fact]
    public void PlatformButtonsReachTheSdk()
    {
        Play.NewGame();
        PlayerManager.Instance.Score1 = 700;
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // The SDK stub's calls are captured from console output.
        Console.SetOut(output);
        Play.Input("click btnStart", "click btnRate", "click btnShare", "click btnRank", "click btnLevel", "click btnGame1", "click btnGame2");
        // Console.Out is restored before asserting, so a failed assertion does not leave the
        // console redirected.
        Console.SetOut(console);
        string[] lines = { "store: rate " + GameManager.package, "share: " + GameManager.package, "leaderboard 1: score 700", "achievements: score 700", "store: open com.street.racing.car.traffic.speed.iracing", "store: open com.racing.moto.fever.iracing" };
        Assert.Equal(string.Join(Environment.NewLine, lines) + Environment.NewLine, output.ToString());
    }
}
