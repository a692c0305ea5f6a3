/*
 * At Awake, each map button is wired to choose its map and load the Run scene. ShowPanel opens the
 * panel and refreshes the coin count, and ShowScene shows or hides each map's lock by its saved
 * state.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map choice: one button a map of MapManager, by index, with its lock.
/// </summary>
public class MapViewPresenter : PanelBase<MapViewPresenter>
{
    public const string sceneName = "Run";

    public Text txtCoins;
    public Button[] btnMaps;
    public GameObject[] objLocks;

    public override void Awake()
    {
        base.Awake();
        for (int i = 0; i < btnMaps.Length; i++)
        {
            // Each button is bound to its own i, so button i picks mapList[i].
            RegisterBtn(btnMaps[i], OnBtnMapClick, i);
        }
    }

    public void ShowPanel()
    {
        UIGameObject.SetActive(true);
        UpdateCoins();
    }

    public void UpdateCoins()
    {
        txtCoins.text = PlayerManager.Instance.Coins.ToString();
    }

    public void ShowScene()
    {
        foreach (Map map in MapManager.Instance.mapList)
        {
            // objLocks is indexed by map.index, so it needs one entry for each map in mapList.
            objLocks[map.index].SetActive(map.Locked);
        }
    }

    void OnBtnMapClick(int index)
    {
        SoundManager.Instance.PlayAudio("click");
        // The choice is stored before the scene loads so that the run can read it.
        MapManager.Instance.currentMap = MapManager.Instance.mapList[index];
        SceneManager.LoadScene(sceneName);
    }
}
