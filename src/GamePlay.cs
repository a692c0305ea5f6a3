using UnityEngine;

/// <summary>
/// Starts the run: the car chosen in the garage, the HUD, and GameMgr's update each frame.
/// </summary>
public class GamePlay : MonoBehaviour
{
    public static GamePlay Instance;

    public Transform CameraFollow3;

    /// <summary>
    /// Camera 2 keeps x and y of this and trails the car by its z.
    /// </summary>
    public Vector3 follow = new Vector3(0, 3, 8);
    public SpawnParent spawnParent;
    public GameObject triggerScoreCar;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        GameObject car = Instantiate(GameContext.gameContext.prefabs[CarManager.Instance.currentCar.id].gameObject);
        GameMgr.Instance.lineCarControl = car.GetComponent<LineCarControl>();
        GameMgr.Instance.spawnParent = spawnParent;
        GameMgr.Instance.triggerScoreCar = triggerScoreCar;
        GameMgr.Instance.InitPlayer();
        GameInfoViewPresenter.Instance.ShowPanel();
        GameViewPresenter.Instance.ShowPanel();
        GameMgr.Instance.start = true;
    }

    void Update()
    {
        if (GameMgr.Instance.GameState == GameState.PLAY)
        {
            GameMgr.Instance.GameUpdate();
        }
    }
}
