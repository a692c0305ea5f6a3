/*
 * Tests of a running race: car selection and setup, throttle, brake, steering, boost fuel, horn,
 * camera cycling, passing traffic and the countdown timer. Each test starts a new game and enters
 * a map through Play.Race, then steps frames and reads the car, GameMgr and the on-screen texts.
 */
using UnityEngine;
using Xunit;

public class RunTests
{
    [Fact]
    public void TheRunStartsWithTheChosenCar()
    {
        Play.NewGame();
        // Car 2 is unlocked so that btnPreCar can pick it, and the test expects that car to be the
        // Moto.
        CarManager.Instance.cars[2].Locked = false;
        SetManager.Instance.CameraType = 2;
        SetManager.Instance.SetUseMirrors(false);
        Play.Input("click btnStart", "click btnPreCar", "click btnUpSpeed");
        LineCarControl car = Play.Race(0);
        Assert.Equal("Moto(Clone)", car.gameObject.name);
        // btnUpSpeed is expected to raise the Moto's top speed to 150.
        Assert.Equal(150, car.MaxSpeed);
        Assert.Equal(0, GameMgr.Instance.currentCameraParentIndex);
        Assert.False(car.backCamera.gameObject.activeSelf);
        Assert.Equal(GameState.PLAY, GameMgr.Instance.GameState);
        Assert.True(Play.Shown("GameView"));
        // The fuel bar shows Fuel × 0.1, so a fill of 0.4 means a run starts with 4 fuel.
        Assert.Equal(0.4f, GameViewPresenter.Instance.imgFull.fillAmount, 3);
        Assert.Equal("0", Play.Text("txtDis"));
    }

    [Fact]
    public void HeldButtonsDriveTheCar()
    {
        Play.NewGame();
        LineCarControl car = Play.Race(0);
        Play.Input("down btnThrottleW", "frames 60");
        Assert.Equal(4, car.CurrentSpeed, 1);
        Play.Input("frames 1800");
        // After 1800 more frames the speed sits at the 120 cap, and the gear shows 4.
        Assert.Equal(120, car.CurrentSpeed);
        Assert.Equal("120", Play.Text("txtCurrentSpeed"));
        Assert.Equal("4", Play.Text("txtCurrentGear"));
        Assert.Equal(41.0f, GameInfoViewPresenter.Instance.imgIndic.transform.localEulerAngles.z, 1);
        Assert.True(Play.Shown("imgHighSpeed"));
        // The distance label is z × 0.001 rounded to two decimals, so z = 1234.5 shows "1.23".
        Assert.Equal(System.Math.Round(car.transform.position.z * 0.001, 2).ToString(), Play.Text("txtDis"));
        Play.Input("up btnThrottleW", "down btnBrakeW", "frames 60");
        // Sixty frames of braking bring 120 down to 112, and the rear light is lit while braking.
        Assert.Equal(112, car.CurrentSpeed, 1);
        Assert.True(car.rearLight.activeSelf);
        Play.Input("up btnBrakeW", "down btnSteerRight", "frames 60");
        Assert.False(car.rearLight.activeSelf);
        // Sixty frames of steering right move the car to x = 5 and tilt the body.
        Assert.Equal(5, car.transform.position.x, 1);
        Assert.Equal(-1.5f, car.Body.localEulerAngles.z);
        // The extra frame after releasing lets the body tilt settle back to zero.
        Play.Input("up btnSteerRight", "down btnSteerLeft", "frames 60", "up btnSteerLeft", "frames 1");
        Assert.Equal(0, car.transform.position.x, 1);
        Assert.Equal(Vector3.zero, car.Body.localEulerAngles);
    }

    [Fact]
    public void BoostRunsOnFuelAndEndsOnRelease()
    {
        Play.NewGame();
        LineCarControl car = Play.Race(0);
        Play.Input("down btnFull");
        // Holding boost raises the cap from 120 to 140 and shows the flame.
        Assert.Equal(140, car.MaxSpeed);
        Assert.True(car.flame.activeSelf);
        Play.Input("frames 300");
        // Three hundred frames of boost use up all the fuel.
        Assert.True(car.Fuel <= 0);
        Assert.Equal(car.Fuel * 0.1f, GameViewPresenter.Instance.imgFull.fillAmount);
        Play.Input("up btnFull");
        Assert.Equal(120, car.MaxSpeed);
        Assert.False(car.flame.activeSelf);
        // Pressing boost with no fuel leaves the cap at 120.
        Play.Input("down btnFull", "up btnFull");
        Assert.Equal(120, car.MaxSpeed);
        Play.Input("frames 600");
        // Fuel refills to 1 over 600 frames without boost.
        Assert.Equal(1, car.Fuel, 1);
    }

    [Fact]
    public void HornTogglesTheLightAndCameraCycles()
    {
        Play.NewGame();
        SetManager.Instance.CameraType = 2;
        LineCarControl car = Play.Race(0);
        Play.Input("click btnHorn");
        Assert.True(car.fontLight.activeSelf);
        Assert.Equal("Car_Horn2", SoundManager.Instance.audioSource.clip.name);
        Play.Input("click btnHorn");
        Assert.False(car.fontLight.activeSelf);
        // With camera type 2, the camera container starts under the scene's third follow point.
        Assert.Same(GamePlay.Instance.CameraFollow3, car.cameraContnier.parent);
        Play.Input("click btnCamera", "frames 1");
        // One camera click moves it to the car's own third follow point and sets the body rotation
        // to 4.
        Assert.Same(car.cameraFollow3, car.cameraContnier.parent);
        Assert.Equal(4, car.bodyRotationY);
        Play.Input("click btnCamera");
        Assert.Equal(0, GameMgr.Instance.currentCameraParentIndex);
        Assert.Equal(3, car.bodyRotationY);
    }

    [Fact]
    public void PassingTrafficScores()
    {
        Play.NewGame();
        LineCarControl car = Play.Race(0);
        GameObject ai = GameObject.Find("Traffic(Clone)");
        // Traffic spawns 100 units ahead of the car, on one of the spawn lanes.
        Assert.Equal(car.transform.position.z + 100, ai.transform.position.z);
        Assert.Contains(ai.transform.position.x, GameMgr.Instance.spawnParent.lanes);
        Play.Input("down btnThrottleW", "frames 600", "pass Traffic(Clone)");
        // One pass counts one miss, 10 coins and a score of 100.
        Assert.Equal(1, GameMgr.Instance.miss);
        Assert.Equal(10, GameMgr.Instance.coins);
        Assert.Equal("100", Play.Text("txtScore"));
    }

    [Fact]
    public void TheTimerCountsDown()
    {
        Play.NewGame();
        Play.Race(2);
        Assert.True(Play.Shown("imgTime"));
        Play.Input("frames 61");
        Assert.Equal("59", Play.Text("txtTime"));
    }
}
