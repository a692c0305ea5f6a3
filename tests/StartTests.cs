/*
 * Tests of the start-up objects and small helpers: loading the Garage creates each manager once, a
 * second GameContext is destroyed, BugLog appends lines to its text, and GetOrCreateComponent adds
 * a component only when none is there.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests
{
    [Fact]
    public void LoadingTheGarageCreatesTheManagersOnce()
    {
        Play.NewGame();
        Assert.Equal("com.moto.traffic.race.rider.mar.iracing", GameManager.package);
        Assert.IsType<GameInterfaceImp>(GameInterface.Instance);
        Assert.Equal(Scenes.cars.Length, CarManager.Instance.cars.Count);
        Assert.Equal(3, MapManager.Instance.mapList.Count);
        object[] managers = { CarManager.Instance, PlayerManager.Instance, SetManager.Instance, MapManager.Instance, GameMgr.Instance, ResManager.Instance };
        Assert.DoesNotContain(null, managers);

        GameObject second = new GameObject("GameContext");
        second.AddComponent<GameContext>().prefabs = new PlayShare[0];
        // An awakened second GameContext must destroy itself and leave every manager instance
        // unchanged.
        Engine.SendAll(second, "Awake", null);
        Assert.False(second);
        Assert.Equal(managers, new object[] { CarManager.Instance, PlayerManager.Instance, SetManager.Instance, MapManager.Instance, GameMgr.Instance, ResManager.Instance });
    }

    [Fact]
    public void BugLogAddsALineToItsText()
    {
        GameObject go = new GameObject("Log");
        Log log = go.AddComponent<Log>();
        log.text = go.AddComponent<Text>();
        Engine.SendAll(go, "Awake", null);
        log.BugLog("one");
        log.BugLog("two");
        // Each BugLog call adds a newline and then the message, so the text starts with a newline.
        Assert.Equal("\none\ntwo", log.text.text);
    }

    [Fact]
    public void GetOrCreateComponentAddsOneOnlyWhereNoneIs()
    {
        GameObject go = new GameObject("Help");
        Bonus added = go.GetOrCreateComponent<Bonus>();
        Assert.NotNull(added);
        // The second call finds the Bonus added by the first call and returns it.
        Assert.Same(added, go.GetOrCreateComponent<Bonus>());
    }
}
