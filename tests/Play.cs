using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the example does: the same scenes, the same commands.
/// </summary>
public static class Play
{
    /// <summary>
    /// A new player on a new start: nothing saved, no managers, the garage loaded.
    /// </summary>
    public static void NewGame()
    {
        PreviewLabs.PlayerPrefs.DeleteAll();
        Restart();
    }

    /// <summary>
    /// The program started again: the managers and the store's memory are gone, the file stays.
    /// </summary>
    public static void Restart()
    {
        PreviewLabs.PlayerPrefs.values = null;
        CarManager.Instance = null;
        PlayerManager.Instance = null;
        SetManager.Instance = null;
        MapManager.Instance = null;
        GameMgr.Instance = null;
        ResManager.Instance = null;
        GameContext.gameContext = null;
        Scenes.Setup();
        Program.Do("load Garage");
    }

    /// <summary>
    /// One example command a line.
    /// </summary>
    public static void Input(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Do(line);
        }
    }

    /// <summary>
    /// From the garage's menu, a run on the map of that index.
    /// </summary>
    public static LineCarControl Race(int map)
    {
        Input("click btnStart", "click btnNext", "click btnMaps" + map);
        return GameMgr.Instance.lineCarControl;
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    public static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }
}
