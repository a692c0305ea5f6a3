/*
 * Tests for how a run ends or is interrupted: a crash, continuing, the timer running out, pausing,
 * restarting, going home, and which control set drives the car. Crash sets up most of these: a new
 * game, a race on the given map, the horn, the throttle held for 300 frames, one traffic car
 * passed and then hit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RunEndTests
{
    /// <summary>
    /// A near miss, then a crash into that car.
    /// </summary>
    static LineCarControl Crash(int map)
    {
        Play.NewGame();
        LineCarControl car = Play.Race(map);
        // The pass comes before the hit, so the score and coins for one near miss are on the books
        // when the run ends.
        Play.Input("click btnHorn", "down btnThrottleW", "frames 300", "pass Traffic(Clone)", "hit Traffic(Clone)");
        return car;
    }

    [Fact]
    public void ACrashEndsTheRunOnce()
    {
        LineCarControl car = Crash(1);
        // One pass scores 100 and pays 10 coins on top of the 2000 start, giving 2010.
        Assert.Equal(100, PlayerManager.Instance.Score1);
        Assert.Equal(2010, PlayerManager.Instance.Coins);
        Assert.True(Play.Shown("btnContinue"));
        Assert.Equal("1", OverViewPresenter.Instance.txtMiss.text);
        Assert.False(car.fontLight.activeSelf);
        Assert.False(PoolW.Instance.cars[0].activeSelf);
        // A time scale of 0 freezes the scene behind the overview.
        Assert.Equal(0, Time.timeScale);
        Assert.True(car.rigi.isKinematic && car.collider.isTrigger);
        Assert.False(car.lineCarAudio.source.isPlaying);
        // A second hit after the run has ended must not pay coins again.
        Play.Input("hit Traffic(Clone)");
        Assert.Equal(2010, PlayerManager.Instance.Coins);
    }

    [Fact]
    public void ContinueResumesTheRun()
    {
        LineCarControl car = Crash(1);
        Play.Input("click btnContinue");
        Assert.False(Play.Shown("OverView"));
        Assert.True(Play.Shown("GameView"));
        Assert.False(GameMgr.Instance.over || car.rigi.isKinematic);
        // Continuing keeps the coins already paid and does not pay them a second time.
        Assert.Equal(2010, PlayerManager.Instance.Coins);
        float z = car.transform.position.z;
        Play.Input("frames 60");
        // The car must move forward again, so physics is live once more.
        Assert.True(car.transform.position.z > z);
    }

    [Fact]
    public void TimeOverEndsATimerRunWithoutContinue()
    {
        Play.NewGame();
        Play.Race(2);
        Play.Input("pass Traffic(Clone)", "frames 3660");
        Assert.Equal(100, PlayerManager.Instance.Score2);
        Assert.Equal(2010, PlayerManager.Instance.Coins);
        Assert.True(Play.Shown("OverView"));
        // A Timer run that ends on time offers no continue.
        Assert.False(Play.Shown("btnContinue"));
    }

    [Fact]
    public void PauseFreezesAndResumeGoesOn()
    {
        Play.NewGame();
        Play.Race(0);
        Play.Input("click btnPause");
        Assert.False(Play.Shown("GameView"));
        Assert.True(Play.Shown("PauseView"));
        Assert.Equal(0, Time.timeScale);
        Play.Input("click btnResume");
        Assert.True(Play.Shown("GameView"));
        Assert.False(Play.Shown("PauseView"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartAndHomeStartAFreshRun()
    {
        LineCarControl car = Crash(2);
        Play.Input("click btnRestart");
        // Unity's overloaded bool is false for a destroyed object, so the old car must be gone
        // after the restart.
        Assert.False(car);
        Assert.True(Play.Shown("GameView"));
        // A fresh run starts at 60 seconds, with zero score, coins, distance and top speed, and
        // normal time scale.
        Assert.Equal(new float[] { 60, 0, 0, 0, 0, 1 }, new float[] { GameMgr.Instance.time, GameMgr.Instance.score, GameMgr.Instance.coins, GameMgr.Instance.distance, GameMgr.Instance.highSpeedAll, Time.timeScale });
        Play.Input("frames 60", "click btnPause", "click btnHome");
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        Assert.True(Play.Shown("CarsView"));
        // Going home keeps the 2010 coins won in the first run.
        Assert.Equal("2010", Play.Text("txtPlayerCoin"));
        Play.Input("click btnNext", "click btnMaps2", "frames 60");
        // A new timer run must start fresh instead of carrying over the ended state.
        Assert.Equal("59", Play.Text("txtTime"));
        Assert.False(GameMgr.Instance.over);
    }

    [Fact]
    public void OnlyTheSavedControlSetDrives()
    {
        foreach (string set in SetViewPresenter.controllers)
        {
            Play.NewGame();
            SetManager.Instance.Controller = set;
            LineCarControl car = Play.Race(0);
            // Set "A" names its brake btnBrakeA1, while every other set names it btnBrake plus the
            // set's name.
            string brake = set == "A" ? "btnBrakeA1" : "btnBrake" + set;
            // Only the throttle of the saved set may be on screen.
            Assert.Single(SetViewPresenter.controllers, shown => Play.Shown("btnThrottle" + shown));
            Play.Input("down btnThrottle" + set, "frames 60", "up btnThrottle" + set);
            // Assert.Equal with precision 1 compares after rounding to one decimal place.
            Assert.Equal(4, car.CurrentSpeed, 1);
            Play.Input("down " + brake, "frames 30", "up " + brake);
            Assert.Equal(0, car.CurrentSpeed, 1);
        }
    }
}
