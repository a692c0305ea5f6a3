/*
 * Sets up the game when its component wakes. The first GameContext becomes the static instance and
 * later copies destroy themselves. It then creates each manager singleton that does not exist yet
 * and resets the time scale.
 */
using UnityEngine;

public class GameContext : MonoBehaviour
{
    public static GameContext gameContext;
    public PlayShare[] prefabs;
     public 	GameObject[] ais;

    // Use this for initialization
    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // A second GameContext removes its own GameObject and returns before any setup, so the
        // managers are not created twice.
        if (gameContext)
        {
            Destroy(gameObject);
            return;
        }
        gameContext = this;

        GameManager.SetPackage("com.moto.traffic.race.rider.mar.iracing");

        GameInterface interfaceBase = new GameInterfaceImp();
        interfaceBase.SetInterface(interfaceBase);

        if(CarManager.Instance == null)
        {
            // The car count comes from the length of the prefabs array, so that array must be
            // assigned before this component wakes.
            new CarManager(gameContext.prefabs.Length);
        }

        if(PlayerManager.Instance == null)
        {
            new PlayerManager();
        }

        if(SetManager.Instance == null)
        {
            new SetManager();
        }

        if(MapManager.Instance == null)
        {
            new MapManager();
        }

        if(GameMgr.Instance == null)
        {
            new GameMgr();
        }

        if(ResManager.Instance == null)
        {
            new ResManager();
        }

        // GameMgr.GameOver sets the time scale to 0, so this resets it to make a fresh context
        // start unpaused.
        Time.timeScale = 1;
    }
}
